/*
 * Holds a 16-bit integer field as a nullable short and exposes it through int, long and double
 * accessors that all route through AsSmallInt. Null is kept as null internally but reported as
 * DBNull by InternalGetValue, and AsSmallInt reads it as 0 instead of throwing.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data;

[AllowFiltering(true)]
[PropertyDefType(typeof(FieldPropertyDef))]
[PropertyDataType(PropertyType.SmallInt)]
[ComVisible(false)]
public class SmallIntFieldProperty : FieldProperty
{
	private short? _value;

	public override PropertyType PropType => PropertyType.SmallInt;

	public override short AsSmallInt
	{
		get
		{
			if (IsNull)
			{
				return 0;
			}
			return Converter.ToInt16(Value);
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
			return AsSmallInt;
		}
		set
		{
			// Wider values are narrowed by a cast before storing, so setting AsDouble to 3.9
			// stores 3.
			AsSmallInt = (short)value;
		}
	}

	public override int AsInteger
	{
		get
		{
			return AsSmallInt;
		}
		set
		{
			AsSmallInt = (short)value;
		}
	}

	public override long AsLongInt
	{
		get
		{
			return AsSmallInt;
		}
		set
		{
			AsSmallInt = (short)value;
		}
	}

	public SmallIntFieldProperty(BizObject item)
		: base(item)
	{
		_value = null;
	}

	protected override object InternalGetValue()
	{
		short? value = this._value;
		if (value.HasValue)
		{
			return value.GetValueOrDefault();
		}
		return System.DBNull.Value;
	}

	protected override void InternalSetValue(object value)
	{
		// Both null and DBNull clear the value, so the DBNull returned by InternalGetValue can be
		// assigned back without conversion.
		if (value == null || value == System.DBNull.Value)
		{
			_value = null;
		}
		else
		{
			_value = Converter.ToInt16(value);
		}
	}

	protected override void ResetInternal()
	{
		_value = null;
	}

	public static implicit operator short(SmallIntFieldProperty obj)
	{
		// A null reference throws InvalidCastException rather than NullReferenceException.
		if (obj == null)
		{
			throw new InvalidCastException();
		}
		return obj.AsSmallInt;
	}

	public static implicit operator int(SmallIntFieldProperty obj)
	{
		return obj.AsInteger;
	}

	public static implicit operator long(SmallIntFieldProperty obj)
	{
		if (obj == null)
		{
			throw new InvalidCastException();
		}
		return obj.AsLongInt;
	}
}
