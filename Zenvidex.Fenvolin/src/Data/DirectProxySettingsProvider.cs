/*
 * Proxy settings provider that reads ProxyConfig.txt from the user application data folder on
 * every GetSettings call and never shows a dialog. The constructor is private, so instances come
 * only from Create.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System;
	using System.IO;
	using System.Runtime.CompilerServices;
	using Zenvidex.Fenvolin.Tools;

	internal sealed class DirectProxySettingsProvider : IProxySettingsProvider
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DirectProxySettingsProvider()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProxySettings GetSettings()
		{
			return ProxySettingsLoader.LoadFromFile(GetConfigNameFile());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean OpenDialog(Exception ex)
		{
			// Returns false for any exception passed in, including null, and shows nothing.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IProxySettingsProvider Create()
		{
			return new DirectProxySettingsProvider();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static String GetConfigNameFile()
		{
			// The folder comes from the IApplicationService in ServiceContainer, so that service
			// must be available before GetSettings runs.
			return Path.Combine(ServiceContainer.GetService<IApplicationService>().UserAppDataPath, "ProxyConfig.txt");
		}
	}
}
