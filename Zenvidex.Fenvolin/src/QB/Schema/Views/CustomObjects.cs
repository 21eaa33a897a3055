/*
 * Exposes the columns of a view of custom objects to the query builder. The constructor maps each
 * underlying column to a PropertyType and stores the resulting SourceColumn, and the properties
 * return those stored columns. Because all fields are readonly, the column set is fixed once the
 * constructor has run.
 */
using System;
using System.Data.Common;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Schema;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	[ViewId(Zenvidex.Fenvolin.QB.Views.CustomObjects)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class CustomObjects : ViewBase
	{
		readonly SourceColumn _ID;
		readonly SourceColumn _Notation;
		readonly SourceColumn _Name;
		readonly SourceColumn _Comment;
		readonly SourceColumn _ObjectTypeID;
		readonly SourceColumn _ObjectTypeName;
		readonly SourceColumn _ImageIndex;

		/// <summary>
		/// Callers are meant to add this view through From.AddView&lt;T&gt;(alias); Obsolete only
		/// warns on a direct call.
		/// </summary>
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public CustomObjects(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// Id is an Identifier, the same type as Source_Id and Target_Id in the dependency
			// views, so those columns can be joined to it.
			_ID = AddColumn("Id", PropertyType.Identifier);
			_Notation = AddColumn("Code", PropertyType.Text);
			_Name = AddColumn("Text", PropertyType.Text);
			_Comment = AddColumn("Description", PropertyType.Text);
			// EntityId and EntityName give the object's type both as an Identifier and as text, so
			// a query can filter by either.
			_ObjectTypeID = AddColumn("EntityId", PropertyType.Identifier);
			_ObjectTypeName = AddColumn("EntityName", PropertyType.Text);
			_ImageIndex = AddColumn("Value", PropertyType.Integer);
		}

		/// <summary>
		/// 对象ID
		/// </summary>
		public SourceColumn ID { get { return _ID; } }
		/// <summary>
		/// 编号
		/// </summary>
		public SourceColumn Notation { get { return _Notation; } }
		/// <summary>
		/// 名称
		/// </summary>
		public SourceColumn Name { get { return _Name; } }
		/// <summary>
		/// 备注
		/// </summary>
		public SourceColumn Comment { get { return _Comment; } }
		/// <summary>
		/// 实体ID
		/// </summary>
		public SourceColumn ObjectTypeID { get { return _ObjectTypeID; } }
		/// <summary>
		/// 实体代码
		/// </summary>
		public SourceColumn ObjectTypeName { get { return _ObjectTypeName; } }
		/// <summary>
		/// 图片索引
		/// </summary>
		public SourceColumn ImageIndex { get { return _ImageIndex; } }
	}

}
