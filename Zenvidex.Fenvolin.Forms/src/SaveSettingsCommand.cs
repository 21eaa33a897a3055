/*
 * Adds a "Save State" ribbon button that asks for an XML file name, has the state file manager
 * write its settings into a new SettingsRepo, saves that repo to the chosen file and adds the file
 * to the recent list. While the command is being created, each file already in the recent list
 * also gets a menu item.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Base.Settings;
using Zenvidex.Fenvolin.Data;
using System;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
   
    
    internal static class SaveSettingsCommand
    {
        
        public static IPlugInRibbonButtonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IStateFileManager stateFileManager)
        {
            // The cast expects AddButtonCommand to return a button command; any other type throws
            // InvalidCastException here, while the command is being created.
            var saveSettingsCommand = (IPlugInRibbonButtonCommand)ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.SaveState, "Save State", false);
#pragma warning disable CS0618 // Type or member is obsolete
            saveSettingsCommand.IconGlyph = (System.Drawing.Image)CommonResources.Resources["document_save_4_16x16"];
#pragma warning restore CS0618 // Type or member is obsolete
            saveSettingsCommand.ActionExecute += (sender, args) => {
                using (var dialog = new SaveFileDialog())
                {
                    dialog.DefaultExt = "xml";
                    dialog.Filter = (string)(Translate)"XmlOrAllFileFilter";
                    // If the dialog is cancelled, nothing is written and the recent list stays the
                    // same.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        string fileName = dialog.FileName;
                        // The order matters: the empty repo is filled first, then written, and the
                        // file is added to the recent list only after Save returns without
                        // throwing.
                        SettingsRepo settingsRepo = new SettingsRepo();
                        stateFileManager.SaveSettings(settingsRepo);
                        settingsRepo.Save(fileName);
                        stateFileManager.AddRecentStateFile(fileName);
                    }
                }
            };
            saveSettingsCommand.ActionUpdate += (sender, args) => {
                // The button is enabled only while the plug-in manager is active; this is checked
                // again on every update pass.
                args.Action.Enabled = stateFileManager.PlugInMgr.IsActive;
            };
            foreach (string recentStateFile in stateFileManager.RecentStateFiles)
            {
                stateFileManager.AddRecentStateFileMenuItem(recentStateFile);
            }
            return saveSettingsCommand;
        }
    }
}
