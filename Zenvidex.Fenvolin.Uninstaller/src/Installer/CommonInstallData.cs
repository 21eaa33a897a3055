/*
 * Command-line switches that pick features, the ids of the fixed top-level features, and the
 * separator between feature summaries.
 */
namespace Zenvidex.Fenvolin.Installer
{
    internal static class CommonInstallData
    {
        public const string InstallSwitch = "/INSTALL=";
        public const string RemoveSwitch = "/REMOVE=";
        public const string FenvolinCoreX64Key = "FenvolinCoreX64";
        public const string FenvolinAppX64Key = "FenvolinAppX64";
        public const string FenvolinServiceX64Key = "FenvolinServiceX64";
        public const string ComponentsKey = "Components";
        public const string FeatureInfoSeparator = "\r\n\r\n";
    }
}
