/*
 * Entry points for the caption menus. BuildTooBar creates Help, Settings and Window in that order.
 * ThemeChanged refreshes the caption font and the Help and Settings icons when the theme switches.
 */
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraRichEdit.Drawing;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Построитель главного меню.
    /// </summary>
    static class MenuBuilder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BuildTooBar(RibbonControlManager ribbonControlManager, IMainFormInternals mainForm, IApplicationTheme activeTheme)
        {
            var helpMenu = HelpMenu.Create(ribbonControlManager, mainForm, activeTheme);
            // This order is fixed. Settings takes the Help menu's ItemId and Window takes the
            // Settings ItemId, so each menu must exist before the next one is created.
            var settingsMenu = SettingsMenu.Create(ribbonControlManager, mainForm, mainForm, activeTheme, helpMenu.ItemId);
            var windowsMenu = WindowMenu.Create(ribbonControlManager, mainForm, settingsMenu.ItemId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ThemeChanged(RibbonControlManager ribbonControlManager, IApplicationTheme theme)
        {
            UpdateCaptionHeight(ribbonControlManager, theme);
            HelpMenu.ThemeChanged(ribbonControlManager, theme);
            SettingsMenu.ThemeChanged(ribbonControlManager, theme);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UpdateCaptionHeight(RibbonControlManager ribbonControlManager, IApplicationTheme theme)
        {
            // The caption size is the main form's font size plus 2 when IncreaseCaptionHeight is
            // set, so 8.25 becomes 10.25. The font family of the current caption is kept, and the
            // style is reset to Regular.
            var fontSize = Application.MainForm.Font.Size + (theme.Features.IncreaseCaptionHeight ? 2 : 0);
            var captionFont = ribbonControlManager.RibbonControl.Controller.AppearancesRibbon.FormCaption.Font;
            ribbonControlManager.RibbonControl.Controller.AppearancesRibbon.FormCaption.Font = new Font(captionFont.FontFamily, fontSize, FontStyle.Regular);
        }
    }
}
