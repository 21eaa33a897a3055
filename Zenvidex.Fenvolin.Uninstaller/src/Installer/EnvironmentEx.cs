/*
 * Supplies setup-wide environment facts: shell special-folder paths, the folders of the running
 * setup program and of the assembly holding this class, and a short system summary. All members
 * are static and keep no state, so they can be called in any order.
 */
using System;
using System.IO;
using System.Globalization;
using System.Text;
using System.Security.Permissions;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Installer
{
    internal static class EnvironmentEx
    {
        #region SpecialFolder

        /// <summary>
        /// Asks the shell for the folder named by folderId in a 260-character buffer. It then
        /// demands path-discovery permission for the result, so a caller without that permission
        /// gets a SecurityException instead of the path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFolderPath(int folderId)
        {
            StringBuilder builder = new StringBuilder(260);
            Win32Native.SHGetFolderPath(IntPtr.Zero, folderId, IntPtr.Zero, 0, builder);
            string path = builder.ToString();

            FileIOPermission permission;
            permission = new FileIOPermission(FileIOPermissionAccess.PathDiscovery, path);
            permission.Demand();

            return path;
        }

        #endregion

        #region Paths

        /// <summary>
        ///   Returns the setup directory (the directory where where the setup was run).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSetupFolder()
        {
            return Path.GetDirectoryName(Application.ExecutablePath);
        }

        /// <summary>
        ///   Returns the plug-ins directory in the setup directory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSetupPlugInsFolder()
        {
            return Path.Combine(GetSetupFolder(), "PlugIns");
        }

        /// <summary>
        /// Application.ExecutablePath is the process's main program, while SetupExeFilePath is the
        /// location of the assembly holding this class. The two folders differ when this library is
        /// loaded from another folder.
        /// </summary>
        public static string SetupExeFolder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Path.GetDirectoryName(SetupExeFilePath); }
        }

        public static string SetupExeFilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Assembly.GetExecutingAssembly().Location; }
        }

        #endregion

        #region System info

        /// <summary>
        /// Produces two lines. The first has the OS version, the bitness and the two-letter UI
        /// language, joined by " / " and ending with " / ". The second is "Version" followed by
        /// this assembly's file version, which must be present and parse as a Version or this
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSystemInfo()
        {
            Version assemblyVersion = new Version(typeof(EnvironmentEx).GetTypeInfo().Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version);

            return new StringBuilder()
                  .Append(Environment.OSVersion.VersionString)
                  .Append(" / ")
                  .Append(Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit")
                  .Append(" / ")
                  .Append(CultureInfo.InstalledUICulture.TwoLetterISOLanguageName)
                  .AppendLine(" / ")
                  .Append("Version ")
                  .Append(assemblyVersion)
                .ToString();
        }

        #endregion
    }
}
