/*
 * Exposes a view of links between objects to the query builder, one row per link from a source
 * object to a target object. The constructor maps each underlying column and its PropertyType to a
 * readonly SourceColumn, and the properties return them unchanged. Columns prefixed Target_
 * describe the linked object, so a query gets its name, code, description and type without a
 * second join.
 */
using System;
using System.Data.Common;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Schema;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	[ViewId(Zenvidex.Fenvolin.QB.Views.Dependencies)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class Dependencies : ViewBase
	{
		readonly SourceColumn _ID;
		readonly SourceColumn _ObjectID;
		readonly SourceColumn _DependentObjectID;
		readonly SourceColumn _ObjectName;
		readonly SourceColumn _ObjectNotation;
		readonly SourceColumn _FieldDescription;
		readonly SourceColumn _ObjectTypeName;
		readonly SourceColumn _ObjectTypeID;
		readonly SourceColumn _ImageIndex;
		readonly SourceColumn _DependencyType;

		/// <summary>
		/// As in the other views, Obsolete points callers to From.AddView&lt;T&gt;(alias) and only
		/// warns on direct use.
		/// </summary>
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public Dependencies(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			_ID = AddColumn("Id", PropertyType.Identifier);
			// Source_Id is the object the link starts from and Target_Id the object it points at.
			// Both are Identifiers, so either can be joined to CustomObjects.ID.
			_ObjectID = AddColumn("Source_Id", PropertyType.Identifier);
			_DependentObjectID = AddColumn("Target_Id", PropertyType.Identifier);
			_ObjectName = AddColumn("Target_Text", PropertyType.Text);
			_ObjectNotation = AddColumn("Target_Code", PropertyType.Text);
			_FieldDescription = AddColumn("Target_Description", PropertyType.Text);
			_ObjectTypeName = AddColumn("Target_EntityName", PropertyType.Text);
			_ObjectTypeID = AddColumn("Target_EntityId", PropertyType.Identifier);
			_ImageIndex = AddColumn("Value", PropertyType.Integer);
			// Tag is read as an Integer, so DependencyType is compared with whole numbers rather
			// than names.
			_DependencyType = AddColumn("Tag", PropertyType.Integer);
		}

		/// <summary>
		/// 关系表ID
		/// </summary>
		public SourceColumn ID { get { return _ID; } }
		/// <summary>
		/// 对象ID
		/// </summary>
		public SourceColumn ObjectID { get { return _ObjectID; } }
		/// <summary>
		/// 关联对象
		/// </summary>
		public SourceColumn DependentObjectID { get { return _DependentObjectID; } }
		/// <summary>
		/// 关联对象
		/// </summary>
		public SourceColumn ObjectName { get { return _ObjectName; } }
		/// <summary>
		/// 编号
		/// </summary>
		public SourceColumn ObjectNotation { get { return _ObjectNotation; } }
		/// <summary>
		/// 描述
		/// </summary>
		public SourceColumn FieldDescription { get { return _FieldDescription; } }
		/// <summary>
		/// ObjectTypeName and ObjectTypeID read Target_EntityName and Target_EntityId, the target's
		/// type, and ImageIndex reads the Value column.
		/// </summary>
		public SourceColumn ObjectTypeName { get { return _ObjectTypeName; } }
		public SourceColumn ObjectTypeID { get { return _ObjectTypeID; } }
		public SourceColumn ImageIndex { get { return _ImageIndex; } }
		/// <summary>
		/// 对象类型:0:关联表
		///4:字段
		///6字段约束等
		/// </summary>
		public SourceColumn DependencyType { get { return _DependencyType; } }
	}

}
