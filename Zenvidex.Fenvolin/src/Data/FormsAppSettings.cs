/*
 * Holds the theme name read from settings; the setter is private, so instances come only from
 * Create and never change afterwards.
 */
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data;

public sealed class FormsAppSettings
{
    public string ApplicationTheme
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private set;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static FormsAppSettings Create(string theme)
    {
        return new FormsAppSettings
        {
            ApplicationTheme = theme
        };
    }
}
