/*
 * Holds a nullable 64-bit value as a committed copy and a pending copy. Reads return the pending
 * copy only while the property is flagged modified, and the committed copy otherwise. A calculated
 * property takes its value from the base class instead. The narrower integer accessors go through
 * AsLongInt, so a null value reads as 0. Commit makes the pending copy the committed one, and
 * Reset clears the pending copy.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	#region LongIntProperty
	[ComVisible(false), PropertyDataType(PropertyType.LongInt)]
	[AllowFiltering(true)]
	public class LongProperty : CustomProperty
	{
		public LongProperty(BizObject item)
			:
			base(item)
		{}

		#region Protected methods

		protected override object InternalGetValue()
		{
			if (Calculated)
				return base.InternalGetValue();
			else
				return (Modified) ? this._newValue : this._oldValue;
		}

		protected override void InternalSetValue(object value)
		{
			base.InternalSetValue(value);
			// Both null and empty text store null, so assigning "" clears the value instead of
			// failing conversion.
			if (value == null || String.IsNullOrEmpty(value.ToString()))
				this._newValue = null;
			else
				this._newValue = Converter.ToLongInt(value);
		}
		#endregion

		#region Public properties

		public override int AsInteger
		{
			get { return (int)this.AsLongInt; }
			set { this.AsLongInt = Convert.ToInt64(value); }
		}

		public override short AsSmallInt
		{
			get { return (short)this.AsLongInt; }
			set { this.AsLongInt = Convert.ToInt64(value); }
		}

		public override long AsLongInt
		{
			get
			{
				if (IsNull)
					return 0L;
				return Converter.ToLongInt(this.Value);
			}
			set { this.Value = value; }
		}

		public override PropertyType PropType
		{
			get { return PropertyType.LongInt; }
		}

		#endregion

		#region Internal methods

		protected override void ResetInternal()
		{
			this._newValue = null;
		}

		protected internal override void Post()
		{ }

		protected override void CommitInternal()
		{
			base.CommitInternal();
			// After this, OldValue and any unmodified read return the number that was just
			// committed.
			this._oldValue = this._newValue;
		}

		private long? _oldValue;
		private long? _newValue;
		#endregion

		#region IProperty Members

		public override object OldValue
		{
			get { return this._oldValue; }
		}
		#endregion
	}
	#endregion
}
