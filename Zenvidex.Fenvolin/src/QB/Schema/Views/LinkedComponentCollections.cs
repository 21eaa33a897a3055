/*
 * Describes linked component collections as one flat view of twenty-two typed columns. Alongside
 * the row's own fields it carries several related records, each flattened into an identifier plus
 * descriptive text: link type, nomenclature, collection, status and creator. Queries can therefore
 * select or filter on those records' notations and names through this view alone. As in the
 * sibling views, the constructor registers every column with AddColumn into a readonly field, and
 * each property returns that field unchanged.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using Zenvidex.Fenvolin.Data;

	[ViewId(Zenvidex.Fenvolin.QB.Views.LinkedComponentCollections)]
	[ComVisible(false)]
	public sealed class LinkedComponentCollections : ViewBase
	{
		/// <summary>
		/// The fields fall into groups: the row itself (id through number), then one group per
		/// related record, each starting with its identifier field.
		/// </summary>
		private readonly SourceColumn id;
		private readonly SourceColumn ownerId;
		private readonly SourceColumn sortOrder;
		private readonly SourceColumn comment;
		private readonly SourceColumn number;
		private readonly SourceColumn linkTypeId;
		private readonly SourceColumn linkTypeNotation;
		private readonly SourceColumn linkTypeComment;
		private readonly SourceColumn linkTypeUid;
		private readonly SourceColumn nomenclatureId;
		private readonly SourceColumn nomenclatureNotation;
		private readonly SourceColumn nomenclatureName;
		private readonly SourceColumn collectionId;
		private readonly SourceColumn collectionNotation;
		private readonly SourceColumn collectionName;
		private readonly SourceColumn statusId;
		private readonly SourceColumn statusNotation;
		private readonly SourceColumn statusName;
		private readonly SourceColumn creatorId;
		private readonly SourceColumn creatorName;
		private readonly SourceColumn creatorRegCode;
		private readonly SourceColumn createDate;

		/// <summary>
		/// Don't use it directly, replace with *.From.AddView<T>(alias)
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public LinkedComponentCollections(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// OwnerID is an Identifier like ID. SortOrder and Number are both Integer, so ordering
			// on SortOrder is numeric rather than textual.
			this.id = this.AddColumn("ID", PropertyType.Identifier);
			this.ownerId = this.AddColumn("OwnerID", PropertyType.Identifier);
			this.sortOrder = this.AddColumn("SortOrder", PropertyType.Integer);
			this.comment = this.AddColumn("Comment", PropertyType.Text);
			this.number = this.AddColumn("Number", PropertyType.Integer);
			// The link type group has four columns. LinkTypeUID is registered as Text, not
			// Identifier, so it is compared as a string while LinkTypeID is compared as an
			// identifier.
			this.linkTypeId = this.AddColumn("LinkTypeID", PropertyType.Identifier);
			this.linkTypeNotation = this.AddColumn("LinkTypeNotation", PropertyType.Text);
			this.linkTypeComment = this.AddColumn("LinkTypeComment", PropertyType.Text);
			this.linkTypeUid = this.AddColumn("LinkTypeUID", PropertyType.Text);
			// The nomenclature and collection groups share one shape: an Identifier followed by
			// Notation and Name as Text.
			this.nomenclatureId = this.AddColumn("NomenclatureID", PropertyType.Identifier);
			this.nomenclatureNotation = this.AddColumn("NomenclatureNotation", PropertyType.Text);
			this.nomenclatureName = this.AddColumn("NomenclatureName", PropertyType.Text);
			this.collectionId = this.AddColumn("CollectionID", PropertyType.Identifier);
			this.collectionNotation = this.AddColumn("CollectionNotation", PropertyType.Text);
			this.collectionName = this.AddColumn("CollectionName", PropertyType.Text);
			// The status group follows the same Identifier, Notation, Name pattern as the
			// nomenclature and collection groups above.
			this.statusId = this.AddColumn("StatusID", PropertyType.Identifier);
			this.statusNotation = this.AddColumn("StatusNotation", PropertyType.Text);
			this.statusName = this.AddColumn("StatusName", PropertyType.Text);
			// The creator group swaps Notation for CreatorRegCode, and both CreatorName and
			// CreatorRegCode are Text.
			this.creatorId = this.AddColumn("CreatorID", PropertyType.Identifier);
			this.creatorName = this.AddColumn("CreatorName", PropertyType.Text);
			this.creatorRegCode = this.AddColumn("CreatorRegCode", PropertyType.Text);
			// CreateDate is the only DateTime column in these views, so range filters on it
			// compare dates rather than strings.
			this.createDate = this.AddColumn("CreateDate", PropertyType.DateTime);
		}

		public SourceColumn ID
		{
			// Like every getter in this class, this one carries NoInlining and returns the
			// readonly field set in the constructor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.id; }
		}

		public SourceColumn OwnerID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.ownerId; }
		}

		public SourceColumn SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.sortOrder; }
		}

		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.comment; }
		}

		public SourceColumn Number
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.number; }
		}

		public SourceColumn LinkTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.linkTypeId; }
		}

		public SourceColumn LinkTypeNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.linkTypeNotation; }
		}

		public SourceColumn LinkTypeComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.linkTypeComment; }
		}

		public SourceColumn LinkTypeUID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.linkTypeUid; }
		}

		public SourceColumn NomenclatureID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.nomenclatureId; }
		}

		public SourceColumn NomenclatureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.nomenclatureNotation; }
		}

		public SourceColumn NomenclatureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.nomenclatureName; }
		}

		public SourceColumn CollectionID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.collectionId; }
		}

		public SourceColumn CollectionNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.collectionNotation; }
		}

		public SourceColumn CollectionName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.collectionName; }
		}

		public SourceColumn StatusID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.statusId; }
		}

		public SourceColumn StatusNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.statusNotation; }
		}

		public SourceColumn StatusName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.statusName; }
		}

		public SourceColumn CreatorID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.creatorId; }
		}

		public SourceColumn CreatorName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.creatorName; }
		}

		public SourceColumn CreatorRegCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.creatorRegCode; }
		}

		/// <summary>
		/// Last accessor; its string "CreateDate" must stay in step with the name registered above
		/// if either is edited.
		/// </summary>
		public SourceColumn CreateDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.createDate; }
		}
	}
}
