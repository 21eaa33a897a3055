/*
 * Builds the Window menu of tab commands for docked documents. Six buttons are registered and
 * gathered into a ribbon menu, and that menu is attached to a caption-toolbar entry created with
 * the Settings menu's ItemId. The single-tab actions work on the DockManager's active document
 * only when it is an IDocumentTabInternal, and do nothing otherwise. The close-all actions go to
 * the DockManager's tab collection.
 */
using Zenvidex.Fenvolin.Base;

using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraTreeList.Handler;
using System.Security.Cryptography;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Меню "Окно".
    /// </summary>
    static partial class WindowMenu
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm, Guid id)
        {
            // The buttons are registered before the menu, so their ItemIds are available when the
            // menu collects them below.
            var closeAllTabsButThis = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.CloseAllTabsButThis, CommonResources.CloseAllTabsButThis, false);

            closeAllTabsButThis.ActionExecute += (sender, args) => CloseAllWindowsButThis(mainForm);

            var closeAllTabs = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.CloseAllTabs, CommonResources.CloseAllTabs, false);

            closeAllTabs.ActionExecute += (sender, args) => CloseAllWindows(mainForm);

            var closeTab = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.CloseTab, CommonResources.CloseTab, false);

            closeTab.ActionExecute += (sender, args) => CloseCurrentWindow(mainForm);

            var duplicateWindow = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.DuplicateWindow, CommonResources.DuplicateWindow, false);

            duplicateWindow.ActionExecute += (sender, args) => DuplicateCurrentWindow(mainForm);

            var makeFloat = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.MakeFloat, CommonResources.MakeFloat, false);

            makeFloat.ActionExecute += (sender, args) => MakeFloatCurrentWindow(mainForm);

            var makeTop = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.MakeTop, CommonResources.MakeTop, false);

            makeTop.ActionExecute += (sender, args) => MakeTopCurrentWindow(mainForm);

            var windowMenu = ribbonControlManager.RibbonCommands.AddMenuCommand(CaptionCommandId.WindowMenu, CommonResources.WindowMenu, false);
            // Uses the Standard paint style, while the Help and Settings menus use Caption.
            windowMenu.PaintStyle = BarCommandPaintStyle.Standard;
            windowMenu.AddCommand(closeTab.ItemId);
            windowMenu.AddCommand(closeAllTabs.ItemId, Guid.Empty, true);
            windowMenu.AddCommand(closeAllTabsButThis.ItemId);
            windowMenu.AddCommand(duplicateWindow.ItemId);
            windowMenu.AddCommand(makeFloat.ItemId, Guid.Empty, true);
            windowMenu.AddCommand(makeTop.ItemId, Guid.Empty, true);

            // The direct cast throws InvalidCastException if the caption toolbar returns a command
            // that is not a menu command. id is the Settings menu's ItemId from MenuBuilder.
            var captionButton = (IPlugInRibbonMenuCommand)ribbonControlManager.CaptionToolBar.AddCommand(CaptionCommandId.WindowMenu, id);
            captionButton.AddCommand(windowMenu.ItemId);

            return windowMenu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MakeTopCurrentWindow(IMainFormInternals mainForm)
        {
            // The pattern match also rejects a null active document, so with no tab open the
            // command does nothing.
            if(mainForm.DockManager.ActiveDocument is IDocumentTabInternal doc)
            {
                doc.DockPanel.DockTop();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MakeFloatCurrentWindow(IMainFormInternals mainForm)
        {
            if (mainForm.DockManager.ActiveDocument is IDocumentTabInternal doc)
            {
                doc.DockPanel.DetachToNewWindow();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CloseCurrentWindow(IMainFormInternals mainForm)
        {
            if (mainForm.DockManager.ActiveDocument is IDocumentTabInternal doc)
            {
                // Removal goes through the tab collection and passes the document itself, while
                // the dock commands above act on its panel.
                mainForm.DockManager.Tabs.RemoveDocumentTab(doc);

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CloseAllWindows(IMainFormInternals mainForm)
        {
            // Acts on every tab whichever one is active, so it needs no active-document check.
            mainForm.DockManager.Tabs.RemoveAllTabs();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CloseAllWindowsButThis(IMainFormInternals mainForm)
        {
            // The surviving tab is chosen inside RemoveAllButActiveTabs; nothing here reads
            // ActiveDocument.
            mainForm.DockManager.Tabs.RemoveAllButActiveTabs();
        }
    }
}
