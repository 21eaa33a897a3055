/*
 * Classifies a file's update state as actual, not installed, requiring update, or unknown.
 */
namespace Zenvidex.Fenvolin.Forms.Updater
{
    public enum UpdateStatus
    {
        Unknown,
        Actual,
        NotInstalled,
        UpdateRequired
    }
}
