/*
 * Messages of the .NET version provider and installer, looked up through Translate, so each
 * literal is both the resource key and the fallback text.
 */
namespace Zenvidex.Fenvolin.Platform {
    internal static class TranslateCore {
        public static string VersionProvider_IsInstalled_DotNetVersionsNotInstalled => (Translate) "CouldNotReadDotNetVersionFromRegistry";
        public static string VersionProvider_GetDownloadUrl_DotNetVersion => (Translate) "Download URL is not known for .Net Framework ";
        public static string VersionProvider_GetDownloadUrl_DotNetVersionOrUpper => (Translate) " or upper";
        public static string DotNetVersionInstaller_GetInstallerUrl => (Translate) "Installer URL is not known for .Net Framework ";
    }
}
