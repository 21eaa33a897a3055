/*
 * Makes an identifier property generate its own value. Whenever the value is read while it is
 * null, CheckValue gets a new id from the application, using the generator named in the
 * IdentityFieldPropertyDef, and stores it. New items are marked modified at initialization, so
 * Post writes their id to the row. IsNull reads the base value without calling CheckValue,
 * which keeps it from triggering generation; PostValue calls CheckValue before posting.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// 标识模块参数BizObject属性
	/// </summary>
	[AllowFiltering(true)]
	[PropertyDefType(typeof(IdentityFieldPropertyDef))]
	[ComVisible(false)]
	[PropertyDataType(PropertyType.Identifier)]
	public class IdentityFieldProperty : IdFieldProperty
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="item">所属模块参数BizObject</param>
		public IdentityFieldProperty(BizObject item)
            : base(item)
		{
		}
		/// <summary>
		/// 初始化
		/// </summary>
		protected internal override void Initialize()
		{
			base.Initialize();
			if (Owner.IsNewItem)
			{
				// Marking new items modified makes Post write this field instead of copying a
				// parameter default into the row.
				SetModified(true);
			}
		}
		/// <summary>
		/// 内部获取模块参数BizObject属性值。
		///	1. 在访问行实际值之前先检查该字段是否为空，为空时自动获取标识值。
		///	2. Loopup时，其查询操作也需要调用的标识。
		///</summary>
		protected override object InternalGetValue()
		{
			CheckValue();
			return base.InternalGetValue();
		}
		/// <summary>
		/// 作为整数
		///</summary>
		///<exception cref="T:System.NotSupportedException">不支持不正确的参数类型。</exception>
		/// <remarks>
		/// 1. 在获取整数值之前先检查该模块参数BizObject属性是否为空，为空时自动获取标识值。
		/// 2. 设置模块参数BizObject整数值将产生一个异常。
		///</remarks>
		public override long AsLongInt
		{
			get
			{
				CheckValue();
				return base.AsLongInt;
			}
			set
			{
				// Setting AsLongInt always throws NotSupportedException.
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// 模块参数BizObject是否为空
		///</summary>
		public override bool IsNull
		{
			get
			{
				Validate();
				// base.InternalGetValue is used instead of Value because the overridden
				// InternalGetValue calls CheckValue, which calls IsNull again and would recurse.
				object current = Modified ? base.InternalGetValue() : OldValue;
				return current == null || current == DBNull.Value;
			}
		}
		/// <summary>
		/// 后置字段值
		///</summary>
		/// <remarks>
		/// 1. 在访问后置字段值之前先检查该字段是否为空，为空时自动获取标识值。
		/// 2. 当模块参数BizObject值为Null时，数据库的字段值置为Null；
		/// 3. 当模块参数BizObject值为空字符串时，数据库的字段值置为空字符串。
		///</remarks>
		protected override object PostValue
		{
			get
			{
				// An id that was never read is generated here before Post writes it.
				CheckValue();
				return base.InternalGetValue();
			}
		}
		/// <summary>
		/// 检查值
		/// </summary>
		private void CheckValue()
		{
			Validate();
			if (IsNull)
			{
				// Example: the first read on a new item finds the value null, so GetNewID's result
				// is stored, and later reads return that same id.
				InternalSetValue(GetNewID());
			}
		}
		/// <summary>
		/// 获取新标识值
		/// </summary>
		/// <returns>新标识值</returns>
		private long GetNewID()
		{
			return Owner.Owner.Application.GetNewId(((IdentityFieldPropertyDef)PropertyDef).Generator);
		}
	}
}
