/*
 * Builds the Help menu in two places. One is a menu command in the ribbon command list; the other
 * is a caption-toolbar entry under the same id, which is the one that receives the link and About
 * items. Each item is created through its own factory and attached to the caption entry by ItemId.
 * ThemeChanged later finds the menu again by CaptionCommandId.HelpMenu to update its icon, so it
 * relies on Create having run.
 */
using Zenvidex.Fenvolin.Base;

using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraTreeList.Handler;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Меню "Справка".
    /// </summary>
    static class HelpMenu
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IMainFormInternals mainForm, IApplicationTheme activeTheme)
        {
            // Добавить само меню в статус-бар
            var helpMenu = ribbonControlManager.RibbonCommands.AddMenuCommand(CaptionCommandId.HelpMenu, string.Empty, false);
            helpMenu.PaintStyle = BarCommandPaintStyle.Caption;

            // Добавить само меню в заголовок
            var helpMenuCaption = (IPlugInRibbonMenuCommand)ribbonControlManager.CaptionToolBar.AddCommand(CaptionCommandId.HelpMenu, Guid.Empty, false);

            // Добавить команды в подменю
            var maxCommand = OpenMaxCommand.Create(ribbonControlManager, mainForm);
            // Each factory registers its command in the ribbon command list, so the ItemId read
            // below already exists.
            var telegramCommand = OpenTelegramCommand.Create(ribbonControlManager, mainForm);
            var rutubeCommand = OpenRutubeCommand.Create(ribbonControlManager, mainForm);
            var youtubeCommand = OpenYoutubeCommand.Create(ribbonControlManager, mainForm);
            var supportCommand = OpenSupportCommand.Create(ribbonControlManager, mainForm);
			var forumCommand = OpenForumCommand.Create(ribbonControlManager, mainForm);
            var aboutCommand = AboutCommand.Create(ribbonControlManager, mainForm);

            helpMenuCaption.AddCommand(maxCommand.ItemId, Guid.Empty, false);
            helpMenuCaption.AddCommand(telegramCommand.ItemId, Guid.Empty, false);
            helpMenuCaption.AddCommand(rutubeCommand.ItemId, Guid.Empty, true);
            helpMenuCaption.AddCommand(youtubeCommand.ItemId, Guid.Empty, false);
            helpMenuCaption.AddCommand(supportCommand.ItemId, Guid.Empty, true);
            helpMenuCaption.AddCommand(forumCommand.ItemId, Guid.Empty, false);
            helpMenuCaption.AddCommand(aboutCommand.ItemId, Guid.Empty, true); 

            // Вернуть меню.
            return helpMenu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ThemeChanged(IPlugInRibbonControlManager ribbonControlManager, IApplicationTheme theme)
        {
            // Passes the theme's WhiteCaptionIconDrawMode flag to UpdateIcon together with the
            // plain and -dark help icon names. The lookup by id presumes that Create registered
            // the command.
            ribbonControlManager.RibbonCommands[CaptionCommandId.HelpMenu].UpdateIcon(theme.Features.WhiteCaptionIconDrawMode, "svg_help.svg", "svg_help-dark.svg", "svg_about");
        }
    }
}
