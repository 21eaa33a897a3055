/*
 * Builds the ribbon button that brings a floating plug-in form to the top and adds it to the main
 * popup menu. The button is enabled only when the chosen form is in the Floating state, which is
 * the reverse of the other window commands. That form is the focused top plug-in form, or the last
 * active form when none is focused. Execution calls MakeWindowTop on the last active form.
 */
using System;
using System.Drawing;
using Zenvidex.Fenvolin.Base;
using j5wkyNJoEQPLa8Rspw;
namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// WindowMakeTopCommand 类定义.
    /// </summary>
    internal static class WindowMakeTopCommand
    {
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
            IPlugInRibbonCommand makeTopCommand = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.MakeTop, HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22072), false);
            makeTopCommand.IconGlyph = (Image)CommonResources.Resources[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22146)];
            makeTopCommand.LargeIconGlyph = (Image)CommonResources.Resources[HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22168)];
            makeTopCommand.ToolTip = HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22072);
            makeTopCommand.ActionExecute += (sender, args) => mainForm.GetLastActiveForm().MakeWindowTop();
            makeTopCommand.ActionUpdate += (sender, args) =>
            {
                IPlugInForm plugInForm = mainForm.GetFocusedTopPlugInForm() ?? mainForm.GetLastActiveForm();
                args.Action.Enabled = plugInForm != null && plugInForm.FormState == PlugInFormState.Floating;
            };
            ((RibbonControlManager)ribbonControlManager).MainPopupMenu.AddCommand(makeTopCommand.ItemId, Guid.Empty, false);
            return makeTopCommand;
        }
    }
}
