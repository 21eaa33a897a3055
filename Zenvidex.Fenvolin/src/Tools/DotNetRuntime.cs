/*
 * Reports the runtime version taken from the file version of the assembly that defines
 * System.Object, and checks whether it is 4.8 or later within major version 4. It can also install
 * that runtime. The package is downloaded into a fresh temp folder and run silently without
 * restart. The call waits for the installer to exit, and the folder is deleted afterwards whether
 * or not the steps succeed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;

namespace Zenvidex.Fenvolin.Tools
{
    public static class DotNetRuntime
    {
        public static Version FrameworkVersion
        {
            get => new Version(((System.Reflection.AssemblyFileVersionAttribute)(typeof(object).GetTypeInfo().Assembly.GetCustomAttribute(typeof(System.Reflection.AssemblyFileVersionAttribute)))).Version);
        }
        public static string FrameworkDescription { get => "Microsoft .Net " + FrameworkVersion?.ToString(); }
        public static bool IsRuntime48()
        {
            var version = FrameworkVersion;
            // Requires major 4 and minor at least 8, so a major version of 5 or higher returns
            // false.
            return version.Major == 4 && version.Minor >= 8;
        }
        public static void DownloadAndInstall48Runtime(IWaitCursor waitCursor)
        {
            // A new GUID-named folder per call keeps concurrent runs from sharing a package file.
            string sTemp = Path.Combine(Path.GetTempPath(), $"VM{Guid.NewGuid()}");
            string sPackageFileName = Path.Combine(sTemp, "dotNetFx48_Full_x86_x64.exe");
            string sPackageLink = "https://go.microsoft.com/fwlink/?linkid=2085155";
            if (!Directory.Exists(sTemp))
                Directory.CreateDirectory(sTemp);
            try
            {
                // The wait cursor covers only the download, not the installer run.
                using (waitCursor.Enter())
                using (var client = new WebClient())
                    client.DownloadFile(sPackageLink, sPackageFileName);

                using (Process p = Process.Start(new ProcessStartInfo(sPackageFileName)
                {
                    Arguments = "/q /norestart /ChainingPackage \"VM Security Client\""
                }))
                {
                    p.WaitForExit();
                }
            }
            finally
            {
                // Removes the folder and downloaded package even when the download or installer
                // throws.
                if (Directory.Exists(sTemp))
                    Directory.Delete(sTemp, true);
            }
        }
    }
}
