/*
 * Holds an editable copy of proxy settings whose values may be read and written from several
 * threads, each property taking the same private lock around its one field. The constructor
 * flattens a ProxySettings into strings, and GetProxySettings builds a new ProxySettings from the
 * current values.
 */
using System;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms.Extensible.Proxy
{
	using ProxySettings = Zenvidex.Fenvolin.Data.ProxySettings;
	public sealed class ProxySettingsWrapper
	{
		private readonly object _lockObject;
		private string _password;
		private string _login;
		private ProxyMode _mode;
		private string _proxyAddress;
		private bool _useAuthentication;

		public ProxyMode Mode
		{
			get
			{
				lock (_lockObject)
					return _mode;
			}
			set
			{
				lock (_lockObject)
					_mode = value;
			}
		}

		public string ProxyAddress
		{
			get
			{
				lock (_lockObject)
					return _proxyAddress;
			}
			set
			{
				lock (_lockObject)
					_proxyAddress = value;
			}
		}

		public bool UseAuthentication
		{
			get
			{
				lock (_lockObject)
					return _useAuthentication;
			}
			set
			{
				lock (_lockObject)
					_useAuthentication = value;
			}
		}

		public string Login
		{
			get
			{
				lock (_lockObject)
					return _login;
			}
			set
			{
				lock (_lockObject)
					_login = value;
			}
		}

		public string Password
		{
			get
			{
				lock (_lockObject)
					return _password;
			}
			set
			{
				lock (_lockObject)
					_password = value;
			}
		}

		public ProxySettingsWrapper(ProxySettings proxySettings)
		{
			_lockObject = new();

			_mode = proxySettings.Mode;
			_proxyAddress = proxySettings.ProxyAddress?.ToString();
			_useAuthentication = proxySettings.UseAuthentication;
			// Domain and login are merged into one full login here, and GetProxySettings passes
			// that combined value back as the login.
			_login = ProxyPrincipal.Create(proxySettings.Domain, proxySettings.Login).FullLogin;
			_password = proxySettings.Password;
		}

		public ProxySettings GetProxySettings()
		{
			// A blank or whitespace address becomes a null Uri; any other text is parsed by new
			// Uri, which throws UriFormatException if it is not a valid absolute URI.
			lock (_lockObject)
				return ProxySettings.Create(_mode,
					!string.IsNullOrWhiteSpace(_proxyAddress) ? new Uri(_proxyAddress) : null,
					_useAuthentication, _login, _password);
		}
	}
}
