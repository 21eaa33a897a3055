/*
 * Loads an XML settings file by trying sources in order: the file itself, its backup copy, the
 * same file name in the newest older version folder beside the current one, and finally
 * caller-supplied default content. Each failed attempt is logged and the next source tried.
 * Fallback copies overwrite the target path before parsing, so the restored file stays in place.
 * Saving first copies the existing file to the backup path, and paths must end in a folder whose
 * name parses as a Version5.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms;

internal sealed class SettingsFileLoader
{
    private readonly ILogger _logger;

    private readonly IFileSystem _fileSystem;

    private readonly SettingsSerializer _serializer;

    public SettingsFileLoader(ILogger logger, IFileSystem fileSystem, SettingsSerializer serializer)
    {
        _logger = logger ?? throw new ArgumentNullException(Words.W26732);
        _fileSystem = fileSystem ?? throw new ArgumentNullException(Words.W26748);
        _serializer = serializer ?? throw new ArgumentNullException(Words.W26772);
    }

    /// <summary>
    /// getDefaultContent is called only when every earlier source is missing or fails, and parse
    /// errors in its content are not caught here.
    /// </summary>
    public XmlDocument LoadSettings(string filePath, Func<string> getDefaultContent)
    {
        if (string.IsNullOrEmpty(filePath)) throw new ArgumentException(Words.W26796, Words.W26866);

        if (_fileSystem.FileExists(filePath))
            try
            {
                return _serializer.DeserializeFromFile(filePath);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

        var backupFilePath = GetBackupFilePath(filePath);
        if (_fileSystem.FileExists(backupFilePath))
            try
            {
                // The backup overwrites the main file before it is parsed, so a malformed backup
                // has already replaced the original by the time its error is logged.
                _fileSystem.FileCopy(backupFilePath, filePath, true);
                return _serializer.DeserializeFromFile(filePath);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

        // This throws when the parent folder is not a Version5 name, and nothing here catches it,
        // so such a path fails instead of reaching the defaults.
        var pathInfo = ParseFilePathAndRoot(filePath);
        // Older versions are tried newest first, and the first one holding the same file name
        // wins. For example, with older folders A < B where only A has the file, A is copied.
        var previousVersion = GetPreviousVersions(pathInfo.RootDir, pathInfo.Version)
            .OrderByDescending(v => v).FirstOrDefault(v =>
                _fileSystem.FileExists(Path.Combine(pathInfo.RootDir, v.ToString(), pathInfo.FileName)));
        if (previousVersion != null)
        {
            var sourceFilePath = Path.Combine(pathInfo.RootDir, previousVersion.ToString(), pathInfo.FileName);
            try
            {
                _fileSystem.FileCopy(sourceFilePath, filePath, true);
                return _serializer.DeserializeFromFile(filePath);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        return _serializer.DeserializeFromContent(getDefaultContent());
    }

    public void SaveSettings(XmlDocument settings, string filePath)
    {
        if (settings == null) throw new ArgumentNullException(Words.W26886);

        if (string.IsNullOrEmpty(filePath)) throw new ArgumentException(Words.W26796, Words.W26866);

        // The directory is created first so that the first save into a new version folder
        // succeeds.
        var directoryName = Path.GetDirectoryName(filePath);
        _fileSystem.CreateDirectory(directoryName);
        // The backup always holds the previous saved contents, which is what LoadSettings falls
        // back to if the new file cannot be read.
        if (_fileSystem.FileExists(filePath)) _fileSystem.FileCopy(filePath, GetBackupFilePath(filePath), true);
        _serializer.SerializeToFile(settings, filePath);
    }

    private string GetBackupFilePath(string filePath)
    {
        return filePath + Words.W26906;
    }

    private static PathInfo ParseFilePathAndRoot(string filePath)
    {
        if (string.IsNullOrEmpty(filePath)) throw new ArgumentException(Words.W26796, Words.W26866);

        var fileName = Path.GetFileName(filePath);
        var directoryName = Path.GetDirectoryName(filePath);
        if (string.IsNullOrEmpty(directoryName))
            throw new ArgumentException(Words.W26918, Words.W26866);
        // Both separator kinds are accepted. The root is rejoined with the primary separator only.
        var directories = directoryName.Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        if (directories.Length == 0)
            throw new ArgumentException(Words.W26986 + filePath);
        var lastPath = directories[directories.Length - 1];
        if (!Version5.TryParse(lastPath, out var version))
            throw new ArgumentException(Words.W27124 + lastPath + Words.W27270 + filePath);

        var rootDir = string.Join(Path.DirectorySeparatorChar.ToString(), directories, 0, directories.Length - 1);
        return new PathInfo(rootDir, version, fileName);
    }

    private IEnumerable<Version5> GetPreviousVersions(string rootDirectory, Version5 currentVersion)
    {
        // A missing root yields no candidates, so loading goes straight to the defaults.
        if (!_fileSystem.DirectoryExists(rootDirectory)) return new Version5[0];

        return _fileSystem.GetDirectories(rootDirectory)
            .Select(Path.GetFileName).Select(dirName =>
            {
                // Folder names that are not versions become null and are filtered out below, as
                // are versions equal to or newer than the current one.
                if (!Version5.TryParse(dirName, out var v)) return null;
                return v;
            })
            .Where(ver => ver != null && ver < currentVersion).ToList();
    }

    /// <summary>
    /// An immutable holder for the root directory, the version folder and the file name split from
    /// a settings path.
    /// </summary>
    private sealed class PathInfo
    {
        private readonly string fileName;

        private readonly string rootDir;

        private readonly Version5 version;

        public string RootDir => rootDir;

        public string FileName => fileName;

        public Version5 Version => version;

        public PathInfo(string rootDir, Version5 version, string fileName)
        {
            this.rootDir = rootDir;
            this.version = version;
            this.fileName = fileName;
        }
    }
}
