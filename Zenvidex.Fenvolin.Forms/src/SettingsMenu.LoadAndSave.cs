/*
 * Builds the Settings menu as a ribbon menu command holding the load and save buttons. It wraps
 * that menu in a caption-toolbar entry of the same id that shows it, and refreshes its icon when
 * the theme changes.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Services;
using System;
using System.Windows.Forms;


using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
	static class SettingsMenu
    {
	    [MethodImpl(MethodImplOptions.NoInlining)]
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IStateFileManager fileStateManager, IMainFormInternals mainForm, IApplicationTheme activeTheme, Guid id)
        {
            var statusBarMenu = ribbonControlManager.RibbonCommands.AddMenuCommand(CaptionCommandId.SettingsMenu, CommonResources.SettingsCommand, false);
            statusBarMenu.PaintStyle = BarCommandPaintStyle.Caption;

            // The as-cast gives null when the caption command is not a menu command, and the next
            // line then throws NullReferenceException.
            var statusBarMenuButton = ribbonControlManager.CaptionToolBar.AddCommand(CaptionCommandId.SettingsMenu) as IPlugInRibbonMenuCommand;
	        statusBarMenuButton.ToolTip = CommonResources.SettingsMenuTooltip;
            // id is the Help menu's ItemId, passed in by MenuBuilder.
            statusBarMenuButton.AddCommand(statusBarMenu.ItemId, id);

            var loadStateFilesMenu = LoadSettingsCommand.Create(ribbonControlManager, fileStateManager);
	        var saveSettingsMenu = SaveSettingsCommand.Create(ribbonControlManager, fileStateManager);

            statusBarMenu.AddCommand(loadStateFilesMenu.ItemId);
            statusBarMenu.AddCommand(saveSettingsMenu.ItemId);
            
            return statusBarMenu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ThemeChanged(IPlugInRibbonControlManager ribbonControlManager, IApplicationTheme theme)
        {
            // Finds the menu by CaptionCommandId.SettingsMenu, so Create must have run first.
            ribbonControlManager.RibbonCommands[CaptionCommandId.SettingsMenu].UpdateIcon(theme.Features.WhiteCaptionIconDrawMode, "svg_settings.svg", "svg_settings-dark.svg", true);
        }
    }
}
