/*
 * Registers the connect command with its icons and places it in the ribbon's application menu.
 * Clicking it calls the main form's Login.
 */
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    internal static class ConnectCommand
    {
        public static IPlugInRibbonCommand Create(RibbonControlManager ribbonControlManager,
                                                  IMainFormInternals mainForm)
        {
            IPlugInRibbonCommand command = ribbonControlManager.RibbonCommands.AddButtonCommand("连接上下文数据",
                                                                                                "连接上下文数据",
                                                                                                false);
            command.IconGlyph = (System.Drawing.Image) CommonResources.Resources["Connect_16x16"];
            command.LargeIconGlyph = (System.Drawing.Image) CommonResources.Resources["Connect_32x32"];
            command.ToolTip = "连接上下文数据";
            command.ActionExecute += (sender, args) => mainForm.Login();
            // Enabled unless an active application exists. A null Application gives null != true,
            // which is true, so the button is enabled, and an inactive Application enables it too.
            command.ActionUpdate += (sender, args) => { args.Action.Enabled = mainForm.Application?.IsActive != true; };
            ribbonControlManager.ApplicationMenu.AddCommand(command.ItemId, System.Guid.Empty, false);

            return command;
        }
    }
}
