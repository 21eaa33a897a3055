/*
 * Date parameter helper. The date form passes the stored object through unchanged. The string form
 * first converts to DateTime and then writes it with the sortable "s" pattern,
 * yyyy-MM-ddTHH:mm:ss, which has no time zone.
 */
using System;
using System.Globalization;

namespace Zenvidex.Fenvolin.Data.Generators.General.ObjectParams
{
    internal sealed class DateValueHelper : ObjectParameterValueHelper<DateTime>
    {
        public DateValueHelper() : base(typeof(DateTime)) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object GetDateValue(object value) { return value; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object GetStringValue(object value)
        {
            // Null is checked first because Convert.ToDateTime would turn null into
            // DateTime.MinValue rather than keep it null.
            return value != null ?
                string.Format(CultureInfo.CurrentCulture.DateTimeFormat, "{0:s}", GetTypedValue(value)) : (object)null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override DateTime GetTypedValue(object value) { return Convert.ToDateTime(value); }
    }
}
