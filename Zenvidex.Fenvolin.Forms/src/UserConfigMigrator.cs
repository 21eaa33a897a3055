/*
 * Migrates per-user application configuration when needed, using an injected file system and
 * logger. MigrateIfNeeded finds the user configuration file, passes its path on, and logs any
 * failure instead of throwing.
 */
namespace Zenvidex.Fenvolin.Forms
{
    using System;
    using System.Configuration;
    using Zenvidex.Fenvolin.Tools;

    public sealed partial class UserConfigMigrator
    {
        private readonly IFileSystem _fileSystem;
        private readonly ILogger _logger;

        public UserConfigMigrator(IFileSystem fileSystem, ILogger logger)
        {
            // Both dependencies are required, and null is rejected at construction.
            _fileSystem = fileSystem ?? throw new ArgumentNullException(nameof(fileSystem));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public void MigrateIfNeeded()
        {
            try
            {
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                MigrateScope(config?.FilePath);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed migration does not stop the caller.
                _logger.Error(ex);
            }
        }

        private static Version TryParseVersion(string versionString)
        {
            Version result;
            // Unparsable or null text yields null rather than an exception.
            if (!Version.TryParse(versionString, out result))
            {
                return null;
            }

            return result;
        }
    }
}
