/*
 * Describes a view of form menu entries to the query builder. The constructor gives each column
 * its underlying name and PropertyType and keeps the SourceColumn that AddColumn returns in a
 * readonly field. Read-only properties hand those same objects to query code for selecting,
 * filtering and joining. The fields are readonly and set only in the constructor, so an instance
 * exposes a fixed set of columns for the alias it was built with. Property names do not follow the
 * underlying column names, so the string passed to AddColumn, not the property name, decides which
 * column a query reads.
 */
using System;
using System.Data.Common;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Data.Schema;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// ViewId ties this class to its Views.CustomizeForms entry, and ComVisible(false) keeps the
	/// type hidden from COM callers.
	/// </summary>
	[ViewId(Zenvidex.Fenvolin.QB.Views.CustomizeForms)]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class CustomizeForms : ViewBase
	{
		/// <summary>
		/// Each field holds the SourceColumn from one AddColumn call in the constructor, and the
		/// matching property returns it unchanged.
		/// </summary>
		readonly SourceColumn _MacroID;
		readonly SourceColumn _LinkID;
		readonly SourceColumn _ParentID;
		readonly SourceColumn _TreeLevel;
		readonly SourceColumn _SortOrder;
		readonly SourceColumn _MacroName;
		readonly SourceColumn _ImageIndex;
		readonly SourceColumn _MethodName;
		readonly SourceColumn _Shortcut;
		readonly SourceColumn _IconID;
		readonly SourceColumn _Comment;
		readonly SourceColumn _BeforeGuid;
		readonly SourceColumn _BeginGroup;
		readonly SourceColumn _IsMenu;
		readonly SourceColumn _MenuCaption;
		readonly SourceColumn _MenuIconID;
		readonly SourceColumn _ObjectID;
		readonly SourceColumn _FormTypeName;

		/// <summary>
		/// The Obsolete message points callers to From.AddView&lt;T&gt;(alias), but without the
		/// error flag a direct call only raises a compiler warning.
		/// </summary>
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public CustomizeForms(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// AttachedFormId, AttachedObjectId and ParentId are all Identifier columns. A second
			// alias of this view can therefore join its ParentID to this alias's MacroID, with
			// Level reported as TreeLevel alongside.
			_MacroID = AddColumn("AttachedFormId", PropertyType.Identifier);
			_LinkID = AddColumn("AttachedObjectId", PropertyType.Identifier);
			_ParentID = AddColumn("ParentId", PropertyType.Identifier);
			_TreeLevel = AddColumn("Level", PropertyType.Integer);
			_SortOrder = AddColumn("SortOrder", PropertyType.Integer);
			// Text and Value also appear in CustomObjects, where they back Name and ImageIndex.
			// Here they back MacroName and ImageIndex.
			_MacroName = AddColumn("Text", PropertyType.Text);
			_ImageIndex = AddColumn("Value", PropertyType.Integer);
			_MethodName = AddColumn("UserOrder", PropertyType.Text);
			_Shortcut = AddColumn("CreationTime", PropertyType.Integer);
			_IconID = AddColumn("AttachedModuleId", PropertyType.Identifier);
			_Comment = AddColumn("Description", PropertyType.Text);
			// BeforeGuid is typed GUID rather than Identifier, unlike every other id column in
			// this view.
			_BeforeGuid = AddColumn("BeforeGuid", PropertyType.GUID);
			_BeginGroup = AddColumn("BeginGroup", PropertyType.Boolean);
			// ContextMenu and BeginGroup are Boolean columns, so filters on IsMenu and BeginGroup
			// compare them with true or false.
			_IsMenu = AddColumn("ContextMenu", PropertyType.Boolean);
			_MenuCaption = AddColumn("GroupCaption", PropertyType.Text);
			_MenuIconID = AddColumn("GroupIconId", PropertyType.Identifier);
			// LayoutId and LayoutType back ObjectID and FormTypeName. They pair an object's
			// Identifier with the text name of its form type.
			_ObjectID = AddColumn("LayoutId", PropertyType.Identifier);
			_FormTypeName = AddColumn("LayoutType", PropertyType.Text);
		}

		/// <summary>
		/// 分类宏ID
		/// </summary>
		public SourceColumn MacroID { get { return _MacroID; } }
		/// <summary>
		/// 关系对象ID
		/// </summary>
		public SourceColumn LinkID { get { return _LinkID; } }
		/// <summary>
		/// 上级分类宏ID
		/// </summary>
		public SourceColumn ParentID { get { return _ParentID; } }
		/// <summary>
		/// 层级
		/// </summary>
		public SourceColumn TreeLevel { get { return _TreeLevel; } }
		/// <summary>
		/// 排序号
		/// </summary>
		public SourceColumn SortOrder { get { return _SortOrder; } }
		/// <summary>
		/// 宏名称
		/// </summary>
		public SourceColumn MacroName { get { return _MacroName; } }
		/// <summary>
		/// 图片索引
		/// </summary>
		public SourceColumn ImageIndex { get { return _ImageIndex; } }
		/// <summary>
		/// 方法名
		/// </summary>
		public SourceColumn MethodName { get { return _MethodName; } }
		/// <summary>
		/// 快捷键
		/// </summary>
		public SourceColumn Shortcut { get { return _Shortcut; } }
		/// <summary>
		/// 菜单图标ID
		/// </summary>
		public SourceColumn IconID { get { return _IconID; } }
		/// <summary>
		/// 备注
		/// </summary>
		public SourceColumn Comment { get { return _Comment; } }
		/// <summary>
		/// 插入位置的菜单guid
		/// </summary>
		public SourceColumn BeforeGuid { get { return _BeforeGuid; } }
		/// <summary>
		/// 开始组
		/// </summary>
		public SourceColumn BeginGroup { get { return _BeginGroup; } }
		/// <summary>
		/// 快捷菜单
		/// </summary>
		public SourceColumn IsMenu { get { return _IsMenu; } }
		/// <summary>
		/// 菜单标题扩展
		/// </summary>
		public SourceColumn MenuCaption { get { return _MenuCaption; } }
		/// <summary>
		/// 菜单图标扩展
		/// </summary>
		public SourceColumn MenuIconID { get { return _MenuIconID; } }
		/// <summary>
		/// 对象ID
		/// </summary>
		public SourceColumn ObjectID { get { return _ObjectID; } }
		/// <summary>
		/// 自定义窗体类型
		/// </summary>
		public SourceColumn FormTypeName { get { return _FormTypeName; } }
	}

}
