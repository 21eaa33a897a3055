using System;

namespace Zenvidex.Fenvolin.Platform
{
    /// <summary>
    /// A contract which defines do-able operations for downloading files.
    /// </summary>
    public interface IFileDownloader
    {
        #region Methods

        /// <summary>
        /// Downloads the file specified using the provided parameters.
        /// </summary>
        /// <param name="url">
        /// The url of the resource to download.
        /// </param>
        /// <param name="localFileName">
        /// The name of the local file of which the resource should be saved.
        /// </param>
        /// <param name="observer">
        /// The delegate to invoke when event occur, like downloading version from servers, installation, etc.
        /// </param>
        void DownloadFile(string url, string localFileName, Action<DotNetEventType> observer);

        /// <summary>
        /// Opens the specified URL in the default web browser is used.
        /// </summary>
        /// <param name="url">
        /// The URL to open.
        /// </param>
        void OpenUrl(string url);

        #endregion
    }
}
