/*
 * Describes a query-builder view of planned labour resources as a fixed set of typed columns. The
 * constructor registers each column with the base view under its name and PropertyType, and stores
 * the returned SourceColumn in a readonly field. The matching property returns that field
 * unchanged. The column set cannot change once the constructor finishes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// Bound to its view identifier through ViewId and hidden from COM by ComVisible(false), like
	/// the linked-documents view.
	/// </summary>
	[ViewId(Zenvidex.Fenvolin.QB.Views.BasePlannedLabourResources)]
	[ComVisible(false)]
	public sealed class BasePlannedLabourResources : ViewBase
	{ 
		/// <summary>
		/// Fields are written only by the constructor, so every property keeps returning the same
		/// SourceColumn.
		/// </summary>
		private readonly SourceColumn _id;
		private readonly SourceColumn _plannedLabourResourceId;
		private readonly SourceColumn _finishedLabourResourceId;
		private readonly SourceColumn _objectId;
		private readonly SourceColumn _sortOrder;
		private readonly SourceColumn _linkTypeId;
		private readonly SourceColumn _linkTypeNotation;
		private readonly SourceColumn _linkTypeComment;
		private readonly SourceColumn _linkTypeUid;
		private readonly SourceColumn _employeeId;
		private readonly SourceColumn _employeeName;
		private readonly SourceColumn _standardHours;
		private readonly SourceColumn _comment;
		private readonly SourceColumn _startDate;
		private readonly SourceColumn _finishDate;

		/// <summary>
		/// Direct construction is flagged Obsolete, pointing callers to
		/// From.AddView&lt;T&gt;(alias). The owner query and alias go straight to the base
		/// constructor before any column is registered. Each column name comes from its string
		/// literal, not from the field or property name.
		/// </summary>
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BasePlannedLabourResources(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			_id = AddColumn("ID", Data.PropertyType.Identifier);
			_plannedLabourResourceId = AddColumn("PlannedLabourResourceID", Data.PropertyType.Identifier);
			_finishedLabourResourceId = AddColumn("FinishedLabourResourceID", Data.PropertyType.Identifier);
			_objectId = AddColumn("ObjectID", Data.PropertyType.Identifier);
			// SortOrder is the only column here registered as Integer.
			_sortOrder = AddColumn("SortOrder", Data.PropertyType.Integer);
			_linkTypeId = AddColumn("LinkTypeID", Data.PropertyType.Identifier);
			_linkTypeNotation = AddColumn("LinkTypeNotation", Data.PropertyType.Text);
			_linkTypeComment = AddColumn("LinkTypeComment", Data.PropertyType.Text);
			// LinkTypeUID is registered as Text, while LinkTypeID is an Identifier.
			_linkTypeUid = AddColumn("LinkTypeUID", Data.PropertyType.Text);
			_employeeId = AddColumn("EmployeeID", Data.PropertyType.Identifier);
			_employeeName = AddColumn("EmployeeName", Data.PropertyType.Text);
			// StandardHours is registered as Float, so fractional hour values fit the column type.
			_standardHours = AddColumn("StandardHours", Data.PropertyType.Float);
			_comment = AddColumn("Comment", Data.PropertyType.Text);
			// StartDate and FinishDate are both DateTime columns, and nothing in this class
			// relates one to the other.
			_startDate = AddColumn("StartDate", Data.PropertyType.DateTime);
			_finishDate = AddColumn("FinishDate", Data.PropertyType.DateTime);
		}

		/// <summary>
		/// Getters are NoInlining and return their fields directly, with no lazy creation or
		/// checks.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _id;
		}

		public SourceColumn PlannedLabourResourceID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _plannedLabourResourceId;
		}

		public SourceColumn FinishedLabourResourceID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _finishedLabourResourceId;
		}

		public SourceColumn ObjectID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _objectId;
		}

		public SourceColumn SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _sortOrder;
		}

		public SourceColumn LinkTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _linkTypeId;
		}

		public SourceColumn LinkTypeNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _linkTypeNotation;
		}

		public SourceColumn LinkTypeComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _linkTypeComment;
		}

		public SourceColumn LinkTypeUID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _linkTypeUid;
		}

		public SourceColumn EmployeeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _employeeId;
		}

		public SourceColumn EmployeeName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _employeeName;
		}

		public SourceColumn StandardHours
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _standardHours;
		}

		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _comment;
		}

		public SourceColumn StartDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _startDate;
		}

		public SourceColumn FinishDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _finishDate;
		}
	}
}
