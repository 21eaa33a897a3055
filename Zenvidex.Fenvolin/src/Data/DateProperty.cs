/*
 * Date-only variant of DateTimeProperty. Every assigned value is cut to its date part before it is
 * stored, and the binding value is text formatted with a translated format string.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;
namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    [AllowFiltering(true)]
    [PropertyDataType(PropertyType.Date)]
    public class DateProperty : DateTimeProperty
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DateProperty(BizObject item) : base(item)
        {
        }

        public override PropertyType PropType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyType.Date;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InternalSetValue(object value)
        {
            // Null, DBNull and an empty string are passed on as null, so the base class clears the pending value.
            if (value == null || Convert.IsDBNull(value) || (value is string && ((string)value).Length == 0))
            {
                base.InternalSetValue(null);
                return;
            }

            // Example: a value at 14:30 on some day is stored as midnight of that same day.
            DateTime date = Converter.ToDateTime(value);
            base.InternalSetValue(date.Date);
        }

        protected internal override object BindingValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.Value == null)
                {
                    return null;
                }

                // Formatted with the current culture's date conventions; returns null when there
                // is no value.
                return string.Format(
                    CultureInfo.CurrentCulture.DateTimeFormat,
                    Translator.Translate(65446),
                    this.AsDateTime
                );
            }
        }
    }
}
