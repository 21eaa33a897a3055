/*
 * Holds a nullable date and time for a database field, storing null when unset and giving
 * DBNull.Value to the base class in that case. Writes from any typed setter go through Value into
 * InternalSetValue, which drops the millisecond component, and reads convert back through Value. A
 * null value reads as null text and as default(DateTime).
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Defines the <see cref="DateTimeFieldProperty" />, which represents a "property" of an object instance
	/// mapped to a relational database field, the <see cref="PropertyDef" /> of which is a <see cref="FieldPropertyDef" />.
	/// </summary>
	[AllowFiltering(true)]
	[PropertyDefType(typeof(FieldPropertyDef))]
	[PropertyDataType(PropertyType.DateTime)]
	[ComVisible(false)]
	public class DateTimeFieldProperty : FieldProperty
	{
		DateTime? _value;

        public DateTimeFieldProperty(BizObject item) : base(item)
        {
			_value = null;
        }

		protected override object InternalGetValue()
		{
			if (_value != null)
				return (DateTime)_value;
			return DBNull.Value;
		}

		protected override void InternalSetValue(object value)
		{
			if (value == null || value == DBNull.Value)
			{
				_value = null;
				return;
			}
			DateTime val = Converter.ToDateTime(value);
			// Subtracts the millisecond part, so 10:15:30.750 is stored as 10:15:30.000.
			_value = val.AddMilliseconds(-val.Millisecond);
		}

		/// <summary>
		/// Gets and sets the property value as a string, if the property is marked as not null.
		/// </summary>
		/// <value>
		/// Returns a string.
		/// </value>
		/// <remarks>This property honors the <see cref="FieldProperty.Mask">Mask</see> property.</remarks>
		/// <exception cref="PropertyNullException">Thrown if the property instance is 
		/// marked as null.</exception>
		public override string AsString
		{
			get
			{
				// Formats with the current culture's date format and the field's Mask.
				if (!IsNull)
					return Converter.ToString(AsDateTime, CultureInfo.CurrentCulture.DateTimeFormat, this.Mask);
				return null;
			}
			set
			{
				// Null text sets the property null; any other string is converted by
				// Converter.ToDateTime and stored through AsDateTime.
				if (value == null)
					SetNull();
				else
					AsDateTime = Converter.ToDateTime(value);
			}
		}

		/// <summary>
		/// Gets and sets the property value as a <b>DateTime</b>, if the property is marked as not null.
		/// </summary>
		/// <value>
		/// Returns a DateTime.
		/// </value>
		/// <exception cref="PropertyNullException">Thrown if the property instance is 
		/// marked as null.</exception>
		public override DateTime AsDateTime
		{
			get
			{
				if (!IsNull)
					return Converter.ToDateTime(this.Value);
				// A null property reads as default(DateTime) instead of throwing.
				return new DateTime();
			}
			set
			{
				this.Value = value;
			}
		}

		public override PropertyType PropType
		{
			get { return PropertyType.DateTime; }
		}

		protected override void ResetInternal()
		{
			_value = null;
		}

		public static implicit operator DateTime(DateTimeFieldProperty obj)
		{
			// A null reference throws InvalidCastException; a property holding null converts to
			// default(DateTime).
			if (obj == null)
				throw new InvalidCastException();

			return obj.AsDateTime;
		}

	}

}
