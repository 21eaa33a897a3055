using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.4.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance;

		public static Settings Default
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return defaultInstance;
			}
		}

		[SettingsManageability(SettingsManageability.Roaming)]
		[DefaultSettingValue("")]
		[UserScopedSetting]
		[DebuggerNonUserCode]
		public string Temp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (string)this["Temp"];
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this["Temp"] = value;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		[DebuggerNonUserCode]
		public bool FirstRun
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (bool)this["FirstRun"];
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this["FirstRun"] = value;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		[DebuggerNonUserCode]
		[SettingsManageability(SettingsManageability.Roaming)]
		public string UserName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (string)this["UserName"];
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this["UserName"] = value;
			}
		}

		[SettingsManageability(SettingsManageability.Roaming)]
		[DefaultSettingValue("(local)\\sqlexpress")]
		[DebuggerNonUserCode]
		[UserScopedSetting]
		public string ServerName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (string)this["ServerName"];
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this["ServerName"] = value;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("VOGBIT")]
		[SettingsManageability(SettingsManageability.Roaming)]
		[DebuggerNonUserCode]
		public string DatabaseName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (string)this["DatabaseName"];
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this["DatabaseName"] = value;
			}
		}

		[DefaultSettingValue("True")]
		[UserScopedSetting]
		[SettingsManageability(SettingsManageability.Roaming)]
		[DebuggerNonUserCode]
		public bool IntegratedSecurity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (bool)this["IntegratedSecurity"];
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this["IntegratedSecurity"] = value;
			}
		}

		[SettingsManageability(SettingsManageability.Roaming)]
		[DefaultSettingValue("")]
		[UserScopedSetting]
		[DebuggerNonUserCode]
		public string FilePath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (string)this["FilePath"];
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this["FilePath"] = value;
			}
		}

		[DefaultSettingValue("ru")]
		[UserScopedSetting]
		[SettingsManageability(SettingsManageability.Roaming)]
		[DebuggerNonUserCode]
		public string Culture
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (string)this["Culture"];
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this["Culture"] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		public System.Collections.Specialized.StringCollection RecentStateFiles
		{
			get { return (System.Collections.Specialized.StringCollection)this["RecentStateFiles"]; }
			set { this["RecentStateFiles"] = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Settings()
		{
			SettingsBase settingsBase = SettingsBase.Synchronized(new Settings());
			defaultInstance = (Settings)settingsBase;
		}
	}
}
