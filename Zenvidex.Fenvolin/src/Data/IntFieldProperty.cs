/*
 * Holds an integer property as a nullable int, reading an unset value as DBNull.Value and
 * converting inputs with Converter.ToInt32. AsDouble and AsLongInt are views over AsInteger. They
 * share its null-as-zero reading and narrow incoming values to int.
 */
using System;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// 整数模块参数BizObject属性类
	/// </summary>
	[PropertyDataType(PropertyType.Integer)]
	[PropertyDefType(typeof(FieldPropertyDef))]
	[AllowFiltering(true)]
	[ComVisible(false)]
	public class IntFieldProperty : FieldProperty
	{
		/// <summary>
		/// Null means no value, which InternalGetValue reports as DBNull.Value.
		/// </summary>
		private int? _value;
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="item">所属模块参数BizObject属性</param>
		public IntFieldProperty(BizObject item): base(item)
		{
			_value = null;
		}
		/// <summary>
		/// 内部获取模块参数BizObject值
		/// </summary>
		/// <returns>模块参数BizObject值</returns>
		protected override object InternalGetValue()
		{
			if (_value.HasValue)
			{
				return _value.Value;
			}
			return DBNull.Value;
		}
		/// <summary>
		/// 内部设置模块参数BizObject值
		/// </summary>
		/// <param name="value">模块参数BizObject值</param>
		protected override void InternalSetValue(object value)
		{
			if (value == null || value == DBNull.Value)
			{
				_value = null;
				return;
			}
			_value = Converter.ToInt32(value);
		}
		/// <summary>
		/// 作为整数
		/// </summary>
		/// <exception cref="T:System.InvalidCastException">无效强制类型转换运算符。</exception>
		/// <remarks>
		/// 1. 如果模块参数BizObject值为空，则获取值为0。
		/// 2. 如果模块参数BizObject值不为空，则获取模块参数BizObject的整数值。
		///</remarks>
		public override int AsInteger
		{
			get
			{
				if (IsNull)
				{
					// A null field reads as 0, the same as a stored zero.
					return 0;
				}
				// The conversion is applied to Value, which for an unmodified property is the
				// row's column and need not already be an int.
				return Converter.ToInt32(Value);
			}
			set
			{
				Value = value;
			}
		}
		/// <summary>
		/// 作为双字（浮点数）
		/// </summary>
		public override double AsDouble
		{
			get
			{
				return AsInteger;
			}
			set
			{
				// The cast truncates toward zero: 2.9 becomes 2 and -2.9 becomes -2; in the
				// default unchecked context an out-of-range double gives an unspecified int.
				AsInteger = (int)value;
			}
		}
		/// <summary>
		/// 作为长整数
		/// </summary>
		public override long AsLongInt
		{
			get
			{
				return AsInteger;
			}
			set
			{
				// In the default unchecked context the cast keeps the low 32 bits, so 4294967297
				// becomes 1.
				AsInteger = (int)value;
			}
		}

		/// <summary>
		/// 属性类型
		/// </summary>
		public override PropertyType PropType
		{
			get
			{
				return PropertyType.Integer;
			}
		}
		/// <summary>
		/// 内部重设模块参数BizObject值
		/// </summary>
		protected override void ResetInternal()
		{
			_value = null;
		}
		/// <summary>
		/// 整数模块参数BizObject属性隐式转换为整数
		/// </summary>
		/// <param name="obj">模块参数BizObject属性</param>
		/// <returns>整数</returns>
		public static implicit operator int(IntFieldProperty obj)
		{
			if (obj == null)
			{
				// A null reference has no value to convert, so it throws InvalidCastException
				// instead of reading as 0.
				throw new InvalidCastException();
			}
			return obj.AsInteger;
		}
	}
}
