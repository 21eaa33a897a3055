/*
 * Holds a nullable double for a database field. Null, DBNull.Value and any value whose text is
 * empty all become null, both when set through InternalSetValue and when a field value passes
 * through PrepareFieldValue. Every typed accessor funnels into AsDouble, which reads Value and
 * returns 0 when the property is null, so the integer and decimal views are derived from the
 * double.
 */
using System;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Defines the <see cref="FloatFieldProperty" />, which represents a "property" of an object instance
	/// mapped to a relational database field, the <see cref="PropertyDef" /> of which is a <see cref="FieldPropertyDef" />.
	/// </summary>
	[AllowFiltering(true)]
	[PropertyDefType(typeof(FieldPropertyDef))]
	[PropertyDataType(PropertyType.Float)]
	[ComVisible(false)]
	public class FloatFieldProperty : FieldProperty
	{
		double? _value;

		public FloatFieldProperty(BizObject item) : base(item)
        {
			_value = null;
        }

		protected override object InternalGetValue()
		{
			if (_value != null)
				return Converter.ToDouble((double)_value);
			// An unset value reads back as null, not DBNull.Value.
			return null;
		}

		protected override void InternalSetValue(object value)
		{
			if (value == null || value == DBNull.Value || String.IsNullOrEmpty(value.ToString()))
				_value = null;
			else
				_value = Converter.ToDouble(value);
		}

		protected override object PrepareFieldValue(object fieldValue)
		{
			if (fieldValue == null || fieldValue == DBNull.Value || String.IsNullOrEmpty(fieldValue.ToString()))
				return null;
			else
				return Converter.ToDouble(fieldValue);
		}

		/// <summary>
		/// Gets and sets the attribute as a <b>String</b>, if the attribute is marked as not null.
		/// </summary>
		/// <value>
		/// Returns a string.
		/// </value>
		/// <exception cref="PropertyNullException">Thrown if the Attribute instance is 
		/// marked as null.</exception>
		public override string AsString
		{
			get
			{
				if (IsNull)
					return null;
				return Converter.ToString(AsDouble); 
			}
			set
			{
				if (String.IsNullOrEmpty(value))
					SetNull();
                else
				    AsDouble = Converter.ToDouble(value); 
			}
		}

		/// <summary>
		/// Gets and sets the attribute as a <b>Double</b>, if the attribute is marked as not null.
		/// </summary>
		/// <value>
		/// Returns a <b>Double</b>.
		/// </value>
		/// <exception cref="PropertyNullException">Thrown if the Attribute instance is 
		/// marked as null.</exception>
		public override double AsDouble
		{
			get
			{
				if (IsNull) return 0;
				return Converter.ToDouble(Value);
			}
			set { Value = value; }
		}

		/// <summary>
		/// Gets and sets the attribute as a <b>decimal</b>, if the attribute is marked as not null.
		/// </summary>
		/// <value>
		/// Returns a <b>decimal</b>.
		/// </value>
		/// <exception cref="PropertyNullException">Thrown if the Attribute instance is 
		/// marked as null.</exception>
		public override decimal AsDecimal
		{
			get
			{
				// Goes through double, so a null property gives 0, and the decimal cast throws
				// OverflowException for NaN, infinity or values beyond decimal's range.
				return (decimal)this.AsDouble;
			}
			set { AsDouble = (double)value; }
		}

		protected override void ResetInternal()
		{
			_value = null;
		}

		public override int AsInteger
		{
			// The cast truncates toward zero: 3.9 gives 3 and -3.9 gives -3.
			get { return (int)AsDouble; }
			set { AsDouble = value; }
		}

		public override long AsLongInt
		{
			get { return (long)AsDouble; }
			// Widens to double, which holds every long exactly only up to 2^53 in magnitude.
			set { AsDouble = value; }
		}

		public override PropertyType PropType
		{
			get { return PropertyType.Float; }
		}

		public static implicit operator double(FloatFieldProperty obj)
		{
			// A null reference throws InvalidCastException; a property holding null converts to 0.
			if (obj == null)
				throw new InvalidCastException();
			return obj.AsDouble;
		}
	}
}
