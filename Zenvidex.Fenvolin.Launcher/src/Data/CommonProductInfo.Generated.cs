/*
 * Holds the product's name, version and company constants, plus a display name built from them.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    public class CommonProductInfo
    {
        public const string Name = @"VOGBIT";
        public const string Version = @"1.1.64003.2601";
        public const string Company = @"«Example Soft» Ltd";
        public const string Copyright = @"Copyright © 2026 «Example Soft» Ltd";
        public const string Trademark = null;
        public const string InformationalVersion = @"1.1.64003.2601";

        public const string FixName = @".8";
        /// <summary>
        /// Static rather than const because string.Format runs when the type initializes; it joins
        /// Version, Name and FixName.
        /// </summary>
        public static string ProgramName = string.Format(@"{1} {0}{2}", Name, Version, FixName);
    }
}
