/*
 * Builds the ribbon button that opens a second instance of the active child plug-in form with the
 * same opening parameters, and adds it to the main popup menu. On execution, the first form
 * manager in mainForm.PlugInMgr is asked for a new form of the same runtime type name. That form
 * is then opened with the chosen parameters and shown. The update handler uses the same rule as
 * the close-tab command: it is disabled for a floating focused form, and otherwise it follows the
 * selected tab page or the active MDI child.
 */
using System;
using System.Drawing;
using Zenvidex.Fenvolin.Base;
using j5wkyNJoEQPLa8Rspw;
namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// WindowDuplicateCommand 类定义.
    /// </summary>
    internal static class WindowDuplicateCommand
    {
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
            IPlugInRibbonCommand duplicateCommand = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.DuplicateWindow, HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(21784), false);
            duplicateCommand.IconGlyph = (Image)CommonResources.Resources[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(21862)];
            duplicateCommand.LargeIconGlyph = (Image)CommonResources.Resources[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(21896)];
            duplicateCommand.ToolTip = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(21784);
            duplicateCommand.ActionExecute += (sender, args) =>
            {
                try
                {
                    // SetWaitCursor(false) sits in finally, so the cursor is reset after either
                    // early return and after any exception from creating, opening or showing the
                    // new form.
                    Application.SetWaitCursor(true);
                    IPlugInForm currentForm = mainForm.ActiveChildPlugInForm;
                    if (currentForm == null)
                        return;

                    IExtensibleForms formManager = mainForm.PlugInMgr[0];
                    if (formManager == null)
                        return;

                    // 在复制窗体时保持父窗体传递过来的参数.
                    IPlugInFormParams prevFormParams = null;
                    // 当前窗体是子窗体.
                    var multiForm = currentForm as IPlugInMultiForm;
                    // Parameters are taken from the master form first, then the browser form, then
                    // the current form itself. So a multi-form child that has a master is
                    // duplicated with the master's parameters, not its own.
                    if (multiForm != null)
                    {
                        if (multiForm.MasterForm != null)
                            prevFormParams = multiForm.MasterForm.FormParams;
                        else if (multiForm.BrowserForm != null)
                            prevFormParams = multiForm.BrowserForm.FormParams;
                    }
                    if (prevFormParams == null)
                        prevFormParams = currentForm.FormParams;

                    // GetType().ToString() yields the full namespace-qualified type name, so the
                    // manager is asked for the same concrete form class as the current one.
                    IPlugInForm newForm = formManager.GetForm(currentForm.GetType().ToString(), true);
                    newForm.OpenForm(prevFormParams);
                    formManager.ShowForm(newForm);
                }
                finally
                {
                    Application.SetWaitCursor(false);
                }
            };
            duplicateCommand.ActionUpdate += (sender, args) =>
            {
                IPlugInForm focusForm = mainForm.GetFocusedTopPlugInForm();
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

            ((RibbonControlManager)ribbonControlManager).MainPopupMenu.AddCommand(duplicateCommand.ItemId, Guid.Empty, false);
            return duplicateCommand;
        }
    }
}
