/*
 * Converts between ProxyMode values and their text names in both directions, throwing
 * NotSupportedException for names or values it does not know.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data;

public static class ProxyModeConverter
{
    /// <summary>
    /// Blank text returns false with NoProxy. Other text is compared case-insensitively with each
    /// member's name, so "manual" gives Manual, and unknown non-blank text throws instead of
    /// returning false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool TryParse(string text, out ProxyMode proxyMode)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            proxyMode = ProxyMode.NoProxy;
            return false;
        }
        string lowerText = text.ToLowerInvariant();
        if (lowerText == ProxyMode.NoProxy.ToString().ToLowerInvariant())
        {
            proxyMode = ProxyMode.NoProxy;
            return true;
        }
        if (lowerText == ProxyMode.Automatic.ToString().ToLowerInvariant())
        {
            proxyMode = ProxyMode.Automatic;
            return true;
        }
        if (lowerText == ProxyMode.Manual.ToString().ToLowerInvariant())
        {
            proxyMode = ProxyMode.Manual;
            return true;
        }
        throw new NotSupportedException("Unsupported proxy mode configuration: " + text);
    }

    /// <summary>
    /// A call written as mode.ToString() binds to the enum's own method, so this mapping runs only
    /// when it is called as ProxyModeConverter.ToString(mode).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ToString(this ProxyMode proxyMode)
    {
        switch (proxyMode)
        {
        default:
            throw new NotSupportedException($"Unsupported proxy mode: {proxyMode}");
        case ProxyMode.NoProxy:
            return "NoProxy";
        case ProxyMode.Automatic:
            return "Automatic";
        case ProxyMode.Manual:
            return "Manual";
        }
    }
}
