/*
 * Named keys, ids and captions the shell reads through small constant classes that were missing.
 * Translation keys carry their own name as text (LanguageSupport resolves them); ids the code only
 * compares or looks up are fixed values chosen here; keys shared with a settings group are taken
 * from the place that registers them, so both sides read the same name.
 */
using System;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	internal static class Names
	{
		// Plug-in files are named Zenvidex.Fenvolin.<Name>.plug-in.
		public const string StandardPlugInPrefix = "Zenvidex.Fenvolin.";
		public const string rbnViewDetailsTab = nameof(rbnViewDetailsTab);
		public const string pgEditCommandsId = nameof(pgEditCommandsId);
		public const string pgActionsCommandsId = nameof(pgActionsCommandsId);
		public const string mnActionsItemId = "{6F0E7B52-0C1D-4C7B-9E51-3A2B9D4C8E10}";
		// The proxy settings group (ProxySettings.BeforeInitialize) registers its mode and
		// authentication properties under these keys; the mode holds a ProxyMode member name.
		public static string rbProxyMode => EncodedStrings.Get(15252);
		public static string cbIsAuthenticate => EncodedStrings.Get(15274);
		public const string rbProxyModeManual = nameof(ProxyMode.Manual);
		public const string rbProxyModeSystem = nameof(ProxyMode.Automatic);
	}

	internal static class PlugInConstants
	{
		public static readonly Guid FavoritesRibbonPageId = new Guid("{2D8B5F4A-7E61-4C0F-A1B3-5C9E7D2F4A60}");
		public static readonly Guid WorkspaceButtonsRibbonPageId = new Guid("{8A3C1E7D-4B2F-4E95-B6D0-1F7A9C3E5B28}");
	}

	internal static class Caption
	{
		public static Translate CompanyProduct => (Translate)nameof(CompanyProduct);
		public static Translate Error => (Translate)nameof(Error);
		public static Translate Start => (Translate)nameof(Start);
		public static Translate Root => (Translate)nameof(Root);
		public static Translate Favorites => (Translate)nameof(Favorites);
		public static Translate Db_ConnectionLost => (Translate)nameof(Db_ConnectionLost);
		public static Translate Db_StartTran => (Translate)nameof(Db_StartTran);
		public static Translate Db_CommitTran => (Translate)nameof(Db_CommitTran);
		public static Translate Db_RollbackTran => (Translate)nameof(Db_RollbackTran);
		public static Translate Db_UserLoggedOut => (Translate)nameof(Db_UserLoggedOut);
		public static Translate Menu_MakeTopWindow => (Translate)nameof(Menu_MakeTopWindow);
		public static Translate Message_Error_FileNotExists => (Translate)nameof(Message_Error_FileNotExists);
		public static Translate StateLoadProgress => (Translate)nameof(StateLoadProgress);
		public static Translate ConfirmServerExit => (Translate)nameof(ConfirmServerExit);
		public static Translate InterfaceProcessServer => (Translate)nameof(InterfaceProcessServer);
		public static Translate ConfirmDatabaseShortExit1 => (Translate)nameof(ConfirmDatabaseShortExit1);
		public static Translate ConfirmDatabaseShortExit2 => (Translate)nameof(ConfirmDatabaseShortExit2);
		public static Translate InterfaceServerExit => (Translate)nameof(InterfaceServerExit);
	}

	internal static class Captions
	{
		public static Translate PartBefore => (Translate)nameof(PartBefore);
		public static Translate ConfirmExitNoSettings => (Translate)nameof(ConfirmExitNoSettings);
		public static Translate InterfaceServerAppExit => (Translate)nameof(InterfaceServerAppExit);
		public static Translate ProcessServerAppExit => (Translate)nameof(ProcessServerAppExit);
	}

	internal static class ResourceStrings
	{
		public const string CommandIdExit = "{B1E5A7C3-2D4F-4A86-9C0B-7E3F1D5A9B42}";
		public const string LocalDb = nameof(LocalDb);
		public const string StatusSectionServerName = nameof(StatusSectionServerName);
		public const string StatusSectionDatabaseSize = nameof(StatusSectionDatabaseSize);
		public const string StatusSectionMemorySize = nameof(StatusSectionMemorySize);
		public const string StatusSectionQueryPlanStatistics = nameof(StatusSectionQueryPlanStatistics);
	}

	internal static class TranslateTokenNames
	{
		public const string tokenMessageForm1 = nameof(tokenMessageForm1);
		public const string tokenMessageForm2 = nameof(tokenMessageForm2);
		public const string tokenMessageForm3 = nameof(tokenMessageForm3);
	}

	internal static class MainTitle
	{
		public const string ExecExcelReportEmployeeReportIdParameterError = nameof(ExecExcelReportEmployeeReportIdParameterError);
		public const string ExecExcelReportFileNameCheckError = nameof(ExecExcelReportFileNameCheckError);
		public const string ExecExcelReportRerportDataSourceErrorSQL = nameof(ExecExcelReportRerportDataSourceErrorSQL);
	}

	internal enum MsgCode
	{
		ToolIndexInvalid,
		ToolMenuExist,
		ToolNotExist
	}

	internal static class DBLoc
	{
		public const int LogIn_WindowsAuthenticationDescription = 1;
		public const int LogIn_SqlServerAuthenticationDescription = 2;
	}

	internal static class DevMessages
	{
		public const string TitleDisconnectStatus = nameof(TitleDisconnectStatus);
	}

	internal static class Consts
	{
		public const string DefaultThemeName = nameof(DefaultThemeName);
		public const string EmptyMasterFieldName = nameof(EmptyMasterFieldName);
		public const string EmptyMasterFieldNameParam = "masterFieldName";
		public const string EmptyDetailFieldName = nameof(EmptyDetailFieldName);
		public const string EmptyDetailFieldNameParam = "detailFieldName";
	}

	internal static class ConstantString
	{
		internal static class EditorConstant
		{
			public const string ValidatePlugInCommands = nameof(ValidatePlugInCommands);
		}
	}

	internal static class Naming
	{
		public const string Caption_EditCommands = nameof(Caption_EditCommands);
	}
    // Shared names of the shell: the program files' folder under the exe's own folder (none: the exe's folder).
    public static class FormsUtils
    {
        public static class Strings
        {
            public const string ProgramExecutableSubDirName = "";
        }
    }
}

namespace Zenvidex.Fenvolin.Exceptions
{
	/// <summary>Texts of the exceptions the plug-in bar commands throw, each the text of its key.</summary>
	internal static class Message
	{
		public const string ClearAddFailed = "ClearAddFailed";
	}
}

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>Argument checks of the bar command classes: a null argument throws ArgumentNullException naming it.</summary>
	internal static class ErrControl
	{
		public static void NotNull(string name, object sender, object value)
		{
			if (value == null)
				throw new ArgumentNullException(name);
		}
	}
}

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>Name of the Forms assembly's own string table, registered with the language support at start.</summary>
	internal static class Client
	{
		public const string DEVMESSAGES = "Zenvidex.Fenvolin.Forms.Lang.FormsStrings";
	}

	/// <summary>
	/// Turns the Windows compatibility layer that runs this program DPI-unaware on or off for the current user:
	/// the AppCompatFlags\Layers value named by the program's path.
	/// </summary>
	internal static class DpiScaleFactorWorkaround
	{
		private const string LayersKey = @"Software\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers";

		public static void SetDpiUnawareEnabled(bool enabled)
		{
			using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(LayersKey))
			{
				string exe = System.Windows.Forms.Application.ExecutablePath;
				if (enabled)
					key.SetValue(exe, "~ DPIUNAWARE");
				else
					key.DeleteValue(exe, false);
			}
		}
	}
}

namespace Zenvidex.Fenvolin.Forms.Extensible.Proxy
{
	/// <summary>
	/// The address the proxy dialog tests the connection with: the WebAddress setting of the program's
	/// .config file, this machine when it is unset.
	/// </summary>
	internal static class Environment
	{
		public static string WebAddress => System.Configuration.ConfigurationManager.AppSettings["WebAddress"] ?? "http://localhost/";
	}
}
