/*
 * SQL text, procedure names, messages and setting names the Application class reads. SQL is
 * plain T-SQL and takes values as parameters; procedure names are passed to ProcExec.
 */
namespace Zenvidex.Fenvolin.Data
{
	internal static partial class Resources
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		internal class Data
		{
			private static global::System.Resources.ResourceManager resourceMan;

			private static global::System.Globalization.CultureInfo resourceCulture;

			internal static global::System.Resources.ResourceManager ResourceManager
			{
				get
				{
					if (object.ReferenceEquals(resourceMan, null))
						resourceMan = new global::System.Resources.ResourceManager("Zenvidex.Fenvolin.Data.Resources.Data", typeof(Data).Assembly);
					return resourceMan;
				}
			}

			internal static global::System.Globalization.CultureInfo Culture
			{
				get { return resourceCulture; }
				set { resourceCulture = value; }
			}

			internal static string setQuotedIdentifierON => ResourceManager.GetString("setQuotedIdentifierON", resourceCulture);

			internal static string Application_CreateUserFunctions => ResourceManager.GetString("Application_CreateUserFunctions", resourceCulture);

			internal static string Application_UpdateUserFunctions => ResourceManager.GetString("Application_UpdateUserFunctions", resourceCulture);

			internal static string Application_CheckDbStructure => ResourceManager.GetString("Application_CheckDbStructure", resourceCulture);

			internal static string Application_RegisterSession => ResourceManager.GetString("Application_RegisterSession", resourceCulture);

			internal static string Application_CommandSessionFinish => ResourceManager.GetString("Application_CommandSessionFinish", resourceCulture);

			internal static string Application_SelectProgramFiles => ResourceManager.GetString("Application_SelectProgramFiles", resourceCulture);

			internal static string Application_SelectProgramFilesNoMD5 => ResourceManager.GetString("Application_SelectProgramFilesNoMD5", resourceCulture);

			internal static string Application_CheckMD5Field => ResourceManager.GetString("Application_CheckMD5Field", resourceCulture);

			internal static string Application_CheckFails_FileLength => ResourceManager.GetString("Application_CheckFails_FileLength", resourceCulture);

			internal static string Application_CheckFails_MD5_SUM => ResourceManager.GetString("Application_CheckFails_MD5_SUM", resourceCulture);

			internal static string Application_FileNotFound => ResourceManager.GetString("Application_FileNotFound", resourceCulture);

			internal static string Application_SettingsCulture => ResourceManager.GetString("Application_SettingsCulture", resourceCulture);

			internal static string Application_SettingsTempPath => ResourceManager.GetString("Application_SettingsTempPath", resourceCulture);

			internal static string Application_SettingsFilePath => ResourceManager.GetString("Application_SettingsFilePath", resourceCulture);

			internal static string Application_SettingsProperty4 => ResourceManager.GetString("Application_SettingsProperty4", resourceCulture);

			internal static string Application_SettingsProperty5 => ResourceManager.GetString("Application_SettingsProperty5", resourceCulture);

			internal static string Application_SettingsProperty6 => ResourceManager.GetString("Application_SettingsProperty6", resourceCulture);

			internal static string Application_SettingsProperty7 => ResourceManager.GetString("Application_SettingsProperty7", resourceCulture);

			internal static string Application_TableSizes => ResourceManager.GetString("Application_TableSizes", resourceCulture);

			internal static string Application_CommandSelectUserId => ResourceManager.GetString("Application_CommandSelectUserId", resourceCulture);

			internal static string Application_CommandSelectIsUserAdministrator => ResourceManager.GetString("Application_CommandSelectIsUserAdministrator", resourceCulture);

			internal static string Application_CommandSelectIsUserSystemAdministrator => ResourceManager.GetString("Application_CommandSelectIsUserSystemAdministrator", resourceCulture);

			internal static string Application_CommandSelectIsUserSecurityAdministrator => ResourceManager.GetString("Application_CommandSelectIsUserSecurityAdministrator", resourceCulture);

			internal static string Application_SelectLoggingLevel => ResourceManager.GetString("Application_SelectLoggingLevel", resourceCulture);

			internal static string Application_SpSetLoggingLevel => ResourceManager.GetString("Application_SpSetLoggingLevel", resourceCulture);

			internal static string Application_InvalidLoggingLevel => ResourceManager.GetString("Application_InvalidLoggingLevel", resourceCulture);

			internal static string CustomLoggingLevelSession_SelectLoggingLevel => ResourceManager.GetString("CustomLoggingLevelSession_SelectLoggingLevel", resourceCulture);

			internal static string CustomLoggingLevelSession_SpSetLoggingLevel => ResourceManager.GetString("CustomLoggingLevelSession_SpSetLoggingLevel", resourceCulture);

			internal static string Application_SelectReferenceTableExists => ResourceManager.GetString("Application_SelectReferenceTableExists", resourceCulture);

			internal static string Application_ExpectedTable => ResourceManager.GetString("Application_ExpectedTable", resourceCulture);

			internal static string Application_CheckVogbitDatabase_Error => ResourceManager.GetString("Application_CheckVogbitDatabase_Error", resourceCulture);

			internal static string Application_CheckFolderAccessApp => ResourceManager.GetString("Application_CheckFolderAccessApp", resourceCulture);

			internal static string Application_CheckFolderAccessApp_Error => ResourceManager.GetString("Application_CheckFolderAccessApp_Error", resourceCulture);

			internal static string Application_CheckFolderAccessApp_Error_ExitCode => ResourceManager.GetString("Application_CheckFolderAccessApp_Error_ExitCode", resourceCulture);

			internal static string Application_nameEXE => ResourceManager.GetString("Application_nameEXE", resourceCulture);

			internal static string Application_nameApplicationApp => ResourceManager.GetString("Application_nameApplicationApp", resourceCulture);

			internal static string Application_UpdaterCommandLineArgs => ResourceManager.GetString("Application_UpdaterCommandLineArgs", resourceCulture);
		}
	}
}
