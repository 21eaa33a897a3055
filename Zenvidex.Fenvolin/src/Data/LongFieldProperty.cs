/*
 * Holds a nullable 64-bit integer for a database field, storing null when unset and giving
 * DBNull.Value to the base class in that case. All typed accessors funnel into AsLongInt, which
 * reads Value and returns 0 when the property is null; the int and double views convert from it.
 * IdFieldProperty derives from this class and reuses the same storage.
 */
using System;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Defines the <see cref="LongFieldProperty" />, which represents a "property" of an object instance
	/// mapped to a relational database field, the <see cref="PropertyDef" /> of which is a <see cref="FieldPropertyDef" />.
	/// </summary>
	[AllowFiltering(true)]
	[PropertyDefType(typeof(FieldPropertyDef))]
	[PropertyDataType(PropertyType.LongInt)]
	[ComVisible(false)]
	public class LongFieldProperty : FieldProperty
	{
		long? _value;

		public LongFieldProperty(BizObject item) : base(item)
        {
			_value = null;
        }

		protected override object InternalGetValue()
		{
			if (_value != null)
				return Converter.ToLongInt((long)_value);
			return DBNull.Value;
		}

		protected override void InternalSetValue(object value)
		{
			if (value == null || value == DBNull.Value)
			{
				_value = null;
				return;
			}

			_value = Converter.ToLongInt(value);
		}

		protected override object PrepareFieldValue(object fieldValue)
		{
			// Null and DBNull.Value pass through unchanged, unlike FloatFieldProperty, which maps
			// both to null.
			if (fieldValue == null || fieldValue == DBNull.Value)
				return fieldValue;
			else
				return Converter.ToLongInt(fieldValue);
		}

		/// <summary>
		/// Gets and sets the attribute as a <b>long</b>, if the attribute is marked as not null.
		/// </summary>
		/// <value>
		/// Returns a <b>long</b>.
		/// </value>
		/// <exception cref="PropertyNullException">Thrown if the Attribute instance is 
		/// marked as null.</exception>
		public override long AsLongInt
		{
			get
			{
				// A null property reads as 0, so a caller cannot tell null from a stored zero
				// without checking IsNull.
				if (IsNull) return 0;
				return Converter.ToLongInt(Value);
			}
			set { Value = value; }
		}

		/// <summary>
		/// Gets and sets the property value as a <b>double</b>, if the property is marked as not null.
		/// </summary>
		/// <value>
		/// Returns a <b>double</b>.
		/// </value>
		/// <exception cref="PropertyNullException">Thrown if the Attribute instance is 
		/// marked as null.</exception>
		public override double AsDouble
		{
			get { return AsLongInt; }
			// The cast truncates toward zero, so storing 2.7 keeps 2 and storing -2.7 keeps -2.
			set { AsLongInt = (long)value; }
		}

		/// <summary>
		/// Gets and sets the attribute as a <b>int</b>, if the attribute is marked as not null.
		/// </summary>
		/// <value>
		/// Returns an <b>int</b>.
		/// </value>
		/// <exception cref="PropertyNullException">Thrown if the Attribute instance is 
		/// marked as null.</exception>
		public override int AsInteger
		{
			// Narrows the long with a cast, so a value outside the int range does not come back
			// unchanged.
			get { return (int)AsLongInt; }
			set { AsLongInt = value; }
		}

		public override PropertyType PropType
		{
			get { return PropertyType.LongInt; }
		}

		protected override void ResetInternal()
		{
			_value = null;
		}

		/// <summary>
		/// Implicit cast from a LongFieldProperty to a <see cref="Int32" />.
		/// </summary>
		public static implicit operator Int32(LongFieldProperty obj)
		{
			// A null reference throws InvalidCastException; a property holding null converts to 0.
			// The value passes through AsInteger, so it is narrowed to int.
			if (obj == null)
				throw new InvalidCastException();

			return obj.AsInteger;
		}
        
        /// <summary>
        /// Implicit cast from a LongFieldProperty to a <see cref="Int64" />.
        /// </summary>
        public static implicit operator Int64(LongFieldProperty obj)
        {
            // A null reference throws InvalidCastException; otherwise the full long is returned,
            // or 0 for a null property.
            if (obj == null)
                throw new InvalidCastException();
            
            return obj.AsLongInt;
        }

	}

}
