/*
 * A marker attribute with no data; without AttributeUsage it may go on any target, once each.
 */
namespace Zenvidex.Fenvolin.Base.Settings
{
    using System;
    using System.Runtime.CompilerServices;

    public class NonSavedAttribute : Attribute
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NonSavedAttribute()
        {
        }
    }
}
