/*
 * Stores a code in the underlying string field but exposes display text. Reads map the stored code
 * through KeyValueItems to its text. Writes accept either the text or the code and store the code.
 * Unknown entries throw StringListFieldPropertyException on both paths. FieldValue gives the raw
 * code, and PostValue writes it back. The FieldValue setter skips the text-to-code mapping and
 * runs the validate, access and change-notification sequence itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using System.Resources;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[PropertyDefType(typeof(StringListFieldPropertyDef))]
	[ComVisible(false)]
	[AllowFiltering(true)]
	public class StringListFieldProperty : StringFieldProperty
	{
		#region Ctor

		public StringListFieldProperty(BizObject item)
			:
			base(item)
		{}
		#endregion Ctor

		#region Internal methods

		/// <summary>
		/// A null or empty key gives null, and with no item list the key comes back unchanged. A
		/// known key maps to its text. A value that already equals some item's text, ignoring case,
		/// is passed through, and anything else throws.
		/// </summary>
		private string GetDisplayValue(string key)
		{
			if (String.IsNullOrEmpty(key))
				return null;

			KeyValueList kvItems = this.KeyValueItems;

			if (kvItems == null)
				return key;

			if (kvItems.Contains(key))
				return kvItems[key].Value.ToString();
			else if (IsDisplayValue(key))
				return key;
			else
				throw new StringListFieldPropertyException(this, 
					String.Format(Translate.TranslateText("Fenvolin_StringListFieldProperty_NOT_NULL_ITEM"), key));
		}

		private bool IsDisplayValue(string value)
		{
			KeyValueList kvItems = this.KeyValueItems;
			for(int i = 0; i < kvItems.Count; i++)
			{
				if (String.Compare(kvItems[i].Value.ToString(), 
					value, StringComparison.CurrentCultureIgnoreCase) == 0)
					return true;
			}
			return false;
		}

		/// <summary>
		/// The text match is tried first and is case-sensitive. A value that is itself a key is
		/// kept. For example, with an item keyed "E", passing either its text or "E" stores "E".
		/// </summary>
		private string GetFieldValue(string value)
		{
			if (String.IsNullOrEmpty(value))
				return null;

			KeyValueList kvItems = this.KeyValueItems;
			if (kvItems == null)
				return value;
			for(int i = 0; i < kvItems.Count; i++)
			{
				if (String.Compare(kvItems[i].Value.ToString(), 
					value, StringComparison.CurrentCulture) == 0)
					return kvItems[i].Key.ToString();
			}

			if (kvItems.Contains(value))
				return value;
			throw new StringListFieldPropertyException(this, 
				String.Format(Translate.TranslateText("Fenvolin_StringListFieldProperty_ITEM_NOT_EXIST"), value));
		}

		protected override object InternalGetValue()
		{
			return InternalGetDisplayValue(base.InternalGetValue());
		}

		private object InternalGetDisplayValue(object value)
		{
			if (value == null || value == DBNull.Value)
				return null;
			return this.GetDisplayValue(value.ToString());
		}

		protected override void InternalSetValue(object value)
		{
			// Null passes through as null. Other input is converted to a key first, so the base
			// field receives a key, not display text.
			base.InternalSetValue((value == null) ? null : this.GetFieldValue(value.ToString()));
		}
		#endregion

		#region IProperty Members

		public override object OldValue
		{
			get
			{
				return this.InternalGetDisplayValue(base.OldValue);
			}
		}
		#endregion

		protected override object PostValue
		{
			get
			{
				return this.FieldValue;
			}
		}

		/// <summary>
		/// <st>域现值的实际列值。</st>
		/// </summary>
		public string FieldValue
		{
			get
			{
				object value;
				// When the property is unmodified and bound to a data row, the committed base
				// value is read instead of the pending one.
				if (this.Modified || this.DataRow == null)
					value = base.InternalGetValue();
				else
					value = base.OldValue.ToString();

				if (value == null)
					return null;
				else
					return value.ToString();
			}
			set
			{			
				Validate();
				CheckAccess();
				object oldValue = GetPrevValue();
				base.InternalSetValue(NotifyChangingValue(oldValue, value, true));
				SetModified(true);
				NotifyChangedValue(oldValue, value);
			}
		}
	}

	[Serializable]
	[ComVisible(false)]
	public class StringListFieldPropertyException : CustomException
	{
		public StringListFieldPropertyException(object sender, string message):
			base(sender, message, ErrorCode.Generic) {}

		protected StringListFieldPropertyException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{}
	}
}
