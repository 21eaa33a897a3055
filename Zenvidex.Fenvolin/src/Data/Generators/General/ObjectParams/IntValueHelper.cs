/*
 * Integer parameter helper over long. GetTypedValue uses Convert.ToInt64, which rounds fractions
 * to the nearest even number, so 2.5 gives 2 and 3.5 gives 4. The string form turns null into an
 * empty string.
 */
using System;

namespace Zenvidex.Fenvolin.Data.Generators.General.ObjectParams
{
    internal sealed class IntValueHelper : ObjectParameterValueHelper<long>
    {
        public IntValueHelper() : base(typeof(long), typeof(int), typeof(short), typeof(byte)) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object GetIntValue(object value) { return value; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object GetStringValue(object value) { return Convert.ToString(value); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override long GetTypedValue(object value) { return Convert.ToInt64(value); }
    }
}
