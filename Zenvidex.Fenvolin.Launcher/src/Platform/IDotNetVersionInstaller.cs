using System;

namespace Zenvidex.Fenvolin.Platform
{
    /// <summary>
    /// A contract which defines do-able operations for installing versions.
    /// </summary>
    public interface IDotNetVersionInstaller
    {
        #region Methods

        /// <summary>
        /// Tries to install the specified <paramref name="version"/> locally on the device. Returns true if the install
        /// was successful; otherwise, false.
        /// </summary>
        /// <param name="version">
        /// The version to install.
        /// </param>
        /// <param name="observer">
        /// The delegate to invoke when event occur, like downloading version from servers, installation, etc.
        /// </param>
        /// <returns>
        /// True if the installation was successful; otherwise, false.
        /// </returns>
        bool TryInstall(DotNetVersion version, Action<DotNetEventType> observer);

        #endregion
    }
}
