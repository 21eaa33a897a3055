/*
 * Registers the Telegram channel button under CaptionCommandId.Telegram with text, tooltip and an
 * SVG icon from the shared resources. HelpMenu attaches it second.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;

using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Команда для вызова действия открытия Telegram канала.
    /// </summary>
    static class OpenTelegramCommand
    {
        [MethodImpl(MethodImplOptions.NoInlining)]  
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
	        var telegramCommand = ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.Telegram, CommonResources.TelegramCommand, false);
	        telegramCommand.ToolTip = CommonResources.TelegramCommand;
            telegramCommand.SvgImage = CommonResources.Resources["svg_telegram"].ToISvgImage();
            // Every click passes the same fixed channel address to Web.OpenInBrowser and ignores
            // sender and args.
            telegramCommand.ActionExecute += (sender, args) => Web.OpenInBrowser(@"https://t.me/example_channel");

			return telegramCommand;
        }


    }
}
