/*
 * Downloads a file synchronously to a local path, creating its directory first. It turns the web
 * client's progress events into DotNetEventType notifications for a caller-supplied observer.
 * DownloadStarted is raised before the transfer, Downloading while it runs, and Downloaded after
 * it completes. The class can also open a URL through the shell.
 */
namespace Zenvidex.Fenvolin.Platform
{
    using System;
    using System.Diagnostics;
    using System.Net;

    public sealed class FileDownloader : IFileDownloader
    {
        private readonly IFileSystem _fileSystem;

        public FileDownloader(IFileSystem fileSystem)
        {
            _fileSystem = fileSystem ?? throw new ArgumentNullException("fileSystem");
        }

        public void DownloadFile(string url, string localFileName, Action<DotNetEventType> observer)
        {
            if (string.IsNullOrWhiteSpace(url))
                throw new ArgumentException("Parameter cannot be null, empty, or a white-space.", "url");
            if (string.IsNullOrWhiteSpace(localFileName))
                throw new ArgumentException("Parameter cannot be null, empty, or a white-space.", "localFileName");
            if (observer == null)
                throw new ArgumentNullException("observer");

            _fileSystem.CreateDirectory(_fileSystem.GetDirectoryName(localFileName));

            // Remembers the highest percentage seen, so Downloading fires only when the percentage
            // rises, at most once per percent, rather than on every progress event.
            var percents = 0;
            using (var webClient = new WebClient())
            {
                webClient.DownloadProgressChanged += (_, args) =>
                {
                    if (percents < args.ProgressPercentage)
                    {
                        percents = args.ProgressPercentage;
                        observer(DotNetEventType.Downloading);
                    }
                };

                observer(DotNetEventType.DownloadStarted);
                // Blocks until the transfer ends. A failure surfaces from Wait as an
                // AggregateException, and Downloaded is then not raised.
                webClient.DownloadFileTaskAsync(url, localFileName).Wait();
                observer(DotNetEventType.Downloaded);
            }
        }

        public void OpenUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                throw new ArgumentException("Parameter cannot be null, empty, or a white-space.", "url");

            // Hands the URL to the shell, which opens it with the associated default program.
            Process.Start(url);
        }
    }
}
