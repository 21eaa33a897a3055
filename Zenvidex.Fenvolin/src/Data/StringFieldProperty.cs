/*
 * Holds the text value of one record field, storing null for both null and DBNull and any other
 * value as its Converter text. When the record posts, text that is empty or only whitespace is
 * sent as null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[AllowFiltering(true)]
	[PropertyDataType(PropertyType.Text)]
	[ComVisible(false)]
	[PropertyDefType(typeof(FieldPropertyDef))]
	public class StringFieldProperty : FieldProperty
	{
		private string _value;

		public override PropertyType PropType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PropertyType.Text;
			}
		}

		protected override object PostValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = Converter.ToString(base.PostValue);
				// The text form is only tested; the value posted is the base value itself. For
				// example "   " posts null, while " a " posts " a " untrimmed.
				return (!(string.IsNullOrEmpty(text) || string.IsNullOrEmpty(text.Trim()))) ? base.PostValue : null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StringFieldProperty(BizObject item)
			: base(item)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override object InternalGetValue()
		{
			return _value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InternalSetValue(object value)
		{
			// Null and DBNull both become null, so reading the value back never yields DBNull.
			if (value == null || value == DBNull.Value)
			{
				_value = null;
			}
			else
			{
				_value = Converter.ToString(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ResetInternal()
		{
			_value = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static implicit operator string(StringFieldProperty obj)
		{
			// A null reference does not convert to a null string; it throws InvalidCastException.
			if (obj == null)
			{
				throw new InvalidCastException();
			}
			return obj.AsString;
		}
	}
}
