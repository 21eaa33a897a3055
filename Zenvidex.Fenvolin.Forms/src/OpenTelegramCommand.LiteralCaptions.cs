/*
 * Adds a ribbon button that opens a fixed web address in the browser through Web.OpenInBrowser.
 * Create registers the command under its caption id, sets the tooltip and the vector icon,
 * attaches the click handler and returns the command.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    internal static class OpenTelegramCommand
    {
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
            IPlugInRibbonCommand command = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.Telegram, "Telegram", false);
            command.ToolTip = "Telegram";
            command.SvgImage = CommonResources.Resources["Brand_Telegram"].ToISvgImage();
            // The handler reads nothing from the sender or the arguments, so each click repeats
            // the same call.
            command.ActionExecute += (sender, args) => Zenvidex.Fenvolin.Data.Web.OpenInBrowser("https://T.me/ExampleChannel");
            return command;
        }
    }
}
