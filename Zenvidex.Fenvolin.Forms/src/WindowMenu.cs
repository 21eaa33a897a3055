/*
 * Creates the Window menu command and places a matching menu in the caption toolbar, positioned
 * relative to the settings menu. It then fills that menu with the window commands. Each command's
 * own Create method also registers it on the main popup menu, so the same item ids appear in both
 * menus. Duplicate, float and top are added first. Close, close all and close all but this follow,
 * and the close entry is the one added with true. Only the Window menu command is returned.
 */
using System;
using Zenvidex.Fenvolin.Base;
using j5wkyNJoEQPLa8Rspw;
namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// WindowMenu 类定义.
    /// </summary>
    internal static partial class WindowMenu
    {
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm, Guid beforeItemId)
        {
            IPlugInRibbonCommand windowCommand = ribbonControlManager.RibbonCommands.AddMenuCommand(CaptionCommandId.WindowMenu, HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22194), true);
            windowCommand.PaintStyle = BarCommandPaintStyle.CaptionGlyph;
            // The caption toolbar entry is cast to IPlugInRibbonMenuCommand, so this line throws
            // if AddCommand returns another kind of command.
            IPlugInRibbonCommand popupMenu = (IPlugInRibbonMenuCommand)ribbonControlManager.CaptionToolBar.AddCommand(CaptionCommandId.WindowMenu, CaptionCommandId.SettingsMenu, false);

            IPlugInRibbonCommand duplicateCommand = WindowDuplicateCommand.Create(ribbonControlManager, mainForm);
            IPlugInRibbonCommand makeFloatCommand = WindowMakeFloatCommand.Create(ribbonControlManager, mainForm);
            IPlugInRibbonCommand makeTopCommand = WindowMakeTopCommand.Create(ribbonControlManager, mainForm);

            popupMenu.AddCommand(duplicateCommand.ItemId, Guid.Empty, false);
            popupMenu.AddCommand(makeFloatCommand.ItemId, Guid.Empty, false);
            popupMenu.AddCommand(makeTopCommand.ItemId, Guid.Empty, false);

            // 窗体.
            IPlugInRibbonCommand closeTabCommand = WindowCloseTabCommand.Create(ribbonControlManager, mainForm);
            IPlugInRibbonCommand closeAllTabsCommand = WindowCloseAllTabsCommand.Create(ribbonControlManager, mainForm);
            IPlugInRibbonCommand closeAllButThisCommand = WindowCloseAllButThisCommand.Create(ribbonControlManager, mainForm);

            popupMenu.AddCommand(closeTabCommand.ItemId, Guid.Empty, true);
            popupMenu.AddCommand(closeAllTabsCommand.ItemId, Guid.Empty, false);
            popupMenu.AddCommand(closeAllButThisCommand.ItemId, Guid.Empty, false);

            return windowCommand;
        }
    }
}
