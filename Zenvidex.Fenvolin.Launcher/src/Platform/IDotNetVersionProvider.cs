namespace Zenvidex.Fenvolin.Platform
{
    /// <summary>
    /// A contract which defines do-able operations for version.
    /// </summary>
    public interface IDotNetVersionProvider
    {
        #region Methods

        /// <summary>
        /// Gets a value indicating whether the operation system actually supports the specified .NET Version.
        /// </summary>
        /// <param name="version">
        /// The version to check.
        /// </param>
        /// <returns>
        /// True if the .NET version is supported by the operating system; otherwise, false.
        /// </returns>
        bool IsSupportedByOperatingSystem(DotNetVersion version);

        /// <summary>
        /// Checks whether the specified <paramref name="version"/> of the .NET Framework is installed.
        /// </summary>
        /// <param name="version">
        /// The version to check.
        /// </param>
        /// <returns>
        /// True if <paramref name="version"/> is installed; otherwise, false.
        /// </returns>
        bool IsInstalled(DotNetVersion version);

        /// <summary>
        /// Tries to get the name which is similar to the installed version 
        /// in the machine registry check for dotnet.
        /// </summary>
        /// <param name="version">
        /// The version to get its name.
        /// </param>
        /// <returns>
        /// The version name if the version is found registered, otherwise
        /// returns String.Empty.
        /// </returns>
        string GetVersionName(DotNetVersion version);

        /// <summary>
        /// Gets the download URL of the specified <paramref name="version"/>.
        /// </summary>
        /// <param name="version">
        /// The version to get the download URL from.
        /// </param>
        /// <returns>
        /// The download URL for the .NET version on success; otherwise, an
        /// empty string.
        /// </returns>
        string GetDownloadUrl(DotNetVersion version);

        #endregion
    }
}
