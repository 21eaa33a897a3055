/*
 * Settings of the core assembly that name where the settings backups are kept: the company folder
 * under the user's application data, and the per-user registry key.
 */
using System.Configuration;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Properties
{
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default => defaultInstance;

		[ApplicationScopedSetting]
		[DefaultSettingValue(CommonProductInfo.Company)]
		public string CompanyName => (string)this["CompanyName"];
	}

	internal sealed class RegistrySettings : ApplicationSettingsBase
	{
		private static readonly RegistrySettings defaultInstance = (RegistrySettings)Synchronized(new RegistrySettings());

		public static RegistrySettings Default => defaultInstance;

		[ApplicationScopedSetting]
		[DefaultSettingValue("Software\\" + CommonProductInfo.Company + "\\" + CommonProductInfo.Name)]
		public string AppRegisterPath => (string)this["AppRegisterPath"];
	}
}
