/*
 * Reads proxy settings from the main form's stored settings, or from the configuration file when
 * that group or its "ProxySettings" entry is absent, and writes edited settings back to whichever
 * of the two it read from. OpenDialog joins the two: it loads the current settings, shows them to
 * the user with the error, and saves only when the dialog returns new ones.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	internal sealed class FormsAppProxySettingsProvider : IProxySettingsProvider
  {
		private readonly MainForm _mainForm;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public FormsAppProxySettingsProvider(MainForm mainForm)
    {
			_mainForm = mainForm;
		}

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Data.ProxySettings GetSettings()
		{
			IPlugInSettings proxySettings = this._mainForm.GetProxySettings();
			// Saving makes the same check, so settings read from the file are always written back
			// to the file.
			if (proxySettings == null || proxySettings["ProxySettings"] == null)
				return ProxySettingsLoader.LoadFromFile(PlugInSettingsSaveRestore.GetConfigNameFile());
			Uri result;
			// An address that is not a valid absolute URI becomes null instead of failing the
			// whole read.
			if (!Uri.TryCreate(proxySettings["ProxyAddress"].AsString, UriKind.Absolute, out result))
				result = (Uri) null;
			return Data.ProxySettings.Create(((ProxyModeProperty) proxySettings["ProxySettings"]).GetProxyMode(), result, proxySettings["UseAuthentication"].AsBoolean, proxySettings["Login"].AsString, ((ProxyPasswordProperty) proxySettings["Password"]).AsDecryptedString);
		}

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void SaveSettings(Data.ProxySettings proxySettings)
		{
			IPlugInSettings mProxySettings = this._mainForm.GetProxySettings();
			if (mProxySettings == null || mProxySettings["ProxySettings"] == null)
			{
				ProxySettingsLoader.SaveToFile(proxySettings, PlugInSettingsSaveRestore.GetConfigNameFile());
			}
			else
			{
				try
				{
					// IsLoading stays true through every write and the save, and the finally
					// resets it even when one of them throws.
					PlugInSettingsSaveRestore.IsLoading = true;
					mProxySettings["ProxySettings"].Value = proxySettings.Mode.ToString();
					mProxySettings["ProxyAddress"].Value = proxySettings.ProxyAddress != null ? proxySettings.ProxyAddress.ToString() : string.Empty;
					mProxySettings["UseAuthentication"].AsBoolean = proxySettings.UseAuthentication;
					// The stored login is the combined domain-and-login form built by
					// ProxyPrincipal, not the bare login.
					mProxySettings["Login"].AsString = ProxyPrincipal.Create(proxySettings.Domain, proxySettings.Login).FullLogin;
					((ProxyPasswordProperty) mProxySettings["Password"]).AsDecryptedString = proxySettings.Password;
					this._mainForm.ExtApp.SaveSettings();
				}
				finally
				{
					PlugInSettingsSaveRestore.IsLoading = false;
				}
			}
		}

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool OpenDialog(Exception ex)
		{
			Application.InitializeWinFormsUI();
			string defaultUserAgent = this._mainForm.GetCommonSettings()["DefaultUserAgent"].AsString;
			Data.ProxySettings newProxySettings;
			// When the dialog returns false, nothing is saved and the method returns false.
			if (!Zenvidex.Fenvolin.Forms.Extensible.Proxy.ProxySettingsDlg.OpenDialog(this.GetSettings(), defaultUserAgent, ex, out newProxySettings))
				return false;
			this.SaveSettings(newProxySettings);
			return true;
		}
	}
}
