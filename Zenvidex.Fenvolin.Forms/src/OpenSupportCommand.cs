/*
 * Adds a ribbon button that opens a fixed web address in the browser through Web.OpenInBrowser.
 * Unlike the other link buttons, this one is given only a tooltip and no icon.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    internal static class OpenSupportCommand
    {
        
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
            IPlugInRibbonCommand command = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.Support, "Support", false);
            command.ToolTip = "Support";
            // Each click opens the same address again, because the handler has no state.
            command.ActionExecute += (sender, args) => Zenvidex.Fenvolin.Data.Web.OpenInBrowser("https://github.com/example-org");
            return command;
        }
        
    }
}
