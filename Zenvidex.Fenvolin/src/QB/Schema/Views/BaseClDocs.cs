/*
 * Describes a query-builder view of linked documents as a fixed set of typed columns. The
 * constructor registers every column with the base view under its name and data type, and keeps
 * each returned SourceColumn in a readonly field. The properties hand those same objects back, so
 * query code can select, filter or join on them. Nothing can be added after construction, so the
 * column set is fixed for each instance, and the alias given at creation is passed to the base
 * view.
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
	/// The ViewId attribute ties this class to its view identifier, and ComVisible(false) keeps the
	/// type hidden from COM callers.
	/// </summary>
	[ViewId(Zenvidex.Fenvolin.QB.Views.BaseClDocs)]
	[ComVisible(false)]
	public sealed class BaseClDocs : ViewBase
	{ 
		/// <summary>
		/// One readonly field per column; each is assigned exactly once in the constructor, so a
		/// property returns the same SourceColumn for the life of the view.
		/// </summary>
		private readonly SourceColumn _id;
		private readonly SourceColumn _objectId;
		private readonly SourceColumn _ownerId;
		private readonly SourceColumn _linkTypeId;
		private readonly SourceColumn _linkTypeNotation;
		private readonly SourceColumn _clDocId;
		private readonly SourceColumn _number;
		private readonly SourceColumn _comment;
		private readonly SourceColumn _date;
		private readonly SourceColumn _isAccepted;
		private readonly SourceColumn _documentLinkTypeId;
		private readonly SourceColumn _documentLinkTypeNotation;
		private readonly SourceColumn _counteragentId;
		private readonly SourceColumn _counteragentType;
		private readonly SourceColumn _counteragentNotation;
		private readonly SourceColumn _counteragentName;
		private readonly SourceColumn _sum;
		private readonly SourceColumn _statusId;
		private readonly SourceColumn _statusNotation;
		private readonly SourceColumn _statusName;
		private readonly SourceColumn _statusUid;

		/// <summary>
		/// The Obsolete attribute warns direct callers to create the view through
		/// From.AddView&lt;T&gt;(alias) instead. Each AddColumn call pairs a column name string
		/// with a PropertyType and returns the SourceColumn stored in the matching field. Renaming
		/// a field or property leaves the column name untouched, since only the string literal sets
		/// it.
		/// </summary>
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseClDocs(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			_id = AddColumn("ID", Data.PropertyType.Identifier);
			_objectId = AddColumn("ObjectID", Data.PropertyType.Identifier);
			_ownerId = AddColumn("OwnerID", Data.PropertyType.Identifier);
			_linkTypeId = AddColumn("LinkTypeID", Data.PropertyType.Identifier);
			_linkTypeNotation = AddColumn("LinkTypeNotation", Data.PropertyType.Text);
			_clDocId = AddColumn("ClDocID", Data.PropertyType.Identifier);
			_number = AddColumn("Number", Data.PropertyType.Text);
			_comment = AddColumn("Comment", Data.PropertyType.Text);
			_date = AddColumn("Date", Data.PropertyType.DateTime);
			_isAccepted = AddColumn("IsAccepted", Data.PropertyType.Boolean);
			_documentLinkTypeId = AddColumn("DocumentLinkTypeID", Data.PropertyType.Identifier);
			_documentLinkTypeNotation = AddColumn("DocumentLinkTypeNotation", Data.PropertyType.Text);
			_counteragentId = AddColumn("CounteragentID", Data.PropertyType.Identifier);
			_counteragentType = AddColumn("CounteragentType", Data.PropertyType.Text);
			_counteragentNotation = AddColumn("CounteragentNotation", Data.PropertyType.Text);
			_counteragentName = AddColumn("CounteragentName", Data.PropertyType.Text);
			// Sum is the only numeric column in this view and is registered as Float, not an
			// integer type.
			_sum = AddColumn("Sum", Data.PropertyType.Float);
			_statusId = AddColumn("StatusID", Data.PropertyType.Identifier);
			_statusNotation = AddColumn("StatusNotation", Data.PropertyType.Text);
			_statusName = AddColumn("StatusName", Data.PropertyType.Text);
			// StatusUID is registered as Text rather than Identifier, unlike StatusID, so it is
			// typed as a string column.
			_statusUid = AddColumn("StatusUID", Data.PropertyType.Text);
		}

		/// <summary>
		/// Each property getter is marked NoInlining and returns its field unchanged. There is no
		/// lazy creation or null check, so the value is always the column built in the constructor.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _id;
		}

		public SourceColumn ObjectID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _objectId;
		}

		public SourceColumn OwnerID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _ownerId;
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

		public SourceColumn ClDocID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _clDocId;
		}

		public SourceColumn Number
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _number;
		}

		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _comment;
		}

		public SourceColumn Date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _date;
		}

		public SourceColumn IsAccepted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _isAccepted;
		}

		public SourceColumn DocumentLinkTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _documentLinkTypeId;
		}

		public SourceColumn DocumentLinkTypeNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _documentLinkTypeNotation;
		}

		public SourceColumn CounteragentID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _counteragentId;
		}

		public SourceColumn CounteragentType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _counteragentType;
		}

		public SourceColumn CounteragentNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _counteragentNotation;
		}

		public SourceColumn CounteragentName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _counteragentName;
		}

		public SourceColumn Sum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _sum;
		}

		public SourceColumn StatusID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _statusId;
		}

		public SourceColumn StatusNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _statusNotation;
		}

		public SourceColumn StatusName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _statusName;
		}

		public SourceColumn StatusUID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _statusUid;
		}
	}
}
