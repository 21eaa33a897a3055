/*
 * Nullable double property with separate committed and pending values. A read returns the pending
 * value while Modified and the committed value otherwise. CommitInternal promotes the pending
 * value, ResetInternal drops it, and calculated properties take their value from the base class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;
namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    [AllowFiltering(true)]
    [PropertyDataType(PropertyType.Float)]
    public class FloatProperty : CustomProperty
    {
        /// <summary>
        /// Committed value; this is what OldValue reports.
        /// </summary>
        private double? _oldValue;

        /// <summary>
        /// Pending value from the most recent assignment.
        /// </summary>
        private double? _newValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloatProperty(BizObject item) : base(item)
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
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                this._newValue = default(double?);
                return;
            }
            this._newValue = new double?(Converter.ToDouble(value));
        }

        public override double AsDouble
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.IsNull)
                {
                    // Null reads as 0.0, the same as a stored zero; IsNull separates the two
                    // cases.
                    return 0.0;
                }

                return Converter.ToDouble(this.Value);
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
                return PropertyType.Float;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ResetInternal()
        {
            // Resetting keeps the committed value and discards only the pending one.
            this._newValue = default(double?);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Post()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CommitInternal()
        {
            // The base commit runs before the pending value, null included, becomes the committed
            // one.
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
