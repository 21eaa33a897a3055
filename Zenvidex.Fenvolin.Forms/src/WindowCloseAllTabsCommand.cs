/*
 * Adds a "Close All Tabs" button and adds it to the main popup menu as well. Clicking it calls
 * CloseAllForms with no form. Its enabled state follows the layout style: in tabbed mode it needs
 * at least one tab page, and in MDI mode at least one MDI child.
 */
using Zenvidex.Fenvolin.Base;
using System;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    internal static class WindowCloseAllTabsCommand
    {

        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
            IPlugInRibbonCommand command = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.CloseAllTabs, "Close All Tabs", false);
#pragma warning disable CS0618 // Type or member is obsolete
            command.IconGlyph = (System.Drawing.Image)CommonResources.Resources["document_close_3_16x16"];
#pragma warning restore CS0618 // Type or member is obsolete
            command.ToolTip = "Close All Tabs";
            command.ActionExecute += (sender, args) =>
                mainForm.CloseAllForms(null);

            command.ActionUpdate += (sender, args) => {
                // Styles other than Tabbed and MDI match no case, so Enabled keeps its previous
                // value.
                switch (Application.Style)
                {
                    case ApplicationStyle.Tabbed:
                        // With zero tab pages the button is disabled, so it is never offered when
                        // there is nothing to close.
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
