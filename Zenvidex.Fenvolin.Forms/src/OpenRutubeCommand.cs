/*
 * Registers the Rutube channel button under CaptionCommandId.Rutube with text, tooltip and an SVG
 * icon from the shared resources. HelpMenu attaches it third.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Команда для вызова действия открытия канала Rutube.
    /// </summary>
    static class OpenRutubeCommand
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
	        var rutubeCommand = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.Rutube, CommonResources.RutubeCommand, false);
	        rutubeCommand.ToolTip = CommonResources.RutubeCommand;
            rutubeCommand.SvgImage = CommonResources.Resources["svg_rutube"].ToISvgImage();
            // Every click passes the same fixed channel address to Web.OpenInBrowser and ignores
            // sender and args.
            rutubeCommand.ActionExecute += (sender, args) => Web.OpenInBrowser("https://rutube.ru/channel/00000000");

	        return rutubeCommand;
        }


    }
}
