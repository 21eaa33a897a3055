/*
 * Float parameter helper over double. The float form passes the object through. The string form
 * uses Convert.ToString with the current culture, so the decimal separator depends on that
 * culture, and null becomes an empty string rather than null.
 */
using System;

namespace Zenvidex.Fenvolin.Data.Generators.General.ObjectParams
{
    internal sealed class FloatValueHelper : ObjectParameterValueHelper<double>
    {
        public FloatValueHelper() : base(typeof(double), typeof(float), typeof(int), typeof(long)) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object GetFloatValue(object value) { return value; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object GetStringValue(object value) { return Convert.ToString(value); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override double GetTypedValue(object value) { return Convert.ToDouble(value); }
    }
}
