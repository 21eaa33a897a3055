/*
 * Installs a required .NET Framework version on demand. It first asks the version provider whether
 * the version is already present; otherwise it downloads the matching installer into a fresh
 * temporary directory and runs it passively, reporting progress through the observer callback. It
 * then asks the provider again to decide whether the install succeeded. The temporary directory is
 * removed in every outcome, including when the download or the installer throws. A version that is
 * not yet installed and has no entry in the installer URL table raises NotSupportedException.
 */
namespace Zenvidex.Fenvolin.Platform
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    public sealed class DotNetVersionInstaller : IDotNetVersionInstaller
    {
        private readonly IFileDownloader _downloader;
        private readonly IFileSystem _fileSystem;
        /// <summary>
        /// Maps each installable version to its installer URL. It holds a single entry, V452, so
        /// GetInstallerUrl throws for every other version.
        /// </summary>
        private readonly IDictionary<DotNetVersion, string> _installerUrls;
        private readonly IDotNetVersionProvider _versionProvider;

        public DotNetVersionInstaller(IFileDownloader downloader, IDotNetVersionProvider versionProvider, IFileSystem fileSystem)
        {
            _installerUrls = new Dictionary<DotNetVersion, string>
            {
                {
                    DotNetVersion.V452, "https://download.microsoft.com/download/7/0/8/708474BB-1CBE-49BE-A99E-4997EA7A895C/NDP452-KB2901951-x86-x64-AllOS-ENU.exe"
                }
            };

            _downloader = downloader ?? throw new ArgumentNullException("downloader");
            _versionProvider = versionProvider ?? throw new ArgumentNullException("versionProvider");
            _fileSystem = fileSystem ?? throw new ArgumentNullException("fileSystem");
        }

        public bool TryInstall(DotNetVersion version, Action<DotNetEventType> observer)
        {
            if (_versionProvider.IsInstalled(version))
                return true;

            var installerUrl = GetInstallerUrl(version);
            var tempDirectoryName = _fileSystem.GetNewTempDirectoryName();

            var uri = new Uri(installerUrl);
            // The local file name is the last path segment of the URL, so the installer keeps its
            // own file name inside the temporary directory.
            var localFileName = _fileSystem.Combine(tempDirectoryName, uri.Segments.Last());
            try
            {
                _downloader.DownloadFile(installerUrl, localFileName, observer);
                TryRunInstaller(observer, localFileName);

                // Success is decided by asking the provider again after the installer process has
                // exited, so the result reflects what the registry shows at that moment.
                return _versionProvider.IsInstalled(version);
            }
            finally
            {
                // Runs whether the try block returns normally or throws.
                _fileSystem.DeleteDirectorySafe(tempDirectoryName);
            }
        }

        /// <summary>
        /// Starts the downloaded file with passive, prompt-restart arguments and polls it once per
        /// second, raising Installing for each second the process is still running. When the
        /// process exits it raises Installed, whatever the exit code, and returns whether that exit
        /// code was zero.
        /// </summary>
        private bool TryRunInstaller(Action<DotNetEventType> observer, string tempFileName)
        {
            observer(DotNetEventType.InstallingStarted);

            using (var process = new Process())
            {
                process.StartInfo.FileName = tempFileName;
                process.StartInfo.Arguments = "/passive /promptrestart";
                process.StartInfo.CreateNoWindow = true;
                process.Start();

                while (!process.WaitForExit(1000))
                {
                    observer(DotNetEventType.Installing);
                }

                observer(DotNetEventType.Installed);

                return process.ExitCode == 0;
            }
        }

        private string GetInstallerUrl(DotNetVersion version)
        {
            if (_installerUrls.TryGetValue(version, out var installerUrl))
                return installerUrl;

            throw new NotSupportedException(TranslateCore.DotNetVersionInstaller_GetInstallerUrl + _versionProvider.GetVersionName(version));
        }
    }
}
