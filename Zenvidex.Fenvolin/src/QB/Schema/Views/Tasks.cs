/*
 * Exposes the Tasks view to the query builder as sixteen typed columns: the task's own fields,
 * plus the notation, name or comment of its link type, executor and status. The constructor
 * registers each column on ViewBase with AddColumn and stores the returned SourceColumn in a
 * readonly field, and each property returns its field unchanged. Related records show up both as
 * an ID column and as text columns, so a query can filter on the key and select the readable
 * values from the same view.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

// ReSharper disable RedundantNameQualifier
// ReSharper disable once CheckNamespace
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	using global::System;
	using global::System.CodeDom.Compiler;
	using global::System.Collections.Generic;
	using global::System.Runtime.Serialization;
	using global::System.Runtime.InteropServices;
	using global::System.Data;
	using global::Zenvidex.Fenvolin;
	using global::Zenvidex.Fenvolin.Data;

	/// <summary>
	/// The attributes are the same as on the other views: the CA2000 suppression covers the columns
	/// kept in fields, and ViewId ties this class to QB.Views.Tasks.
	/// </summary>
	[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Columns can't be disposed, because they are part of scheme")]
	[ComVisible(false)]
	[ViewId(global::Zenvidex.Fenvolin.QB.Views.Tasks)]
	public sealed class Tasks : ViewBase
	{
		/// <summary>
		/// The fields come in two groups: the task's own values first, then the text columns of its
		/// link type, executor and status, each set once by the constructor.
		/// </summary>
		private readonly SourceColumn idColumn;
		private readonly SourceColumn notationColumn;
		private readonly SourceColumn commentColumn;
		private readonly SourceColumn linkTypeIdColumn;
		private readonly SourceColumn startDateColumn;
		private readonly SourceColumn finishDateColumn;
		private readonly SourceColumn executorIdColumn;
		private readonly SourceColumn executorTypeColumn;
		private readonly SourceColumn statusIdColumn;
		private readonly SourceColumn linkTypeNotationColumn;
		private readonly SourceColumn linkTypeCommentColumn;
		private readonly SourceColumn linkTypeUidColumn;
		private readonly SourceColumn executorNotationColumn;
		private readonly SourceColumn executorNameColumn;
		private readonly SourceColumn statusNotationColumn;
		private readonly SourceColumn statusNameColumn;

		/// <summary>
		/// The owner query and alias go to ViewBase first, and then AddColumn is called once per
		/// column. Obsolete turns a direct call into a warning that points to
		/// From.AddView&lt;T&gt;(alias).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public Tasks(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			idColumn = AddColumn("ID", PropertyType.Identifier);
			notationColumn = AddColumn("Notation", PropertyType.Text);
			commentColumn = AddColumn("Comment", PropertyType.Text);
			linkTypeIdColumn = AddColumn("LinkTypeID", PropertyType.Identifier);
			// StartDate and FinishDate are the only columns of this view registered as DateTime.
			startDateColumn = AddColumn("StartDate", PropertyType.DateTime);
			finishDateColumn = AddColumn("FinishDate", PropertyType.DateTime);
			executorIdColumn = AddColumn("ExecutorID", PropertyType.Identifier);
			// ExecutorType is registered as Text, not Identifier, even though it sits next to the
			// ExecutorID key.
			executorTypeColumn = AddColumn("ExecutorType", PropertyType.Text);
			statusIdColumn = AddColumn("StatusID", PropertyType.Identifier);
			linkTypeNotationColumn = AddColumn("LinkTypeNotation", PropertyType.Text);
			linkTypeCommentColumn = AddColumn("LinkTypeComment", PropertyType.Text);
			// LinkTypeUID is registered as Text, while LinkTypeID above is an Identifier, so the
			// two are different column types even though both refer to the link type.
			linkTypeUidColumn = AddColumn("LinkTypeUID", PropertyType.Text);
			executorNotationColumn = AddColumn("ExecutorNotation", PropertyType.Text);
			executorNameColumn = AddColumn("ExecutorName", PropertyType.Text);
			statusNotationColumn = AddColumn("StatusNotation", PropertyType.Text);
			statusNameColumn = AddColumn("StatusName", PropertyType.Text);
		}

		#region Schema view model
	
		/// <summary>
		/// ID
		/// </summary>
		public SourceColumn ID
		{
			// Each getter returns the field set in the constructor, so every read gives back the
			// same SourceColumn instance.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.idColumn; }
		}
	
		/// <summary>
		/// Номер
		/// </summary>
		public SourceColumn Notation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.notationColumn; }
		}
	
		/// <summary>
		/// Комментарий
		/// </summary>
		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.commentColumn; }
		}
	
		/// <summary>
		/// LinkTypeID
		/// </summary>
		public SourceColumn LinkTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.linkTypeIdColumn; }
		}
	
		/// <summary>
		/// StartDate
		/// </summary>
		public SourceColumn StartDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.startDateColumn; }
		}

		/// <summary>
		/// FinishDate
		/// </summary>
		public SourceColumn FinishDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.finishDateColumn; }
		}
	
		/// <summary>
		/// ExecutorID
		/// </summary>
		public SourceColumn ExecutorID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.executorIdColumn; }
		}
	
		/// <summary>
		/// ExecutorType
		/// </summary>
		public SourceColumn ExecutorType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.executorTypeColumn; }
		}
	
		/// <summary>
		/// StatusID
		/// </summary>
		public SourceColumn StatusID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.statusIdColumn; }
		}
	
		/// <summary>
		/// LinkTypeNotation
		/// </summary>
		public SourceColumn LinkTypeNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.linkTypeNotationColumn; }
		}
	
		/// <summary>
		/// LinkTypeComment
		/// </summary>
		public SourceColumn LinkTypeComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.linkTypeCommentColumn; }
		}
	
		/// <summary>
		/// LinkTypeUID
		/// </summary>
		public SourceColumn LinkTypeUID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.linkTypeUidColumn; }
		}
	
		/// <summary>
		/// ExecutorNotation
		/// </summary>
		public SourceColumn ExecutorNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.executorNotationColumn; }
		}
	
		/// <summary>
		/// ExecutorName
		/// </summary>
		public SourceColumn ExecutorName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.executorNameColumn; }
		}
	
		/// <summary>
		/// StatusNotation
		/// </summary>
		public SourceColumn StatusNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.statusNotationColumn; }
		}
	
		/// <summary>
		/// StatusName
		/// </summary>
		public SourceColumn StatusName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.statusNameColumn; }
		}
		#endregion	
	}
}

// ReSharper restore RedundantNameQualifier
