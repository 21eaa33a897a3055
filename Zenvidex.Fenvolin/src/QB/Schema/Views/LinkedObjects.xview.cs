/*
 * Describes the columns a query can read from one database view whose rows tie a related object to
 * an owner, including tree placement, object type and link kind. The constructor registers
 * seventeen columns through AddColumn, each with a column name and a PropertyType, and stores
 * every returned SourceColumn in a readonly field. The public properties return those stored
 * objects so the owning query can select and filter on them. Construction forwards the owning
 * SelectQueryBase and the alias to ViewBase, and the Obsolete attribute directs callers to
 * *.From.AddView<T>(alias).
 */
using System;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// Контроллер представления базы данных.
	/// </summary>
	[ViewId(Zenvidex.Fenvolin.QB.Views.LinkedObjects)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class LinkedObjects : ViewBase
	{
		/// <summary>
		/// This field is assigned once in the constructor and only read afterwards, so ID always
		/// returns the same SourceColumn for the life of this view object.
		/// </summary>
		private readonly SourceColumn idColumn;
		/// <summary>
		/// OwnerID returns the column named "ОбъектID", while ObjectID (objectIdColumn) returns
		/// "ОбъектСсылка", so property names and column names do not match one to one.
		/// </summary>
		private readonly SourceColumn ownerIdColumn;
		private readonly SourceColumn parentIdColumn;
		private readonly SourceColumn treeLevelColumn;
		private readonly SourceColumn sortOrderColumn;
		private readonly SourceColumn fullPathColumn;
		private readonly SourceColumn objectIdColumn;
		/// <summary>
		/// Notation returns the column registered as "ОбъектНомер", and Name returns
		/// "ОбъектНаименование".
		/// </summary>
		private readonly SourceColumn notationColumn;
		private readonly SourceColumn nameColumn;
		private readonly SourceColumn objectTypeIdColumn;
		private readonly SourceColumn objectTypeNameColumn;
		private readonly SourceColumn imageIndexColumn;
		private readonly SourceColumn linkTypeIdColumn;
		private readonly SourceColumn linkTypeNotationColumn;
		/// <summary>
		/// As in LinkedFiles, LinkTypeComment is backed by the column named "ВидСвязи", while
		/// Comment uses "Примечание".
		/// </summary>
		private readonly SourceColumn linkTypeCommentColumn;
		private readonly SourceColumn linkTypeUidColumn;
		private readonly SourceColumn commentColumn;

		///<summary>
		///Don't use it directly, replace with *.From.AddView&lt;T&gt;(alias)
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public LinkedObjects(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// Only the name string and the PropertyType reach AddColumn, so each string alone
			// identifies which view column the field stands for.
			idColumn = AddColumn("СвязанныйОбъектID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			ownerIdColumn = AddColumn("ОбъектID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// "РодительID", "УровеньДерева", "ПорядокСортировки" and "ПолныйПуть" are registered
			// as Identifier, Integer, Integer and Text. The view applies no nesting or ordering to
			// them, so any tree shape or order in the results comes from how a query uses these
			// columns.
			parentIdColumn = AddColumn("РодительID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			treeLevelColumn = AddColumn("УровеньДерева", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			sortOrderColumn = AddColumn("ПорядокСортировки", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			fullPathColumn = AddColumn("ПолныйПуть", Zenvidex.Fenvolin.Data.PropertyType.Text);
			objectIdColumn = AddColumn("ОбъектСсылка", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			notationColumn = AddColumn("ОбъектНомер", Zenvidex.Fenvolin.Data.PropertyType.Text);
			nameColumn = AddColumn("ОбъектНаименование", Zenvidex.Fenvolin.Data.PropertyType.Text);
			objectTypeIdColumn = AddColumn("ОбъектТипID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			objectTypeNameColumn = AddColumn("ОбъектТипИмя", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// ImageIndex is registered as Integer, so queries treat it as a number.
			imageIndexColumn = AddColumn("ИндексКартинки", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			// These four link-type columns use the same names and types as in LinkedFiles; the UID
			// again is Text, not Identifier. A query joining the two views on them can therefore
			// use matching names.
			linkTypeIdColumn = AddColumn("ВидСвязиID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			linkTypeNotationColumn = AddColumn("ВидСвязиПризнак", Zenvidex.Fenvolin.Data.PropertyType.Text);
			linkTypeCommentColumn = AddColumn("ВидСвязи", Zenvidex.Fenvolin.Data.PropertyType.Text);
			linkTypeUidColumn = AddColumn("ВидСвязиУИД", Zenvidex.Fenvolin.Data.PropertyType.Text);
			commentColumn = AddColumn("Примечание", Zenvidex.Fenvolin.Data.PropertyType.Text);
		}

		/// <summary>
		/// Ссылка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn ID { [MethodImpl(MethodImplOptions.NoInlining)] get { return idColumn; } }
		/// <summary>
		/// Ссылка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn OwnerID { [MethodImpl(MethodImplOptions.NoInlining)] get { return ownerIdColumn; } }
		/// <summary>
		/// Ссылка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn ParentID { [MethodImpl(MethodImplOptions.NoInlining)] get { return parentIdColumn; } }
		/// <summary>
		/// Число. Описание в DataBase.chm
		/// </summary>
		public SourceColumn TreeLevel { [MethodImpl(MethodImplOptions.NoInlining)] get { return treeLevelColumn; } }
		/// <summary>
		/// Число. Описание в DataBase.chm
		/// </summary>
		public SourceColumn SortOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return sortOrderColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn FullPath { [MethodImpl(MethodImplOptions.NoInlining)] get { return fullPathColumn; } }
		/// <summary>
		/// Ссылка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn ObjectID { [MethodImpl(MethodImplOptions.NoInlining)] get { return objectIdColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn Notation { [MethodImpl(MethodImplOptions.NoInlining)] get { return notationColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn Name { [MethodImpl(MethodImplOptions.NoInlining)] get { return nameColumn; } }
		/// <summary>
		/// Ссылка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn ObjectTypeID { [MethodImpl(MethodImplOptions.NoInlining)] get { return objectTypeIdColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn ObjectTypeName { [MethodImpl(MethodImplOptions.NoInlining)] get { return objectTypeNameColumn; } }
		/// <summary>
		/// Число. Описание в DataBase.chm
		/// </summary>
		public SourceColumn ImageIndex { [MethodImpl(MethodImplOptions.NoInlining)] get { return imageIndexColumn; } }
		/// <summary>
		/// Ссылка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn LinkTypeID { [MethodImpl(MethodImplOptions.NoInlining)] get { return linkTypeIdColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn LinkTypeNotation { [MethodImpl(MethodImplOptions.NoInlining)] get { return linkTypeNotationColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn LinkTypeComment { [MethodImpl(MethodImplOptions.NoInlining)] get { return linkTypeCommentColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn LinkTypeUID { [MethodImpl(MethodImplOptions.NoInlining)] get { return linkTypeUidColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn Comment { [MethodImpl(MethodImplOptions.NoInlining)] get { return commentColumn; } }
	}
}
