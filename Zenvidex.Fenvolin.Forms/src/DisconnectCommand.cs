/*
 * Registers the close command with its icons and places it in the ribbon's application menu.
 * Clicking it closes the main form's current application.
 */
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    internal static class DisconnectCommand
    {
        public static IPlugInRibbonCommand Create(RibbonControlManager ribbonControlManager,
                                                  IMainFormInternals mainForm)
        {
            IPlugInRibbonCommand command = ribbonControlManager.RibbonCommands.AddButtonCommand(
                "关闭上下文数据", "关闭当前上下文数据", false);
            command.IconGlyph = (System.Drawing.Image) CommonResources.Resources["DisConnect_16x16"];
            command.LargeIconGlyph = (System.Drawing.Image) CommonResources.Resources["DisConnect_32x32"];
            command.ActionExecute += (sender, args) => mainForm.Application.Close();
            // Enabled only when Application is non-null and active; for example, a null
            // Application gives null == true, which is false. This also keeps a click from calling
            // Close on a null Application.
            command.ActionUpdate += (sender, args) => { args.Action.Enabled = mainForm.Application?.IsActive == true; };
            command.ToolTip = "关闭当前上下文数据";
            ribbonControlManager.ApplicationMenu.AddCommand(command.ItemId, System.Guid.Empty, false);

            return command;
        }
    }
}
