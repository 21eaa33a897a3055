/*
 * Builds the ribbon button that closes the current child form and registers it on the main popup
 * menu. What execution does depends on Application.Style. In Tabbed style the main form closes the
 * selected tab page. In MDI style the active child plug-in form closes itself. Any other style
 * does nothing. The update handler keeps the button disabled while the focused top plug-in form is
 * floating, and otherwise enables it only when a tab page is selected or an MDI child is active.
 */
using System;
using System.Drawing;
using Zenvidex.Fenvolin.Base;
using j5wkyNJoEQPLa8Rspw;
namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// WindowCloseTabCommand 类定义.
    /// </summary>
    internal static class WindowCloseTabCommand
    {
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
            IPlugInRibbonCommand closeTabCommand = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.CloseTab, HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(21688), false);
            closeTabCommand.IconGlyph = (Image)CommonResources.Resources[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(21758)];
            closeTabCommand.ToolTip = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(21688);
            closeTabCommand.ActionExecute += (sender, args) =>
            {
                // The using block disposes the wait-cursor scope on every exit, including the
                // early return when no child plug-in form is active in MDI style.
                using (WaitCursor.Enter())
                {
                    switch (Application.Style)
                    {
                        case ApplicationStyle.Tabbed:
                            mainForm.CloseTabPage(mainForm.GetSelectedTabPage());
                            break;
                        case ApplicationStyle.MDI:
                            IPlugInForm plugInForm = mainForm.ActiveChildPlugInForm;
                            if (plugInForm == null)
                                return;
                            plugInForm.CloseForm();
                            break;
                    }
                }
            };
            closeTabCommand.ActionUpdate += (sender, args) =>
            {
                IPlugInForm focusForm = mainForm.GetFocusedTopPlugInForm();
                // The floating check runs before the style switch, so a floating focused form
                // disables the button even when a tab page or MDI child is still selected behind
                // it.
                if (focusForm != null && focusForm.FormState == PlugInFormState.Floating)
                {
                    args.Action.Enabled = false;
                    return;
                }

                switch (Application.Style)
                {
                    case ApplicationStyle.Tabbed:
                        args.Action.Enabled = mainForm.GetSelectedTabPage() != null;
                        break;
                    case ApplicationStyle.MDI:
                        args.Action.Enabled = mainForm.ActiveMdiChild != null;
                        break;
                    default:
                        args.Action.Enabled = false;
                        break;
                }
            };

            ((RibbonControlManager)ribbonControlManager).MainPopupMenu.AddCommand(closeTabCommand.ItemId, Guid.Empty, true);
            return closeTabCommand;
        }
    }
}
