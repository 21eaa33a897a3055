/*
 * Builds the ribbon button that detaches the active child plug-in form from the main window into a
 * floating window, and adds it to the main popup menu. Execution runs in a fixed order. First it
 * captures the selected tab page in Tabbed style. Next it unhooks the form's events from the main
 * form. It then shows the form floating while mainForm.ShowingFloatForm is set, removes the
 * captured tab page and activates the previous one. Finally it sends the form a MakeFloat
 * notification. The update handler disables the button for a floating focused form and otherwise
 * enables it from the selected tab page or active MDI child.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraTab;
using j5wkyNJoEQPLa8Rspw;
namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// WindowMakeFloatCommand 类定义.
    /// </summary>
    internal static class WindowMakeFloatCommand
    {
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
            IPlugInRibbonCommand makeFloatCommand = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.MakeFloat, HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(21934), false);
            makeFloatCommand.IconGlyph = (Image)CommonResources.Resources[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22000)];
            makeFloatCommand.LargeIconGlyph = (Image)CommonResources.Resources[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22034)];
            makeFloatCommand.ToolTip = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(21934);
            makeFloatCommand.ActionExecute += (sender, args) =>
            {
                try
                {
                    Application.SetWaitCursor(true);
                    IPlugInForm plugInForm = mainForm.ActiveChildPlugInForm;
                    if (plugInForm == null)
                        return;
                    if (mainForm.PlugInMgr[0] == null)
                        return;

                    // 先得到 Tab 页.
                    XtraTabPage selectTabPage = null;
                    // The tab page is captured before ShowFloatingForm, so the page removed
                    // afterwards is the one that was selected when the command started; its Tag is
                    // cleared at the same time.
                    if (Application.Style == ApplicationStyle.Tabbed)
                    {
                        selectTabPage = mainForm.GetSelectedTabPage();
                        // 将标记刷新.
                        selectTabPage.Tag = null;
                    }

                    IPlugInFormEvents plugInFormEvents = plugInForm as IPlugInFormEvents;
                    if (plugInFormEvents != null)
                    {
                        // 窗体从主窗体的容器中离开主窗体.
                        mainForm.RemoveRootPluginFormEventHandler(plugInFormEvents);
                    }

                    // 窗体显示于浮动窗体.
                    try
                    {
                        // ShowingFloatForm is true only while ShowFloatingForm runs; the inner
                        // finally resets it even if showing throws, before the outer finally
                        // resets the wait cursor.
                        mainForm.ShowingFloatForm = true;
                        plugInForm.ShowFloatingForm(DockStyle.None);
                    }
                    finally
                    {
                        mainForm.ShowingFloatForm = false;
                    }

                    // 如果存在 Tab 页, 要将 Tab 页移除并激活前一个 Tab 页.
                    if (selectTabPage != null)
                        mainForm.RemoveTabPageAndActivatePreviousTabPage(selectTabPage);

                    // A form that does not implement IPlugInFormEvents was never unhooked from the
                    // main form, and it receives no MakeFloat notification, so the handler
                    // ends here for it.
                    if (plugInFormEvents == null)
                        return;

                    // 窗体离开主窗体.
                    plugInFormEvents.NotifyPlugInForm(mainForm, new PlugInFormEventArgsCode(PlugInFormEventType.MakeFloat));
                }
                finally
                {
                    Application.SetWaitCursor(false);
                }
            };
            makeFloatCommand.ActionUpdate += (sender, args) =>
            {
                IPlugInForm focusForm = mainForm.GetFocusedTopPlugInForm();
                if (focusForm != null && focusForm.FormState == PlugInFormState.Floating)
                {
                    args.Action.Enabled = false;
                    return;
                }

                // This switch has no default branch, so in any other Application.Style the Enabled
                // value set by an earlier update is left unchanged.
                switch (Application.Style)
                {
                    case ApplicationStyle.Tabbed:
                        args.Action.Enabled = mainForm.GetSelectedTabPage() != null;
                        break;
                    case ApplicationStyle.MDI:
                        args.Action.Enabled = mainForm.ActiveMdiChild != null;
                        break;
                }
            };

            ((RibbonControlManager)ribbonControlManager).MainPopupMenu.AddCommand(makeFloatCommand.ItemId, Guid.Empty, false);
            return makeFloatCommand;
        }
    }
}
