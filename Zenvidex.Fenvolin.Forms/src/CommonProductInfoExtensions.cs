/*
 * Computes version strings once, during type initialization, from a fixed version string. Only its
 * revision part is turned into text, a prefix is added unless already present, and the title joins
 * a fixed caption with that prefixed text.
 */
using System;

namespace Zenvidex.Fenvolin.Forms;

internal static class CommonProductInfoExtensions
{
    public static readonly string ProductVersion = GetProductVersion();

    public static readonly string VProductVersion =
        DoStartWithV(GetProductVersion());

    public static readonly string ProductTitle = Words.W26660 + VProductVersion;

    private static string DoStartWithV(string text)
    {
        if (text.StartsWith(Words.W26624)) return text;
        return Words.W26624 + text;
    }

    private static string GetProductVersion()
    {
        var version = new Version(Words.W9540);
        return RevisionToString(version.Revision);
    }

    private static string RevisionToString(int value)
    {
        // Version.Revision is -1 when the string has fewer than four parts, which takes this first
        // branch. Values strictly between 2000 and 9999 are split into hundreds and remainder,
        // e.g. 2105 gives 21 and 5.
        if (value <= 2000 || value >= 9999) return string.Format(Words.W26630, value);
        var month = value / 100;
        var day = value % 100;
        return string.Format(Words.W26642, month, day);
    }
}
