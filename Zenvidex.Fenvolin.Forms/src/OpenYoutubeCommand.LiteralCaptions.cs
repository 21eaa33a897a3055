/*
 * Adds a ribbon button that opens a fixed web address in the default browser through
 * Web.OpenInBrowser. Create builds the command once, sets its tooltip and vector icon, attaches
 * the click handler and returns the command to the caller.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    internal static class OpenYoutubeCommand
    {
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
            IPlugInRibbonCommand command = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.Youtube, "Youtube", false);
            command.ToolTip = "Youtube";
            command.SvgImage = CommonResources.Resources["Brand_Youtube"].ToISvgImage();
            // The handler ignores the sender and the arguments, so each click sends the same
            // address to the browser again.
            command.ActionExecute += (sender, args) => Zenvidex.Fenvolin.Data.Web.OpenInBrowser("https://www.YouTube.com/@ExampleChannel");
            return command;
        }
    }
}
