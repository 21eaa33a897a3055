/*
 * Builds, once when the type loads, a version label from the revision part of the assembly version
 * string, and a title that puts fixed text before that label.
 */
using System;
using System.Reflection;
namespace Zenvidex.Fenvolin.Installer
{
    internal static class CommonProductInfoExtensions
    {
        public static readonly string ProductVersion;
        public static readonly string ProductTitle;

        private static string GetProductVersion()
        {
            Version version = new Version(AssemblyVersion.Version);
            return RevisionToString(version.Revision);
        }

        private static string RevisionToString(int value)
        {
            // Revisions from 2001 to 9998 split into hundreds and remainder, so 2315 becomes 23-15
            // and 2405 becomes 24-5. 2000, 9999 and values outside that range stay plain numbers,
            // and a version without a revision gives -1.
            if (value <= 2000 || value >= 9999)
            {
                return $"{value}";
            }
            else
            {
                int part1 = value / 100;
                int part2 = value % 100;
                return $"{part1}-{part2}";
            }
        }

        static CommonProductInfoExtensions()
        {
            ProductVersion = GetProductVersion();
            ProductTitle = "安装 " + ProductVersion;
        }
    }
}
