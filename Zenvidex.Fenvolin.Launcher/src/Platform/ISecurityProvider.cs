namespace Zenvidex.Fenvolin.Platform
{
    /// <summary>
    /// A contract which defines do-able operations for retrieving data about the active user.
    /// </summary>
    public interface ISecurityProvider
    {
        #region Methods

        /// <summary>
        /// Checks whether the current Windows user is running the application with administrative rights.
        /// </summary>
        /// <returns>
        /// True if the current user is administrator; otherwise, false.
        /// </returns>
        bool IsCurrentUserAdmin();

        #endregion
    }
}
