/*
 * File helpers for removal: a delete that only logs its failure, and the user's temp folder.
 */
using System;
using System.IO;

namespace Zenvidex.Fenvolin.Installer
{
    internal static class ShellTools
    {
        public static void SafeDeleteFile(string folder, string fileName)
        {
            try
            {
                System.IO.File.Delete(Path.Combine(folder, fileName));
            }
            catch (Exception e)
            {
                EventLog.WriteLineException(e);
            }
        }

        public static string GetTempFolder()
        {
            return Path.GetTempPath();
        }
    }
}
