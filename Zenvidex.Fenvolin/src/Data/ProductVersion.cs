/*
 * Turns a version into a display name built from a four-digit revision code, taken from a
 * build-number table when the revision is zero.
 */
using System;
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Data
{
    public static class ProductVersion
    {
        /// <summary>
        /// Gives a revision code for a build whose own revision is zero; a code reads as major
        /// times 100 plus minor.
        /// </summary>
        private static readonly Dictionary<int, int> BuildToRevisions = new Dictionary<int, int>
        {
            { 48261, 1901 },
            { 49731, 1902 },
            { 50341, 1903 },
            { 50411, 1904 },
            { 51241, 1905 },
            { 51381, 2001 },
            { 51401, 2002 },
            { 51871, 2003 },
            { 52101, 2004 },
            { 52161, 2005 },
            { 52651, 2006 },
            { 53631, 2007 },
            { 54861, 2008 },
            { 55651, 2101 },
            { 56071, 2102 },
            { 61471, 2202 },
            { 62521, 2301 },
            { 64001, 2401 },
            { 64002, 2402 },
            { 64003, 2601 },
            { 64004, 2602 },
            { 64005, 2603 },
        };

        public static string GetVersionName(Version version)
        {
            int rev = version.Revision;
            if (rev == 0 && BuildToRevisions.TryGetValue(version.Build, out int revision))
                rev = revision;

            if (rev < 1900 || rev > 9999)
                return version.ToString();

            int major = rev / 100;
            int minor = rev % 100;

            return $"{major}.{minor} ({version})";
        }
    }
}
