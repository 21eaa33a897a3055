/*
 * Registers the About button with text, tooltip and an SVG icon from the shared resources. On
 * click it shows the About dialog modally over the main form, and HelpMenu attaches it last in the
 * Help menu.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Controls;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Команда для вызова действия отображения окна информации о программе.
    /// </summary>
    static class AboutCommand
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm)
        {
            // The id is passed as a literal string, while the other Help commands use
            // CaptionCommandId fields.
            var aboutCommand = ribbonControlManager.RibbonCommands.AddButtonCommand("54D38D06-7529-407C-BF2E-E929CF05F052", CommonResources.AboutCommand, false);
            aboutCommand.ToolTip = CommonResources.AboutCommand;
            aboutCommand.SvgImage = CommonResources.Resources["svg_about"].ToISvgImage();
            
            aboutCommand.ActionExecute += (sender, args) => OpenAboutDialog(mainForm);
            
            return aboutCommand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OpenAboutDialog(IMainFormInternals mainForm)
        {
            using (var dialog = new AboutDialog(mainForm))
            {
                // The as-cast yields null when the main form is not an IWin32Window, and
                // ShowDialog then gets no explicit owner. The using block disposes the dialog once
                // it closes.
                dialog.ShowDialog(mainForm as System.Windows.Forms.IWin32Window);
            }
        }
    }
}
