/*
 * Loads theme settings from a file path: a missing file gives the Office2019Colorful default,
 * otherwise the parser's result, which is null for a blank file.
 */
using System.Runtime.CompilerServices;
using System.IO;

namespace Zenvidex.Fenvolin.Data;

public static class FormsAppSettingsLoader
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static FormsAppSettings LoadFromFile(string fileName)
    {
        if (!System.IO.File.Exists(fileName))
        {
            return FormsAppSettings.Create("Office2019Colorful");
        }
        return FormsAppSettingsParser.Parse(System.IO.File.ReadAllText(fileName));
    }
}
