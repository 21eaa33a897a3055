/*
 * Adds the "Preferences" ribbon button, which opens the options dialog. When clicked, it makes
 * sure the plug-ins are connected, collects the settings collection of every connected plug-in
 * adapter, and shows an OptionDialog built from the application and those collections. The literal
 * id "Preferences" is also the key that SettingsMenu uses to find this command afterwards.
 */
using Zenvidex.Fenvolin.Base;
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
   
    
    internal static class SettingsCommand
    {
        
        public static IPlugInRibbonButtonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IStateFileManager stateFileManager, IApplicationLifecycle applicationLifecycle)
        {
            IPlugInRibbonButtonCommand settingsCommand;
            // Unlike the other commands, this one is registered under a string key rather than a
            // CaptionCommandId, and SettingsMenu looks it up by that same string.
            settingsCommand = (IPlugInRibbonButtonCommand)ribbonControlManager.RibbonCommands.AddButtonCommand("Preferences", "Set the options", false);
#pragma warning disable CS0618 // Type or member is obsolete
            settingsCommand.IconGlyph = (System.Drawing.Image)CommonResources.Resources["configure_4_16x16"];
            settingsCommand.LargeIconGlyph = (System.Drawing.Image)CommonResources.Resources["configure_4_32x32"];
#pragma warning restore CS0618 // Type or member is obsolete
            settingsCommand.ToolTip = "Set the options";
            settingsCommand.ActionExecute += (sender, args) => {
                var settingsCollecions = new Collection<IPlugInSettingsCollection>();
                // Plug-ins are connected only when the client plug-in is not, so that the adapters
                // scanned below are connected and can report their settings.
                if (!stateFileManager.PlugInMgr.ClientPlugIn.Connected)
                {
                    stateFileManager.PlugInMgr.ConnectPlugIns(true);
                }
                // The loop skips adapters that are disconnected or have no settings; when no
                // adapter qualifies, the dialog gets an empty collection.
                for (int i = 0; i < stateFileManager.PlugInMgr.Count; i++)
                {
                    PlugInAdapter pluginAdapter = stateFileManager.PlugInMgr[i];
                    if (pluginAdapter.Connected)
                    {
                        IPlugInSettingsCollection settings = pluginAdapter.PlugInSettingsCollection;
                        if (settings != null)
                        {
                            settingsCollecions.Add(settings);
                        }
                    }
                }
                // The dialog is shown modally and is disposed when the block ends, whatever result
                // it returns.
                using (var optionDialog = new OptionDialog(applicationLifecycle.Application, settingsCollecions))
                {
                    if (optionDialog.ShowDialog() != DialogResult.OK)
                    {
                        applicationLifecycle.ApplySettings();
                    }
                }
            };
            return settingsCommand;
        }
    }
}
