/*
 * Holds a nullable DateTime as a committed value plus a pending value. Reads return the pending
 * value while the property is Modified and the committed value otherwise. CommitInternal copies
 * the pending value into the committed one, and ResetInternal discards the pending value.
 * Calculated properties bypass both fields and use the base implementation.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;
namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    [AllowFiltering(true)]
    [PropertyDataType(PropertyType.DateTime)]
    public class DateTimeProperty : CustomProperty
    {
        /// <summary>
        /// Last committed value; OldValue reports this field.
        /// </summary>
        private DateTime? _oldValue;

        /// <summary>
        /// Pending value from the latest assignment, read only while Modified.
        /// </summary>
        private DateTime? _newValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DateTimeProperty(BizObject item) : base(item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override object InternalGetValue()
        {
            if (this.Calculated)
            {
                return base.InternalGetValue();
            }

            if (this.Modified)
            {
                return this._newValue;
            }
            return this._oldValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InternalSetValue(object value)
        {
            base.InternalSetValue(value);
            // Null and any value whose text is empty both clear the pending value; every other
            // value is converted with Converter.ToDateTime.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                this._newValue = default(DateTime?);
                return;
            }
            this._newValue = new DateTime?(Converter.ToDateTime(value));
        }

        public override DateTime AsDateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.IsNull)
                {
                    // A null property reads as default(DateTime), which cannot be told apart from
                    // that value unless IsNull is checked.
                    return default(DateTime);
                }
                return Converter.ToDateTime(this.Value);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.Value = value;
            }
        }

        public override PropertyType PropType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyType.DateTime;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ResetInternal()
        {
            // Only the pending value is dropped; the committed value stays.
            this._newValue = default(DateTime?);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Post()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CommitInternal()
        {
            // The base commit runs first, then the pending value becomes the committed one,
            // including a pending null.
            base.CommitInternal();
            this._oldValue = this._newValue;
        }

        public override object OldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._oldValue;
            }
        }
    }
}
