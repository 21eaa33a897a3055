/*
 * Marker attributes a form class carries to leave out parts of XtraForm's settings: with
 * DisableHotKeys it gets no hot-key settings, with DisableMacros no macro commands and no macro
 * settings. Both are inherited by subclasses.
 */
using System;

namespace Zenvidex.Fenvolin.Forms
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class DisableHotKeysAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class DisableMacrosAttribute : Attribute
    {
    }
}
