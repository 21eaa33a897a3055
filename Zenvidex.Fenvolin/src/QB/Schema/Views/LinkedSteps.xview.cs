/*
 * Describes the columns a query can read from one database view that links steps to a task, with a
 * planned step and a finished step side by side. The constructor registers eight columns through
 * AddColumn and keeps each returned SourceColumn in a readonly field, and the public properties
 * return those same objects. The owning SelectQueryBase and the alias pass to ViewBase, and the
 * Obsolete attribute steers callers to *.From.AddView<T>(alias).
 */
using System;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// Контроллер представления базы данных.
	/// </summary>
	[ViewId(Zenvidex.Fenvolin.QB.Views.LinkedSteps)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class LinkedSteps : ViewBase
	{
		/// <summary>
		/// This field holds the column registered as "ДействиеID". It is set only in the
		/// constructor, so ID returns one fixed SourceColumn.
		/// </summary>
		private readonly SourceColumn idColumn;
		private readonly SourceColumn taskIdColumn;
		/// <summary>
		/// The planned-step and finished-step identifiers are two separate Identifier columns,
		/// "ДействиеПланаID" and "ПроделанноеДействиеID", and a query must choose the right one.
		/// </summary>
		private readonly SourceColumn plannedStepIdColumn;
		private readonly SourceColumn finishedStepIdColumn;
		private readonly SourceColumn notationColumn;
		private readonly SourceColumn commentColumn;
		private readonly SourceColumn plannedStepTypeNameColumn;
		private readonly SourceColumn finishedStepTypeNameColumn;

		///<summary>
		///Don't use it directly, replace with *.From.AddView&lt;T&gt;(alias)
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public LinkedSteps(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// Each name string passed to AddColumn is the only thing that identifies its column,
			// so field names can change without affecting queries.
			idColumn = AddColumn("ДействиеID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			taskIdColumn = AddColumn("ХлопотаID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			plannedStepIdColumn = AddColumn("ДействиеПланаID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			finishedStepIdColumn = AddColumn("ПроделанноеДействиеID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			notationColumn = AddColumn("Описание", Zenvidex.Fenvolin.Data.PropertyType.Text);
			commentColumn = AddColumn("Примечание", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// These two Text columns back the lower-case properties plannedStepTypeName and
			// finishedStepTypeName, one type name for each step identifier above.
			plannedStepTypeNameColumn = AddColumn("ДействиеПланаТипДействияИмя", Zenvidex.Fenvolin.Data.PropertyType.Text);
			finishedStepTypeNameColumn = AddColumn("ПроделанноеДействиеТипДействияИмя", Zenvidex.Fenvolin.Data.PropertyType.Text);
		}

		/// <summary>
		/// Ссылка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn ID { [MethodImpl(MethodImplOptions.NoInlining)] get { return idColumn; } }
		/// <summary>
		/// Ссылка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn TaskID { [MethodImpl(MethodImplOptions.NoInlining)] get { return taskIdColumn; } }
		/// <summary>
		/// Ссылка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn PlannedStepID { [MethodImpl(MethodImplOptions.NoInlining)] get { return plannedStepIdColumn; } }
		/// <summary>
		/// Ссылка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn FinishedStepID { [MethodImpl(MethodImplOptions.NoInlining)] get { return finishedStepIdColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn Notation { [MethodImpl(MethodImplOptions.NoInlining)] get { return notationColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn Comment { [MethodImpl(MethodImplOptions.NoInlining)] get { return commentColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn plannedStepTypeName { [MethodImpl(MethodImplOptions.NoInlining)] get { return plannedStepTypeNameColumn; } }
		/// <summary>
		/// Строка. Описание в DataBase.chm
		/// </summary>
		public SourceColumn finishedStepTypeName { [MethodImpl(MethodImplOptions.NoInlining)] get { return finishedStepTypeNameColumn; } }
	}
}
