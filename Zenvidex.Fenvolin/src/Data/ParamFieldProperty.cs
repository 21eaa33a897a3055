/*
 * Stores a parameter value in one of several typed columns of a data row, choosing the column from
 * the parameter type string read from the owning object. PropType drives everything: it picks the
 * column in DataFieldName, the conversion in InternalSetValue and OldValue, and whether Mask is
 * applied. Edits stay in a private field until Post writes them to the typed column, and
 * unmodified null values are filled from a named parameter instead. Post also mirrors every
 * non-text value, formatted as text, into the string column.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data;

[PropertyDefType(typeof(ParamFieldPropertyDef))]
[PropertyDataType(PropertyType.Variant)]
[AllowFiltering(true)]
[ComVisible(false)]
public class ParamFieldProperty : FieldProperty
{
	private object _value;

	/// <summary>
	/// The cast runs on every access and throws InvalidCastException if the definition is of
	/// another type.
	/// </summary>
	private ParamFieldPropertyDef ParamFieldPropertyDef => (ParamFieldPropertyDef)PropertyDef;

	private string DataFieldName
	{
		get
		{
			// Integer and LongInt share one column, as do Float and Currency, and DateTime, Date
			// and Time; any other type throws, so OldValue and Post also fail for it.
			switch (PropType)
			{
			case PropertyType.Integer:
			case PropertyType.LongInt:
				return ParamFieldPropertyDef.IntFieldName;
			case PropertyType.Float:
			case PropertyType.Currency:
				return ParamFieldPropertyDef.FloatFieldName;
			case PropertyType.DateTime:
			case PropertyType.Date:
			case PropertyType.Time:
				return ParamFieldPropertyDef.DateTimeFieldName;
			case PropertyType.Text:
				return ParamFieldPropertyDef.StringFieldName;
			case PropertyType.Boolean:
				return ParamFieldPropertyDef.BooleanFieldName;
			default:
				throw new NotSupportedException();
			}
		}
	}

	public override PropertyType PropType
	{
		get
		{
			// The type is read from the owner's type field on every access, so changing that field
			// redirects the value to a different column; an empty type means Text.
			string asString = Owner[ParamFieldPropertyDef.ParamTypeFieldName].AsString;
			if (string.IsNullOrEmpty(asString))
			{
				return PropertyType.Text;
			}
			return ParamTypeConverter.GetPropertyType(asString);
		}
	}

	protected internal override object BindingValue
	{
		get
		{
			// Unmodified Boolean values come from the stored row, and a modified null binds as
			// false so the binding always receives a bool; Date and Time bind as the AsString
			// text.
			switch (PropType)
			{
			case PropertyType.Boolean:
				if (Modified)
				{
					if (_value != null)
					{
						return AsBoolean;
					}
					return false;
				}
				return OldValue;
			case PropertyType.Date:
			case PropertyType.Time:
				return AsString;
			default:
				return Value;
			}
		}
	}

	public override string AsString
	{
		get
		{
			// Float never uses the mask and always takes the default conversion.
			if (!string.IsNullOrEmpty(Mask) && PropType != PropertyType.Float)
			{
				return Converter.ToString(Value, System.Globalization.CultureInfo.CurrentCulture, Mask);
			}
			return Converter.ToString(Value);
		}
		set
		{
			Value = value;
		}
	}

	public override int AsInteger
	{
		get
		{
			// Null and unconvertible values both raise InvalidTypecastException; only
			// FormatException is translated, so other conversion errors pass through unchanged,
			// and the same pattern holds for AsDouble, AsDateTime and AsBoolean.
			if (IsNull)
			{
				throw new InvalidTypecastException(this);
			}
			try
			{
				return Converter.ToInt32(Value);
			}
			catch (FormatException)
			{
				throw new InvalidTypecastException(this);
			}
		}
		set
		{
			Value = value;
		}
	}

	public override double AsDouble
	{
		get
		{
			if (IsNull)
			{
				throw new InvalidTypecastException(this);
			}
			try
			{
				return Converter.ToDouble(Value);
			}
			catch (FormatException)
			{
				throw new InvalidTypecastException(this);
			}
		}
		set
		{
			Value = value;
		}
	}

	public override DateTime AsDateTime
	{
		get
		{
			if (IsNull)
			{
				throw new InvalidTypecastException(this);
			}
			try
			{
				return Converter.ToDateTime(Value);
			}
			catch (FormatException)
			{
				throw new InvalidTypecastException(this);
			}
		}
		set
		{
			Value = value;
		}
	}

	public override bool AsBoolean
	{
		get
		{
			if (IsNull)
			{
				throw new InvalidTypecastException(this);
			}
			try
			{
				return Converter.ToBoolean(Value);
			}
			catch (FormatException)
			{
				throw new InvalidTypecastException(this);
			}
		}
		set
		{
			Value = value;
		}
	}

	public override string Mask
	{
		get
		{
			// The parameter type comes from the owner when it is an IObjectParameter, otherwise
			// from the owner's collection, which must then be ParameterItems or the cast throws.
			string paramType = ((Owner is IObjectParameter objectParameter) ? objectParameter.ParamType.AsString : ((ParameterItems)Owner.Owner).ParamType);
			if (!string.IsNullOrEmpty(paramType))
			{
				return FormatStrings.FromParamType(paramType);
			}
			return base.Mask;
		}
	}

	public override object OldValue
	{
		get
		{
			// Reads the committed value from the row rather than the edit buffer; a missing row
			// gives null and DBNull becomes null.
			Validate();
			if (DataRow == null)
			{
				return null;
			}
			object dataRowValue = GetDataRowValue(DataFieldName);
			if (dataRowValue == System.DBNull.Value)
			{
				return null;
			}
			// The raw column value is converted to the CLR type matching PropType; types not
			// listed return it unconverted.
			switch (PropType)
			{
			case PropertyType.LongInt:
				return Converter.ToLongInt(dataRowValue);
			case PropertyType.Integer:
				return Converter.ToInt32(dataRowValue);
			case PropertyType.Float:
				return Converter.ToDouble(dataRowValue);
			case PropertyType.DateTime:
			case PropertyType.Date:
			case PropertyType.Time:
				return Converter.ToDateTime(dataRowValue);
			case PropertyType.Text:
				return Converter.ToString(dataRowValue);
			case PropertyType.Boolean:
				return Converter.ToBoolean(dataRowValue);
			default:
				return dataRowValue;
			}
		}
	}

	public ParamFieldProperty(BizObject item)
		: base(item)
	{
	}

	protected override object InternalGetValue()
	{
		return this._value;
	}

	protected override void InternalSetValue(object value)
	{
		if (value == null)
		{
			_value = null;
			return;
		}
		// Values are converted at assignment to the CLR type of the current PropType, so a later
		// change of the type field does not reconvert an already stored value.
		switch (PropType)
		{
		case PropertyType.Integer:
			_value = Converter.ToInt32(value);
			break;
		case PropertyType.LongInt:
			_value = Converter.ToLongInt(value);
			break;
		case PropertyType.Float:
			_value = Converter.ToDouble(value);
			break;
		case PropertyType.DateTime:
		case PropertyType.Date:
		case PropertyType.Time:
			_value = Converter.ToDateTime(value);
			break;
		case PropertyType.Text:
			_value = Converter.ToString(value);
			break;
		case PropertyType.Boolean:
			_value = Converter.ToBoolean(value);
			break;
		default:
			throw new NotSupportedException();
		}
	}

	protected override void ResetInternal()
	{
		_value = null;
	}

	protected internal override void Post()
	{
		// Only modified values are written; an untouched null that has a ParamName is filled by
		// copying that parameter's value into the same column.
		if (Modified)
		{
			DataRow[DataFieldName] = PostValue ?? System.DBNull.Value;
		}
		else if (!string.IsNullOrEmpty(ParamName) && IsNull)
		{
			DataObject.DataObjectList.CopyParamValue(DataRow, DataFieldName, ParamName);
		}
		// For non-text types the string column is rewritten on every Post, even when nothing
		// changed, with null stored as DBNull.
		if (PropType != PropertyType.Text)
		{
			object value = AsString;
			if (value == null)
			{
				value = System.DBNull.Value;
			}
			DataRow[ParamFieldPropertyDef.StringFieldName] = value;
		}
	}
}
