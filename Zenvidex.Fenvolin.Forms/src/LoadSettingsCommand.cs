/*
 * Creates the button that loads saved settings from a user-chosen file, and keeps its enabled
 * state and style current through ActionUpdate. SettingsMenu adds it to the Settings menu, and all
 * file work goes through the IStateFileManager passed in.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;

using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// Подменю "Загрузка настроек" меню "Настройки".
	/// </summary>
	static class LoadSettingsCommand
    {
	    [MethodImpl(MethodImplOptions.NoInlining)]
        public static IPlugInRibbonButtonCommand Create(IPlugInRibbonControlManager ribbonControlManager, IStateFileManager fileStateManager)
        {
	        var loadStateMenu = (IPlugInRibbonButtonCommand)ribbonControlManager.RibbonCommands.AddButtonCommand(CaptionCommandId.LoadState, CommonResources.LoadStateCommand, false);
	        loadStateMenu.PaintStyle = BarCommandPaintStyle.Standard;
	        loadStateMenu.IconGlyph = (System.Drawing.Image)CommonResources.Resources["load_settings"];
	        loadStateMenu.ActionExecute += (sender, args) => OpenStateFile(fileStateManager);
	        loadStateMenu.ActionUpdate += (sender, args) =>
	                                      {
		                                      // Re-evaluated each time ActionUpdate fires; the
		                                      // button is enabled only while the plug-in manager
		                                      // reports active.
		                                      args.Action.Enabled = fileStateManager.PlugInMgr.IsActive;
	                                          // The style follows Count: 0 gives a plain Default
	                                          // button, and any other count, say 3, gives a
	                                          // DropDown.
	                                          loadStateMenu.ButtonStyle = loadStateMenu.Count == 0 ? ButtonCommandStyle.Default : ButtonCommandStyle.DropDown;
	                                      };

	        return loadStateMenu;
		}

	    [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OpenStateFile(IStateFileManager fileStateManager)
	    {
		    using (var fileDialog = new OpenFileDialog())
		    {
			    fileDialog.DefaultExt = "stf";
			    fileDialog.Filter = CommonResources.SettingsFile;
			    if (fileDialog.ShowDialog() == DialogResult.OK)
			    {
				    var fileName = fileDialog.FileName;
				    // A file enters the recent list only when LoadState reports success.
				    // Cancelling the dialog or a false result leaves the list unchanged.
				    if (fileStateManager.LoadState(fileName))
				    {
					    fileStateManager.AddRecentStateFile(fileName);
				    }
			    }
		    }
	    }
	}
}
