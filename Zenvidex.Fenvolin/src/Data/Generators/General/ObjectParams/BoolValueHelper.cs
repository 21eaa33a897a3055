/*
 * Bool parameter helper. The bool and string forms return the stored object unchanged, so the
 * string form is not text. GetTypedValue uses Convert.ToBoolean, which accepts "true" or "false"
 * in any case and treats any nonzero number as true.
 */
using System;

namespace Zenvidex.Fenvolin.Data.Generators.General.ObjectParams
{
    internal sealed class BoolValueHelper : ObjectParameterValueHelper<bool>
    {
        public BoolValueHelper() : base(typeof(bool)) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object GetBoolValue(object value) { return value; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object GetStringValue(object value) { return value; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool GetTypedValue(object value) { return Convert.ToBoolean(value); }
    }
}
