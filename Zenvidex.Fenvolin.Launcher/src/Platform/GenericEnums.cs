/*
 * Declares the .NET Framework versions the launcher handles and the stages of progress that are
 * reported to observers.
 */
namespace Zenvidex.Fenvolin.Platform
{
    /// <summary>
    /// An enumerator which defines the .NET versions we currently support.
    /// </summary>
    public enum DotNetVersion
    {
        /// <summary>
        /// Each value is the version's digits read as one number, so 4.5.2 is 452 and 4 is 400.
        /// Comparing the values therefore orders the versions, for example V452 (452) &lt; V46
        /// (460).
        /// </summary>
        V4 = 400,
        V45 = 450,
        V451 = 451,
        V452 = 452,
        V46 = 460,
        V461 = 461,
        V462 = 462,
        V47 = 470,
        V471 = 471,
        V472 = 472,
        V48 = 480,
        V481 = 481
    }

    /// <summary>
    /// An enumerator which defines events to show to the end-users.
    /// </summary>
    public enum DotNetEventType
    {
        Node,
        DownloadStarted,
        Downloading,
        Downloaded,
        InstallingStarted,
        Installing,
        Installed
    }
}
