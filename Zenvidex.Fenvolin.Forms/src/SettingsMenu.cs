/*
 * Builds the settings drop-down on the caption toolbar. Create first creates the Load, Save and
 * Preferences commands, places them in that order inside the menu, sets the Preferences SVG icon
 * and applies the current theme icon. ThemeChanged finds the menu by its caption id, so Create
 * must run before it.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Controls;
using System;

namespace Zenvidex.Fenvolin.Forms
{
    
    internal static class SettingsMenu
    {
        
        public static IPlugInRibbonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IStateFileManager fileStateManager, IApplicationLifecycle applicationLifecycle, IApplicationTheme activeTheme, Guid beforeItemId)
        {
            IPlugInRibbonCommand command;
            // The empty caption together with CaptionGlyph leaves the menu showing its icon
            // alone.
            command = ribbonControlManager.RibbonCommands.AddMenuCommand(CaptionCommandId.SettingsMenu, string.Empty, false);
            command.PaintStyle = BarCommandPaintStyle.CaptionGlyph;
            // The menu item is inserted in front of the toolbar item beforeItemId, and the cast
            // expects the toolbar to return a menu command.
            IPlugInRibbonMenuCommand captionBarMenuCommand = (IPlugInRibbonMenuCommand)ribbonControlManager.CaptionToolBar.AddCommand(CaptionCommandId.SettingsMenu, beforeItemId, false);
            IPlugInRibbonButtonCommand settingsLoadCommand = LoadSettingsCommand.Create(ribbonControlManager, fileStateManager);
            IPlugInRibbonButtonCommand settingsSaveCommand = SaveSettingsCommand.Create(ribbonControlManager, fileStateManager);
            IPlugInRibbonButtonCommand settingsCommand = SettingsCommand.Create(ribbonControlManager, fileStateManager, applicationLifecycle);
            // The entries keep the order in which they are added: Load, Save, then Preferences.
            captionBarMenuCommand.AddCommand(settingsLoadCommand.ItemId, Guid.Empty, false);
            captionBarMenuCommand.AddCommand(settingsSaveCommand.ItemId, Guid.Empty, false);
            captionBarMenuCommand.AddCommand(settingsCommand.ItemId, Guid.Empty, true);
            // This lookup works only because SettingsCommand.Create registered the "Preferences"
            // key above; moving this line before that call would break it.
            ribbonControlManager.RibbonCommands["Preferences"].SvgImage = CommonResources.Resources["configure_3"].ToISvgImage();
            // Sets the theme icon at creation, so the menu has an icon before any theme change.
            ThemeChanged(ribbonControlManager, activeTheme);
            return command;
        }

        /// <summary>
        /// Call this again whenever the theme changes; it takes the draw mode from the theme's
        /// features and passes the menu's three icon resource names to UpdateIcon.
        /// </summary>
        public static void ThemeChanged(IPlugInRibbonControlManager ribbonControlManager, IApplicationTheme theme)
        {
            ribbonControlManager.RibbonCommands[CaptionCommandId.SettingsMenu].UpdateIcon(theme.Features.WhiteCaptionIconDrawMode, "berkshire_brass_3_16", "berkshire_brass_3_16_white", "configure_3");
        }
    }
}
