/*
 * Supplies proxy settings, and opens a settings dialog for a given exception.
 */
namespace Zenvidex.Fenvolin.Data {
	using System;
	using Tools;

	public interface IProxySettingsProvider {
		ProxySettings	GetSettings ();
		bool			OpenDialog (Exception ex);
	}
}
