/*
 * Marker attribute allowed only on classes; it carries no data.
 */
using System;

namespace Zenvidex.Fenvolin.Forms
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class FixHiDpiLayoutAttribute : Attribute
    {
    }
}
