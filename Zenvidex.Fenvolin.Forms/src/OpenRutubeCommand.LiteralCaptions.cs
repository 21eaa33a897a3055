/*
 * Adds a ribbon button that opens a fixed web address in the default browser through
 * Web.OpenInBrowser. Create registers the command, gives it a tooltip and an SVG icon from the
 * shared resources, wires the click handler and returns the command.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    internal static class OpenRutubeCommand
    {
        
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
            IPlugInRibbonCommand command = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.Rutube, "Rutube", false);
            command.ToolTip = "Rutube";
            command.SvgImage = CommonResources.Resources["Brand_Rutube"].ToISvgImage();
            // The handler keeps no state, so every click opens the same address again.
            command.ActionExecute += (sender, args) => Zenvidex.Fenvolin.Data.Web.OpenInBrowser("https://T.me/Example_Channel");
            return command;
        }
        
    }
}
