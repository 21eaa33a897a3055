/*
 * Binds a business-object property to one column of the owning data object's DataRow. Reads return
 * the in-memory value when the property is modified or there is no row. Otherwise they return the
 * row's column value, passed through PrepareFieldValue. Initialize seeds new items from the owning
 * list's parameter named by ParamName. Post writes modified values to the row, or copies the list
 * parameter into the row when the field is still null. Subclasses supply the value storage, and
 * the FieldPropertyDef is cast and cached on first use.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// 模块参数BizObject属性抽象类
	/// </summary>
	[AllowFiltering(true)]
	[PropertyDefType(typeof(FieldPropertyDef))]
	[ComVisible(false)]
	public abstract class FieldProperty : Property, IValueListProperty
	{
		/// <summary>
		/// Cached cast of PropertyDef, filled only by CheckFieldPropertyDef and never reset, so it
		/// is read through the FieldPropertyDef property.
		/// </summary>
		private FieldPropertyDef _fieldPropDef;
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="item">所属模块参数BizObject</param>
		protected FieldProperty(BizObject item)
            : base(item)
		{
		}
		/// <summary>
		/// 检查模块参数BizObject属性
		/// </summary>
		private void CheckFieldPropertyDef()
		{
			if (_fieldPropDef != null)
			{
				return;
			}

			// When PropertyDef is of another type the cache stays null, so every later access
			// repeats the cast and throws again.
			_fieldPropDef = PropertyDef as FieldPropertyDef;
			if (_fieldPropDef == null)
			{
				throw new InvalidPropertyDefException(this, PropertyDef.ToString());
			}
		}
		/// <summary>
		/// 模块参数BizObject值
		/// </summary>
		public override object Value
		{
			get
			{
				Validate();
				// An unmodified value is read from the row rather than from the in-memory copy;
				// with no row there is nothing stored, so the in-memory value is returned.
				if (Modified || DataRow == null)
				{
					return InternalGetValue();
				}
				return OldValue;
			}
			set
			{
				base.Value = value;
			}
		}

		/// <summary>
		/// 模块参数BizObject是否为空
		/// </summary>
		public override bool IsNull
		{
			get
			{
				Validate();
				object current = Value;
				return current == null || current == DBNull.Value;
			}
		}
		/// <summary>
		/// 数据BizObject
		/// </summary>
		protected DataObject DataObject
		{
			get
			{
				return GetDataObject(Owner);
			}
		}
		/// <summary>
		/// 获取数据BizObject
		/// </summary>
		/// <param name="bizObject">数据BizObject</param>
		/// <returns>数据BizObject</returns>
		private DataObject GetDataObject(BizObject bizObject)
		{
			DataObject retOBJ = bizObject as DataObject;
			if (retOBJ != null)
			{
				return retOBJ;
			}
			throw new InvalidBizObjectTypeException(this, bizObject.ToString());
		}
		/// <summary>
		/// 准备字段值
		/// </summary>
		/// <param name="fieldValue">字段值</param>
		/// <returns>字段值</returns>
		protected virtual object PrepareFieldValue(object fieldValue)
		{
			return fieldValue;
		}
		/// <summary>
		/// 获取数据行记录字段值
		/// </summary>
		/// <param name="fieldName">字段名</param>
		/// <returns>字段值</returns>
		protected object GetDataRowValue(string fieldName)
		{
			// A field name missing from the table yields null rather than an exception, so such a
			// field reads as null.
			if (DataRow.Table.Columns.Contains(fieldName))
			{
				return DataRow[fieldName];
			}
			return null;
		}
		/// <summary>
		/// 旧字段值
		/// </summary>
		public override object OldValue
		{
			get
			{
				if (DataRow == null)
				{
					return null;
				}
				// Subclasses can convert the raw column value in PrepareFieldValue before it is
				// returned as the old value.
				return PrepareFieldValue(GetDataRowValue(FieldName));
			}
		}
		/// <summary>
		/// 数据行记录
		/// </summary>
		protected DataRow DataRow
		{
			get
			{
				return DataObject.DataRow;
			}
		}
		/// <summary>
		/// 组成对应数据库列的字段
		/// </summary>
		protected FieldPropertyDef FieldPropertyDef
		{
			get
			{
				CheckFieldPropertyDef();
				return _fieldPropDef;
			}
		}
		/// <summary>
		/// 字段名
		/// </summary>
		protected internal string FieldName
		{
			get
			{
				return FieldPropertyDef.FieldName;
			}
		}
		/// <summary>
		/// 参数名
		/// </summary>
		protected internal string ParamName
		{
			get
			{
				return FieldPropertyDef.ParamName;
			}
		}
		/// <summary>
		/// 后置字段值。
		/// 1. 在子类中重载此属性以定制如何处理值为null或为空字符串的情况。
		/// 2. 当值为null时，默认为数据库NULL值；
		/// 3. 当值为空字符串时，默认为空字符串；
		///</summary>
		protected virtual object PostValue
		{
			get
			{
				return InternalGetValue();
			}
		}
		/// <summary>
		/// 后置操作
		/// </summary>
		protected internal override void Post()
		{
			// Only modified values are written, and null is stored as DBNull.Value, the row's
			// marker for a database NULL.
			if (Modified)
			{
				DataRow[FieldName] = PostValue ?? DBNull.Value;
				return;
			}
			// An unmodified field that still reads as null takes the list parameter directly in
			// the row, so a column left empty still receives its default when posted.
			if (!string.IsNullOrEmpty(ParamName) && IsNull)
			{
				DataObject.DataObjectList.CopyParamValue(DataRow, FieldName, ParamName);
			}
		}
		/// <summary>
		/// 初始化值
		/// </summary>
		protected internal override void Initialize()
		{
			base.Initialize();
			// Only new items take a parameter default; existing rows keep their loaded values.
			if (!DataObject.IsNewItem)
			{
				return;
			}
			if (!string.IsNullOrEmpty(ParamName))
			{
				DirectValue = DataObject.DataObjectList.GetParamValue(ParamName);
			}
		}
		/// <summary>
		/// 键值列表
		/// </summary>
		protected KeyValueList KeyValueItems
		{
			get
			{
				// Goes through the explicit interface member, which passes this property and the
				// def's list to the owner and returns the list the owner gives back.
				return ((IValueListProperty)this).KeyValueItems;
			}
		}
		#region IValueListProperty 成员
		ArrayList IValueListProperty.Items
		{
			get
			{
				return Owner.InternalGetValueList(this, PropertyDef.Items);
			}
		}
		KeyValueList IValueListProperty.KeyValueItems
		{
			get
			{
				return Owner.InternalGetKeyValueList(this, PropertyDef.KeyValueItems);
			}
		}
		#endregion
	}
}
