/*
 * Registers the Youtube channel button under CaptionCommandId.Youtube with text, tooltip and an
 * SVG icon from the shared resources. HelpMenu attaches it fourth.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Команда для вызова действия открытия канала Youtube.
    /// </summary>
    static class OpenYoutubeCommand
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
	        var youtubeCommand = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.Youtube, CommonResources.YoutubeCommand, false);
	        youtubeCommand.ToolTip = CommonResources.YoutubeCommand;
            youtubeCommand.SvgImage = CommonResources.Resources["svg_youtube"].ToISvgImage();
            // Every click passes the same fixed channel address to Web.OpenInBrowser and ignores
            // sender and args.
            youtubeCommand.ActionExecute += (sender, args) => Web.OpenInBrowser("https://www.youtube.com/@example-channel");

	        return youtubeCommand;
        }

    }
}
