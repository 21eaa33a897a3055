/*
 * Stores a GUID property as a nullable Guid, converting incoming values through their string form
 * and reporting an unset value as DBNull.Value. AsGuid and the implicit conversion read through
 * Value. An unmodified property therefore returns the row's column, which may hold text, and that
 * text is parsed.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// GUID模块参数BizObject属性类
	/// </summary>
	/// <remarks>
	/// 其本质是数据库中的字符。
	/// </remarks>
	[PropertyDataType(PropertyType.GUID)]
	[ComVisible(false)]
	[PropertyDefType(typeof(FieldPropertyDef))]
	[AllowFiltering(true)]
	public class GUIDFieldProperty : FieldProperty
	{
		/// <summary>
		/// Null means no value, which InternalGetValue reports as DBNull.Value.
		/// </summary>
		private Guid? _value;
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="item">所属模块参数BizObject属性</param>
		public GUIDFieldProperty(BizObject item): base(item)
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
			// Any non-null input is parsed from its ToString() text, so both Guid and string
			// values are accepted; text not in a GUID format makes the Guid constructor throw
			// FormatException.
			_value = new Guid(value.ToString());
		}
		/// <summary>
		/// 内部重设模块参数BizObject值
		/// </summary>
		protected override void ResetInternal()
		{
			_value = null;
		}
		/// <summary>
		/// 作为Guid
		/// </summary>
		public override Guid AsGuid
		{
			get
			{
				// A null field reads as Guid.Empty, so it cannot be told apart here from a stored
				// empty GUID.
				if (IsNull)
				{
					return Guid.Empty;
				}
				// The row column can hold the GUID as text, so string values are parsed rather
				// than cast.
				if (Value is string x)
				{
					return new Guid(x);
				}
				return (Guid)Value;
			}
			set
			{
				Value = value;
			}
		}
		/// <summary>
		/// 属性类型
		/// </summary>
		public override PropertyType PropType
		{
			get
			{
				return PropertyType.GUID;
			}
		}
		/// <summary>
		/// GUID模块参数BizObject属性隐式转换为Guid
		/// </summary>
		/// <param name="obj">GUID模块参数BizObject属性</param>
		/// <returns>Guid</returns>
		public static implicit operator Guid(GUIDFieldProperty obj)
		{
			if (obj == null)
			{
				throw new InvalidCastException();
			}
			return obj.AsGuid;
		}
	}
}
