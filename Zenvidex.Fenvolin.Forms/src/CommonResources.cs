/*
 * Exposes one shared IPlugInResources built from the Forms assembly's Properties.Resources, with the
 * captions, setting names and image keys the shell reads by name.
 */
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	///		提供了用于国际化的资源策略。
	/// </summary>
	public static class CommonResources
	{
		/// <summary>
		/// Holds the one shared instance. It stays null until Resources is first read, and after
		/// that the getter returns this same object.
		/// </summary>
		private static PlugInResources _resources = null;

		#region IPlugInResources 成员

		/// <summary>
		///		获取国际化支持策略。
		/// </summary>
		public static IPlugInResources Resources
		{
			// The PlugInResources is built over the Properties.Resources type, so lookups through
			// it resolve against that generated resource class.
			get
			{
				// The instance is created on first access and reused afterwards.
				if (_resources == null)
					_resources = new PlugInResources(typeof(Properties.Resources));
				return _resources;
			}
		}

		#endregion

		#region Captions and setting names (each its own key)

		/// <summary>
		/// Each of these properties returns its own name through nameof, so the key always matches
		/// the property name. For example, AboutCommand returns "AboutCommand", and renaming a
		/// property also changes the key that is looked up.
		/// </summary>
		public static string AboutCommand => nameof(AboutCommand);
		public static string Actived => nameof(Actived);
		public static string Actived_Description => nameof(Actived_Description);
		public static string CloseAllTabs => nameof(CloseAllTabs);
		public static string CloseAllTabsButThis => nameof(CloseAllTabsButThis);
		public static string CloseTab => nameof(CloseTab);
		public static string ConnectionSetting => nameof(ConnectionSetting);
		public static string DuplicateWindow => nameof(DuplicateWindow);
		public static string ForumCommand => nameof(ForumCommand);
		public static string IsSystem => nameof(IsSystem);
		public static string IsSystem_Description => nameof(IsSystem_Description);
		public static string LoadStateCommand => nameof(LoadStateCommand);
		public static string Login => nameof(Login);
		public static string MakeFloat => nameof(MakeFloat);
		public static string MakeTop => nameof(MakeTop);
		public static string MaxCommand => nameof(MaxCommand);
		public static string Password => nameof(Password);
		public static string PersonalLogonTime => nameof(PersonalLogonTime);
		public static string RutubeCommand => nameof(RutubeCommand);
		public static string SaveOnDisconnect => nameof(SaveOnDisconnect);
		public static string SaveOnDisconnect_Description => nameof(SaveOnDisconnect_Description);
		public static string SettingsCommand => nameof(SettingsCommand);
		public static string SettingsMenuTooltip => nameof(SettingsMenuTooltip);
		public static string TelegramCommand => nameof(TelegramCommand);
		public static string UseLocalDBSettings => nameof(UseLocalDBSettings);
		public static string WindowMenu => nameof(WindowMenu);
		public static string YoutubeCommand => nameof(YoutubeCommand);
		/// <summary>
		/// Unlike the properties above, this returns file-dialog filter text rather than its own
		/// name. The pipe-separated text holds two description and pattern pairs: settings files
		/// matching *.stf or *.xml, and all files.
		/// </summary>
		public static string SettingsFile => "Settings files (*.stf;*.xml)|*.stf;*.xml|All files (*.*)|*.*";

		#endregion

		#region Image keys in Properties.Resources

		/// <summary>
		/// These are compile-time constants whose values differ from their names. For example, App
		/// is "AppWindow" and Top is "TopWindow", so renaming a constant leaves its key unchanged.
		/// </summary>
		public const string App = "AppWindow";
		public const string Empty = "Empty";
		public const string Top = "TopWindow";
		public const string ExitCommandImage16 = "Exit";
		public const string ExitCommandImage32 = "Exit32";
		/// <summary>
		/// This is an int rather than a key string, unlike every other constant in this region.
		/// </summary>
		public const int IconSize16 = 16;

		#endregion
	}
}
