/*
 * Adds a "Close All Other Tabs" button, with small and large icons, and adds it to the main popup
 * menu as well. Clicking it takes the active child plug-in form (the selected tab page's form, or
 * the active MDI child's) and passes it to CloseAllForms. It uses the same enable rule as the
 * close-all command.
 */
using Zenvidex.Fenvolin.Base;
using System;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    
    internal static class WindowCloseAllButThisCommand
    {
        
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
            IPlugInRibbonCommand command = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.CloseAllTabsButThis, "Close All Other Tabs", false);
#pragma warning disable CS0618 // Type or member is obsolete
            command.IconGlyph = (System.Drawing.Image)CommonResources.Resources["document_close_3_16x16"];
            command.LargeIconGlyph = (System.Drawing.Image)CommonResources.Resources["document_close_3_32x32"];
#pragma warning restore CS0618 // Type or member is obsolete
            command.ToolTip = "Close All Other Tabs";
            command.ActionExecute += (sender, args) => {
                    // With no active child plug-in form (no page selected, no active MDI child)
                    // nothing is closed.
                    IPlugInForm plugInForm = mainForm.ActiveChildPlugInForm;
                    if (plugInForm == null)
                        return;
                    mainForm.CloseAllForms(plugInForm);
                };
            command.ActionUpdate += (sender, args) => {
                // The button is enabled with at least one tab page in tabbed mode or at least one
                // MDI child in MDI mode; with other styles Enabled is left unchanged.
                switch (Application.Style)
                {
                    case ApplicationStyle.Tabbed:
                        // With a single tab the button stays enabled even though there are no
                        // other tabs to close.
                        args.Action.Enabled = mainForm.GetTabPageCount() > 0;
                        break;
                    case ApplicationStyle.MDI:
                        args.Action.Enabled = mainForm.MdiChildren.Length > 0;
                        break;
                }
            };
            ((RibbonControlManager)ribbonControlManager).MainPopupMenu.AddCommand(command.ItemId, Guid.Empty, false);
            return command;
        }
    }
}
