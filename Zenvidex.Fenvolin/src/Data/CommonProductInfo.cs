/*
 * Holds product name and version constants and builds a display program name from them.
 */
using System;
using System.Runtime.InteropServices;



namespace Zenvidex.Fenvolin.Data
{
  [ComVisible(false)]
  public class CommonProductInfo
  {
    public const string Name = "VOGBIT";
    public const string Version = "1.1.64003.2601";
    public const string Company = "«Example» Ltd";
    public const string Copyright = "Copyright © 2026 «Example» Ltd";
    public const string Trademark = null;
    public const string InformationalVersion = "1.1.64003.2601";
    public const string FixName = ".8";

    /// <summary>
    /// Formatted once when the type is first used: Name, a space, then Version with FixName joined
    /// to it without a separator.
    /// </summary>
    public static string ProgramName = string.Format("{0} {1}{2}", Name, Version, FixName);
  }

}
