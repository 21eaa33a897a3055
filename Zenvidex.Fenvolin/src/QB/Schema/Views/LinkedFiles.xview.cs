/*
 * Describes the columns a query can read from one database view whose rows tie a file to an owner.
 * The constructor registers nineteen columns with the base view through AddColumn, giving each a
 * column name and a PropertyType, and keeps every returned SourceColumn in a readonly field. The
 * public properties hand back those same SourceColumn objects, so callers can use them in the
 * select lists and filters of the owning query. The owning SelectQueryBase and the alias go
 * straight to ViewBase, and the Obsolete attribute points callers to *.From.AddView<T>(alias)
 * instead of calling the constructor directly.
 */
using System;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// Контроллер представления базы данных.
	/// </summary>
	[ViewId(Zenvidex.Fenvolin.QB.Views.LinkedFiles)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class LinkedFiles : ViewBase
	{
		/// <summary>
		/// This field is set once in the constructor from the AddColumn result for
		/// "СвязанныйФайлID", and ID returns it unchanged; every readonly field in this class
		/// follows the same pattern.
		/// </summary>
		private readonly SourceColumn idColumn;
		private readonly SourceColumn ownerIdColumn;
		private readonly SourceColumn fileIdColumn;
		/// <summary>
		/// Holds the "ФайлВладелецID" column, which is a separate Identifier from the "ВладелецID"
		/// column in ownerIdColumn, so a filter must pick the one it means.
		/// </summary>
		private readonly SourceColumn fileOwnerIdColumn;
		private readonly SourceColumn fileNameColumn;
		private readonly SourceColumn fileDateColumn;
		private readonly SourceColumn fileSizeColumn;
		private readonly SourceColumn fileAttributesColumn;
		private readonly SourceColumn fileDataColumn;
		private readonly SourceColumn filePathColumn;
		private readonly SourceColumn isActiveColumn;
		private readonly SourceColumn lockerIdColumn;
		private readonly SourceColumn lockerNameColumn;
		private readonly SourceColumn lockDateColumn;
		private readonly SourceColumn linkTypeIdColumn;
		private readonly SourceColumn linkTypeNotationColumn;
		/// <summary>
		/// Backs LinkTypeComment even though the column it holds is registered under "ВидСвязи".
		/// Anyone searching by column name should look here and not in the comment column
		/// "Примечание".
		/// </summary>
		private readonly SourceColumn linkTypeCommentColumn;
		private readonly SourceColumn linkTypeUidColumn;
		private readonly SourceColumn commentColumn;

		///<summary>
		///Don't use it directly, replace with *.From.AddView&lt;T&gt;(alias)
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public LinkedFiles(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// AddColumn receives only the name string and the PropertyType, so the string, not the
			// C# field or property name, is what identifies the column to the base view. Renaming
			// a field leaves the query unchanged, but changing a string changes which column is
			// used.
			idColumn = AddColumn("СвязанныйФайлID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			ownerIdColumn = AddColumn("ВладелецID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			fileIdColumn = AddColumn("ФайлID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			fileOwnerIdColumn = AddColumn("ФайлВладелецID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			fileNameColumn = AddColumn("ИмяФайла", Zenvidex.Fenvolin.Data.PropertyType.Text);
			fileDateColumn = AddColumn("ДатаФайла", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
			// Size and the attributes on the next line are both registered as Integer, so filters
			// on them work with numbers, not text.
			fileSizeColumn = AddColumn("РазмерФайла", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			fileAttributesColumn = AddColumn("Атрибуты", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			// This is the only Binary column in this view, and FileData exposes it like any other
			// SourceColumn.
			fileDataColumn = AddColumn("ДанныеФайла", Zenvidex.Fenvolin.Data.PropertyType.Binary);
			// FilePath is backed by the column named "СсылкаНаФайл" and typed Text, apart from the
			// Binary column above.
			filePathColumn = AddColumn("СсылкаНаФайл", Zenvidex.Fenvolin.Data.PropertyType.Text);
			isActiveColumn = AddColumn("Активен", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
			lockerIdColumn = AddColumn("БлокировалID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			lockerNameColumn = AddColumn("БлокировалНаименование", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// LockDate maps to the column named "ДатаПомещения", which is registered as DateTime
			// like "ДатаФайла".
			lockDateColumn = AddColumn("ДатаПомещения", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
			linkTypeIdColumn = AddColumn("ВидСвязиID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			linkTypeNotationColumn = AddColumn("ВидСвязиПризнак", Zenvidex.Fenvolin.Data.PropertyType.Text);
			linkTypeCommentColumn = AddColumn("ВидСвязи", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// The link-type UID is registered as Text, unlike the Identifier-typed "ВидСвязиID",
			// so any value compared against it has to be text.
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
		public SourceColumn FileID { [MethodImpl(MethodImplOptions.NoInlining)] get { return fileIdColumn; } }
		/// <summary>
		/// Ссылка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn FileOwnerID { [MethodImpl(MethodImplOptions.NoInlining)] get { return fileOwnerIdColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn FileName { [MethodImpl(MethodImplOptions.NoInlining)] get { return fileNameColumn; } }
		/// <summary>
		/// Дата и время. Описание в DataBase.chm
		/// </summary>
		public SourceColumn FileDate { [MethodImpl(MethodImplOptions.NoInlining)] get { return fileDateColumn; } }
		/// <summary>
		/// Число. Описание в DataBase.chm
		/// </summary>
		public SourceColumn FileSize { [MethodImpl(MethodImplOptions.NoInlining)] get { return fileSizeColumn; } }
		/// <summary>
		/// Число. Описание в DataBase.chm
		/// </summary>
		public SourceColumn FileAttributes { [MethodImpl(MethodImplOptions.NoInlining)] get { return fileAttributesColumn; } }
		/// <summary>
		/// Двоичные данные. Описание в DataBase.chm
		/// </summary>
		public SourceColumn FileData { [MethodImpl(MethodImplOptions.NoInlining)] get { return fileDataColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn FilePath { [MethodImpl(MethodImplOptions.NoInlining)] get { return filePathColumn; } }
		/// <summary>
		/// Булево. Описание в DataBase.chm
		/// </summary>
		public SourceColumn IsActive { [MethodImpl(MethodImplOptions.NoInlining)] get { return isActiveColumn; } }
		/// <summary>
		/// Ссылка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn LockerID { [MethodImpl(MethodImplOptions.NoInlining)] get { return lockerIdColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn LockerName { [MethodImpl(MethodImplOptions.NoInlining)] get { return lockerNameColumn; } }
		/// <summary>
		/// Дата и время. Описание в DataBase.chm
		/// </summary>
		public SourceColumn LockDate { [MethodImpl(MethodImplOptions.NoInlining)] get { return lockDateColumn; } }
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
