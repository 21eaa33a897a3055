/*
 * Reads proxy settings from the client configuration file before the main form exists, and lets
 * the user edit them in a dialog whose result is saved back to that file.
 */
using System;
using DevExpress.XtraEditors.Controls;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Extensible.Proxy;

namespace Zenvidex.Fenvolin.Forms
{
	public class InitialFormsAppProxySettingsProvider : IProxySettingsProvider
	{
		public Data.ProxySettings GetSettings()
		{
			return ProxySettingsLoader.LoadFromFile(PlugInSettingsSaveRestore.GetConfigNameFile());
		}

		public bool OpenDialog(Exception ex)
		{
			// The dialog can appear before the main window exists, so WinForms setup runs first;
			// returns true only after confirmed settings are saved.
			Application.InitializeWinFormsUI();
			var currentSettings = GetSettings();
			var appTheme = FormsAppSettingsLoader.LoadFromFile(
				PlugInSettingsSaveRestore.GetConfigNameFile()).ApplicationTheme;
			if (ProxySettingsDlg.OpenDialog(currentSettings, appTheme, ex, out var newSettings))
			{
				ProxySettingsLoader.SaveToFile(newSettings, PlugInSettingsSaveRestore.GetConfigNameFile());
				return true;
			}

			return false;
		}
	}
}
