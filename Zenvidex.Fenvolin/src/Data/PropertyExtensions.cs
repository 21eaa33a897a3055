/*
 * Extension that sets a Property's Value back to its DefaultValue, throwing ArgumentNullException
 * when called on a null property.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data
{
    public static class PropertyExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetDefault(this Property prop)
        {
            if (prop == null)
            {
                throw new ArgumentNullException(nameof(prop));
            }

            prop.Value = prop.DefaultValue;
        }
    }
}
