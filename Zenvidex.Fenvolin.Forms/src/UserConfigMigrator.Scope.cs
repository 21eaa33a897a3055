/*
 * The migration itself: when the per-user config file of this version is missing, the file of the
 * same name in the newest earlier version folder beside it is copied in, so settings survive an
 * update. Folder names that are not versions are skipped.
 */
namespace Zenvidex.Fenvolin.Forms
{
    using System;
    using System.IO;

    public sealed partial class UserConfigMigrator
    {
        private void MigrateScope(string configPath)
        {
            if (string.IsNullOrEmpty(configPath) || _fileSystem.FileExists(configPath))
                return;
            string versionDir = Path.GetDirectoryName(configPath);
            string parentDir = Path.GetDirectoryName(versionDir);
            Version current = TryParseVersion(Path.GetFileName(versionDir));
            if (current == null || !_fileSystem.DirectoryExists(parentDir))
                return;

            Version best = null;
            string source = null;
            foreach (string dir in _fileSystem.GetDirectories(parentDir))
            {
                Version version = TryParseVersion(Path.GetFileName(dir));
                string file = Path.Combine(dir, Path.GetFileName(configPath));
                if (version != null && version < current && (best == null || version > best) && _fileSystem.FileExists(file))
                {
                    best = version;
                    source = file;
                }
            }
            if (source == null)
                return;
            _fileSystem.CreateDirectory(versionDir);
            _fileSystem.FileCopy(source, configPath, false);
            _logger.Info("User settings migrated from " + source);
        }
    }
}
