/*
 * Holds a text value as a committed string and a pending string. Reads return the pending string
 * only while the property is flagged modified, and the committed string otherwise. Calculated
 * properties defer to the base class. Empty input is stored as null. Commit makes the pending
 * string the committed value, and Reset drops the pending string.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	#region StringProperty
	[ComVisible(false), PropertyDataType(PropertyType.Text)]
	[PropertyDefType(typeof(StringPropertyDef))]
	[AllowFiltering(true)]
	public class StringProperty : CustomProperty
	{
		public StringProperty(BizObject item)
			:
			base(item)
		{}

		protected override object InternalGetValue()
		{
			if (Calculated)
				return base.InternalGetValue();
			else
				return GetStringValue();
		}

		private string GetStringValue()
		{
			if (!Modified)
				return this._oldValue;
			else
				return this._newValue;
		}

		protected override void InternalSetValue(object value)
		{
			base.InternalSetValue(value);
			if (value == null || String.IsNullOrEmpty(value.ToString()))
				this._newValue = null;
			else
				this._newValue = Converter.ToString(value);
		}

		public override string AsString
		{
			// Unlike Value, this reads the stored strings directly, even when the property is
			// calculated.
			get { return GetStringValue(); }
			set { this.Value = value; }
		}

		public override PropertyType PropType
		{
			get { return PropertyType.Text; }
		}
		
		public override object OldValue
		{
			get { return this._oldValue; }
		}

		protected override void ResetInternal()
		{
			this._newValue = null;
		}

		protected internal override void Post()
		{}

		protected override void CommitInternal()
		{
			base.CommitInternal();
			// Afterwards OldValue reports the newly committed text.
			this._oldValue = this._newValue;
		}

		private string _oldValue;
		private string _newValue;
	}
	#endregion
}
