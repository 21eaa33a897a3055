/*
 * Nullable decimal property that keeps a committed value and a pending value. A read picks the
 * pending value while Modified and the committed value otherwise. Commit promotes the pending
 * value, reset discards it, and calculated properties defer to the base class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;
namespace Zenvidex.Fenvolin.Data
{
    [AllowFiltering(true)]
    [PropertyDataType(PropertyType.Decimal)]
    [ComVisible(false)]
    public class DecimalProperty : CustomProperty
    {
        /// <summary>
        /// Committed value, also returned by OldValue.
        /// </summary>
        private decimal? _oldValue;

        /// <summary>
        /// Pending value set by the latest assignment.
        /// </summary>
        private decimal? _newValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DecimalProperty(BizObject item) : base(item)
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
            // An empty string clears the pending value exactly as null does; any other value goes
            // through Converter.ToDecimal.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                this._newValue = default(decimal?);
                return;
            }
            this._newValue = new decimal?(Converter.ToDecimal(value));
        }

        public override decimal AsDecimal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.IsNull)
                {
                    // Null reads as 0 here, so a stored zero and a null look the same; check
                    // IsNull to tell them apart.
                    return 0m;
                }
                return Converter.ToDecimal(this.Value);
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
                return PropertyType.Decimal;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ResetInternal()
        {
            // The committed value survives a reset, so reads fall back to it once Modified is
            // cleared.
            this._newValue = default(decimal?);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Post()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CommitInternal()
        {
            // After the base commit, the pending value, null included, replaces the committed one.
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
