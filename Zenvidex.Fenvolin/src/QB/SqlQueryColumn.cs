/*
 * Presents one column of a combined query's result as a named, captioned column by wrapping a
 * union column. Name and type are read live from the wrapped column, while the owner is fixed from
 * that column at construction. The same owner object answers both owner interfaces. Caption and
 * property role are local settings, and they are written to XML along with the owner and the
 * wrapped column's name.
 */
using System;

using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	/// <summary>
	/// 封装评估查询结果集时的SQL查询列.
	/// </summary>
	public class SqlQueryColumn : System.MarshalByRefObject, IColumn, INamed, IOwned<SqlQuery>, IOwned<Union>, IWrapper<UnionColumn>, IXmlAware
	{
		/// <summary>
		/// Set once from the first wrapped column; replacing the wrapped column later does not
		/// change it.
		/// </summary>
		private readonly SqlQuery _owner;
		private PropertyRole _propertyRole;
		private string _caption;
		private UnionColumn _column;
		/// <summary>
		/// 标题分隔符.
		/// </summary>
		public const string CaptionSeparator = "||";

		/// <summary>
		/// 创建一个新的<c>SqlQueryColumn</c>实例.
		/// </summary>
		/// <param name="column">包装的联合列.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SqlQueryColumn(UnionColumn column)
		{
			_column = column;
			_propertyRole = PropertyRole.Default;
			// The wrapped column's owner must be a SqlQuery or the cast throws
			// InvalidCastException, and a null column throws as soon as its Owner is read.
			_owner = (SqlQuery)_column.Owner;
		}

		/// <summary>
		/// 标题.
		/// </summary>
		/// <value>标题.</value>
		public string Caption 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _caption;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_caption = value;
			}
		}

		/// <summary>
		/// 属性角色.
		/// </summary>
		/// <value>属性角色.</value>
		public PropertyRole PropertyRole
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _propertyRole;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_propertyRole = value;
			}
		}

		/// <summary>
		/// 数据列属性类型.
		/// </summary>
		/// <value>数据列属性类型.</value>
		public PropertyType PropType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Delegates to the current wrapped column, so it follows any replacement made
				// through Wrappee.
				return _column.PropType;
			}
		}

		/// <summary>
		/// 名称，只读.
		/// </summary>
		/// <value>列名.</value>
		public string Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _column.Name;
			}
		}

		/// <summary>
		/// 包含的联合列.
		/// </summary>
		/// <value>联合列.</value>
		UnionColumn IWrapper<UnionColumn>.Wrappee
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _column;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Replaces the source of Name and PropType; Owner keeps the query set at
				// construction.
				_column = value;
			}
		}

		/// <summary>
		/// 拥有者<c>SqlQuery</c>对象.
		/// </summary>
		/// <value>拥有该<c>SqlQueryColumn</c>的<c>SqlQuery</c>.</value>
		public SqlQuery Owner
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _owner;
			}
		}

		Union IOwned<Union>.Owner
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{ 
				// The same SqlQuery object is returned as the Union owner.
				return _owner; 
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IXmlAware.ToXml(XmlInfo info)
		{
			info.AddValue(_owner, "Owner");
			// Only the column name is written, not the wrapped column itself; the caption is null
			// if it was never set, and the role is saved by its enum name.
			info.AddString(_column.Name,"Name");
			info.AddString(_caption, "Caption");
			info.AddString(_propertyRole.ToString(), "PropertyRole");
		}
	}
}
