/*
 * Holds the database connection details and the create or upgrade settings. Most members can be
 * set, but DatabaseAction, AllowChangeLanguage, DefaultDatabaseCollation and ParametersCollation
 * are read-only here.
 */
namespace Zenvidex.Fenvolin.Installer
{
	public interface IConnectInfoContext
	{
		string ServerName { get; set; }

		string DatabaseName { get; set; }

		bool IntegratedSecurity { get; set; }

		string LoginName { get; set; }

		string Password { get; set; }

		DatabaseAction DatabaseAction { get; }

		bool AllowChangeLanguage { get; }

		string DatabaseVersion { get; set; }

		Language DatabaseLanguage { get; set; }

		string DefaultDatabaseCollation { get; }

		bool SetCustomCollation { get; set; }

		string DatabaseCollation { get; set; }

		string ParametersCollation { get; }

		bool SkipCheckingConnectInfo { get; set; }

		string SqlServerVersion { get; set; }
	}
}
