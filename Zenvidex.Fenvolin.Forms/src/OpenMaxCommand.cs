/*
 * Registers the Max channel button under CaptionCommandId.Max with text, tooltip and an SVG icon
 * from the shared resources. HelpMenu attaches it first.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;

using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Команда для вызова действия открытия канала MAX.
    /// </summary>
    static class OpenMaxCommand
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
	        var maxCommand = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.Max, CommonResources.MaxCommand, false);
	        maxCommand.ToolTip = CommonResources.MaxCommand;

            maxCommand.SvgImage = CommonResources.Resources["svg_max"].ToISvgImage();
            // Each click hands the same fixed address to Web.OpenInBrowser, and the event
            // arguments are not used.
            maxCommand.ActionExecute += (sender, args) => Web.OpenInBrowser("https://max.ru/example-channel");
            
	        return maxCommand;
        }



    }
}
