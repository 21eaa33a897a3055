/*
 * File and folder names the launcher works with inside the application folder: the client's
 * executable, the two batch files run after a successful copy, and the backup folder's suffix.
 */
namespace Zenvidex.Fenvolin.Launcher {
    internal static class Constants {
        public const string ClientName = "Fenvolin.exe";
        public const string BatchName = "Update.bat";
        public const string BatchAdminName = "UpdateAsAdmin.bat";
        public const string OldFolderPostfix = ".old";
    }
}
