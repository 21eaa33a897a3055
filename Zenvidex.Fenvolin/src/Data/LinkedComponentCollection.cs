/*
 * Represents one saved link between a catalogue item (NomenclatureID) and a component collection
 * (CollectionID), with a link type, text fields for their notation and name, a status, a creator
 * and a sort position within the collection. Two property event handlers keep the pair consistent.
 * Choosing a collection pulls that collection's item in from COMPONENTCOLLECTIONS, and changing or
 * clearing the item drops a collection that does not belong to it. Move and AllowMove implement
 * ISupportOrdering by rewriting SORTORDER in the database and then reloading the owning list.
 * DeleteInternal reloads that list after removing an entry that was not the last one.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Windows.Forms;
	using Zenvidex.Fenvolin.Tools;
	using System.Diagnostics;
	using System.Runtime.InteropServices;
	[ComVisible(false)]
	[Zenvidex.Fenvolin.Data.Caption("Fenvolin_LinkedComponentCollection")]
	public sealed class LinkedComponentCollection : DataObject, ILinkedComponentCollection, ISupportOrdering
	{
		/// <summary>
		/// Every field is readonly and assigned exactly once in the constructor, so the accessors
		/// and both event handlers always work on the same property instances.
		/// </summary>
		private readonly Zenvidex.Fenvolin.Data.IdentityFieldProperty fID;
		private readonly Zenvidex.Fenvolin.Data.IdFieldProperty fOwnerID;
		private readonly Zenvidex.Fenvolin.Data.IntFieldProperty fSortOrder;
		private readonly Zenvidex.Fenvolin.Data.LinkTypeLookupProperty fLinkTypeID;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fLinkTypeNotation;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fLinkTypeComment;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fLinkTypeUID;
		private readonly Zenvidex.Fenvolin.Data.ComponentCollectionLookupProperty fCollectionID;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fCollectionNotation;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fCollectionName;
		private readonly Zenvidex.Fenvolin.Data.NomenclatureLookupProperty fNomenclatureID;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fNomenclatureNotation;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fNomenclatureName;
		private readonly Zenvidex.Fenvolin.Data.IntFieldProperty fNumber;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fComment;
		private readonly Zenvidex.Fenvolin.Data.StatusLookupProperty fCollectionStatusID;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fCollectionStatusNotation;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fCollectionStatusName;
		private readonly Zenvidex.Fenvolin.Data.EmployeeLookupProperty fCreatorID;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fCreatorRegCode;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fCreatorName;
		private readonly Zenvidex.Fenvolin.Data.DateTimeFieldProperty fCreateDate;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fCollectionNumber;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fCollectionMarking;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fCollectionLength;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fCollectionWidth;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fCollectionHeight;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fCollectionDiameter;
		private readonly Zenvidex.Fenvolin.Data.StringFieldProperty fCollectionValue;
		/// <summary>
		/// Creates each field property bound to this object. Each lookup handler is attached right
		/// after its property is built, so both handlers are in place before any value is assigned
		/// once construction ends.
		/// </summary>
		public LinkedComponentCollection()
		{
			fID = new Zenvidex.Fenvolin.Data.IdentityFieldProperty( this );
			fOwnerID = new Zenvidex.Fenvolin.Data.IdFieldProperty( this );
			fSortOrder = new Zenvidex.Fenvolin.Data.IntFieldProperty( this );
			fNumber = new Zenvidex.Fenvolin.Data.IntFieldProperty( this );
			fComment = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fLinkTypeID = new Zenvidex.Fenvolin.Data.LinkTypeLookupProperty( this );
			fLinkTypeNotation = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fLinkTypeComment = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fLinkTypeUID = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fNomenclatureID = new Zenvidex.Fenvolin.Data.NomenclatureLookupProperty( this );
			NomenclatureID.EventHandler += NomenclatureID_EventHandler;
			fNomenclatureNotation = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fNomenclatureName = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fCollectionID = new Zenvidex.Fenvolin.Data.ComponentCollectionLookupProperty( this );
			CollectionID.EventHandler += CollectionID_EventHandler;
			fCollectionNotation = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fCollectionName = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fCollectionStatusID = new Zenvidex.Fenvolin.Data.StatusLookupProperty( this );
			fCollectionStatusNotation = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fCollectionStatusName = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fCreatorID = new Zenvidex.Fenvolin.Data.EmployeeLookupProperty( this );
			fCreatorRegCode = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fCreatorName = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fCreateDate = new Zenvidex.Fenvolin.Data.DateTimeFieldProperty( this );
			fCollectionNumber = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fCollectionMarking = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fCollectionLength = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fCollectionWidth = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fCollectionHeight = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fCollectionDiameter = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
			fCollectionValue = new Zenvidex.Fenvolin.Data.StringFieldProperty( this );
		}
		/// <summary>
		/// Key and required. Move binds this value as :mTargetId, and AllowMove refuses new items,
		/// so ordering only works on saved rows.
		/// </summary>
		[FieldName("ID")]
		[PropertyRole(PropertyRole.ID)]
		[ObjectType(SystemObjectTypes.LinkedComponentCollections)]
		[Description("Fenvolin_IDSTRING")]
		[Generator("object_gen")]
		[IsKeyProperty]
		[IsRequired]
		[Caption("Fenvolin_IDSTRING")]
		public Zenvidex.Fenvolin.Data.IdentityFieldProperty ID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fID;
			}
		}
		[FieldName("OwnerID")]
		[PropertyRole(PropertyRole.OwnerID)]
		[Caption("Fenvolin_OwnerID")]
		[BindParam("@OwnerID")]
		[ObjectType(SystemObjectTypes.Objects)]
		[IsRequired]
		public Zenvidex.Fenvolin.Data.IdFieldProperty OwnerID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fOwnerID;
			}
		}
		/// <summary>
		/// Position within the entry's collection. Move rewrites this column in the database for
		/// every row sharing the same COLLECTIONID, not through this property.
		/// </summary>
		[FieldName("SortOrder")]
		[PropertyRole(PropertyRole.OrderNumber)]
		[Description("Fenvolin_Components_SortingOrderDescription")]
		[Caption("Fenvolin_SortOrder")]
		[IsRequired]
		public Zenvidex.Fenvolin.Data.IntFieldProperty SortOrder
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fSortOrder;
			}
		}
		[FieldName("LinkTypeID")]
		[Description("Fenvolin_LinkedObjects_LinkTypeIdentifierDescription")]
		[Caption("Fenvolin_ComponentCollections_LinkTypeID")]
		[IsRequired]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public Zenvidex.Fenvolin.Data.LinkTypeLookupProperty LinkTypeID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fLinkTypeID;
			}
		}
		[FieldName("LinkTypeNotation")]
		[Description("Fenvolin_Components_LinkTypeNotationDescription")]
		[Caption("Fenvolin_ComponentCollections_LinkType")]
		[IsRequired]
		public Zenvidex.Fenvolin.Data.StringFieldProperty LinkTypeNotation
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fLinkTypeNotation;
			}
		}
		[FieldName("LinkTypeComment")]
		[Description("Fenvolin_Components_LinkTypeNameDescription")]
		[Caption("Fenvolin_ComponentCollections_LinkTypeName")]
		[IsRequired]
		public Zenvidex.Fenvolin.Data.StringFieldProperty LinkTypeComment
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fLinkTypeComment;
			}
		}
		[FieldName("LinkTypeUID")]
		[Description("Fenvolin_GUID")]
		[Caption("Fenvolin_GUID")]
		[IsRequired]
		public Zenvidex.Fenvolin.Data.StringFieldProperty LinkTypeUID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fLinkTypeUID;
			}
		}
		/// <summary>
		/// Required link to the collection. CollectionID_EventHandler copies the collection's item
		/// into NomenclatureID whenever this changes to a non-null value.
		/// </summary>
		[FieldName("CollectionID")]
		[Prefix("Collection")]
		[Description("Fenvolin_Components_CollectionIdDescription")]
		[Caption("Fenvolin_Components_CollectionId")]
		[IsRequired]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public Zenvidex.Fenvolin.Data.ComponentCollectionLookupProperty CollectionID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCollectionID;
			}
		}
		[FieldName("CollectionNotation")]
		[Description("Fenvolin_Components_CollectionNotationDescription")]
		[Caption("Fenvolin_Components_CollectionNotation")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty CollectionNotation
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCollectionNotation;
			}
		}
		[FieldName("CollectionName")]
		[Description("Fenvolin_Components_CollectionNameDescription")]
		[Caption("Fenvolin_Components_CollectionName")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty CollectionName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCollectionName;
			}
		}
		/// <summary>
		/// Required link to the catalogue item. NomenclatureID_EventHandler clears CollectionID
		/// when this is cleared, or when it is set to an item that the current collection does not
		/// belong to.
		/// </summary>
		[FieldName("NomenclatureID")]
		[Caption("Fenvolin_NomenclatureIdentifier")]
		[IsRequired]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public Zenvidex.Fenvolin.Data.NomenclatureLookupProperty NomenclatureID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fNomenclatureID;
			}
		}
		[FieldName("NomenclatureNotation")]
		[Description("Fenvolin_Components_LinkedObjectNotationDescription")]
		[Caption("Fenvolin_Notation")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty NomenclatureNotation
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fNomenclatureNotation;
			}
		}
		[FieldName("NomenclatureName")]
		[Description("Fenvolin_Components_LinkedObjectNameDescription")]
		[Caption("Fenvolin_Name")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty NomenclatureName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fNomenclatureName;
			}
		}
		[FieldName("Number")]
		[Description("Fenvolin_Number")]
		[Caption("Fenvolin_Number")]
		public Zenvidex.Fenvolin.Data.IntFieldProperty Number
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fNumber;
			}
		}
		[FieldName("Comment")]
		[Description("Fenvolin_Comment")]
		[Caption("Fenvolin_Comment")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public Zenvidex.Fenvolin.Data.StringFieldProperty Comment
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fComment;
			}
		}
		/// <summary>
		/// Mapped to the StatusID column even though the property is named CollectionStatusID; the
		/// FieldName attribute, not the member name, gives the column.
		/// </summary>
		[FieldName("StatusID")]
		[Prefix("CollectionStatus")]
		[Description("Fenvolin_ComponentCollections_StateIdDescription")]
		[Caption("Fenvolin_ComponentCollections_StateID")]
		[IsRequired]
		public Zenvidex.Fenvolin.Data.StatusLookupProperty CollectionStatusID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCollectionStatusID;
			}
		}
		[FieldName("StatusNotation")]
		[Description("Fenvolin_ComponentCollections_StateNotationDescription")]
		[Caption("Fenvolin_ComponentCollections_StateNotation")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty CollectionStatusNotation
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCollectionStatusNotation;
			}
		}
		[FieldName("StatusName")]
		[Description("Fenvolin_ComponentCollections_StateNameDescription")]
		[Caption("Fenvolin_ComponentCollections_WorkflowState")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty CollectionStatusName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCollectionStatusName;
			}
		}
		[FieldName("CreatorID")]
		[Prefix("Creator")]
		[Description("Fenvolin_ComponentCollections_CreatorIdDescription")]
		[Caption("Fenvolin_ComponentCollections_CreatorId")]
		public Zenvidex.Fenvolin.Data.EmployeeLookupProperty CreatorID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCreatorID;
			}
		}
		[FieldName("CreatorRegCode")]
		[Description("Fenvolin_ComponentCollections_CreatorRegistrationCodeDescription")]
		[Caption("Fenvolin_ComponentCollections_CreatorRegCode")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty CreatorRegCode
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCreatorRegCode;
			}
		}
		[FieldName("CreatorName")]
		[Description("Fenvolin_ComponentCollections_CreatorNameDescription")]
		[Caption("Fenvolin_ComponentCollections_Creator")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty CreatorName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCreatorName;
			}
		}
		[FieldName("CreateDate")]
		[Description("Fenvolin_ComponentCollections_CreateDateDescription")]
		[Caption("Fenvolin_ComponentCollections_CreateDate")]
		public Zenvidex.Fenvolin.Data.DateTimeFieldProperty CreateDate
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCreateDate;
			}
		}
		[FieldName("CollectionNumber")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty CollectionNumber
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCollectionNumber;
			}
		}
		[FieldName("CollectionMarking")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty CollectionMarking
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCollectionMarking;
			}
		}
		[FieldName("CollectionLength")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty CollectionLength
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCollectionLength;
			}
		}
		[FieldName("CollectionWidth")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty CollectionWidth
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCollectionWidth;
			}
		}
		[FieldName("CollectionHeight")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty CollectionHeight
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCollectionHeight;
			}
		}
		[FieldName("CollectionDiameter")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty CollectionDiameter
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCollectionDiameter;
			}
		}
		[FieldName("CollectionValue")]
		public Zenvidex.Fenvolin.Data.StringFieldProperty CollectionValue
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return fCollectionValue;
			}
		}
		/// <summary>
		/// Reacts to both Changing and Changed events on NomenclatureID and reduces the new item to
		/// a long, with -1 standing for empty. For Changing it reads the proposed value from
		/// e.Value; for Changed it reads the value already stored.
		/// </summary>
		private void NomenclatureID_EventHandler(object sender, PropertyEventArgs e)
		{
			if ( ( e.EventType == PropertyEventType.Changing || e.EventType == PropertyEventType.Changed ) )
			{
				long lNewId = -1;
				if ( e.EventType == PropertyEventType.Changing )
				{
					if ( !Converter.IsEmpty( e.Value ) )
						lNewId = Converter.ToLongInt( e.Value );
				}
				else
				{
					if ( !NomenclatureID.IsNull )
						lNewId = NomenclatureID.AsLongInt;
				}
				// -1 likewise marks an empty collection.
				long lCollectionId = -1;
				if ( !CollectionID.IsNull )
					lCollectionId = CollectionID.AsLongInt;
				// Only the Changed event alters CollectionID, so the check runs against the value
				// that was actually stored.
				if ( e.EventType == PropertyEventType.Changed )
				{
					// Clearing the item also clears the collection, so a cleared item never keeps
					// a collection.
					if ( lNewId == -1 )
					{
						if ( lCollectionId > -1 && !CollectionID.IsNull )
							CollectionID.DirectSetNull();
					}
					if ( lNewId > -1 )
					{
						if ( (int)CollectionID > -1 )
						{
							// Reads the current collection's row. If the row is gone or its
							// NOMENCLATUREID differs, the collection is cleared. Example:
							// collection 12 belongs to item 7. Setting the item to 9 gives 7 != 9,
							// so CollectionID becomes null, while setting it to 7 keeps the
							// collection.
							KeyValueList linkCollection = Application.SqlQuery( @"select m.* from COMPONENTCOLLECTIONS m where m.ID = :mTargetId", false, @"mTargetId", lCollectionId );
							if ( linkCollection.Count == 0 || Converter.ToLongInt( linkCollection[ @"NOMENCLATUREID" ].Value ) != lNewId )
							{
								if ( !CollectionID.IsNull )
									CollectionID.DirectSetNull();
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Runs only after a non-null collection has been stored. It reads that collection's
		/// NOMENCLATUREID and writes it into NomenclatureID when the two differ; if no row is
		/// found, -1 is written. Example: an entry with item 5 receives collection 12 of item 7, so
		/// its item becomes 7. If that write raises Changed on NomenclatureID, that handler finds
		/// that collection 12 matches item 7 and keeps it, so the two handlers settle instead of
		/// undoing each other.
		/// </summary>
		private void CollectionID_EventHandler(object sender, PropertyEventArgs e)
		{
			if ( e.EventType == PropertyEventType.Changed && !CollectionID.IsNull )
			{
				KeyValueList collection = Application.SqlQuery( @"select m.* from COMPONENTCOLLECTIONS m where m.ID = :mTargetId", false, @"mTargetId", CollectionID.AsLongInt );
				long lTargetId = -1;
				if ( collection.Count > 0 )
					lTargetId = Converter.ToLongInt( collection[ @"NOMENCLATUREID" ].Value );
				if ( lTargetId != NomenclatureID.AsLongInt )
					NomenclatureID.DirectValue = lTargetId;
			}
		}
		[DebuggerNonUserCode]
		protected override void DeleteInternal()
		{
			// Owner and the last-item flag are captured before the base deletion runs, so they
			// describe the entry's place in the list as it was before removal.
			BizObjectList lOwner = Owner;
			bool lMoveAble = !IsLastItem;
			base.DeleteInternal();
			if (
			lMoveAble )
			{
				// The owner list is reloaded only when other entries followed the deleted one;
				// deleting the last entry skips the reload.
				lOwner.Refresh();
			}
		}
		[DebuggerNonUserCode]
		public void Move(MoveDirection direction)
		{
			// Callers should check AllowMove first, because a refused direction throws
			// NotSupportedException instead of doing nothing.
			if ( !AllowMove( direction ) )
				throw new NotSupportedException();
			string sortingWay = string.Empty;
			// Up takes the neighbour before the entry and Down the one after it, so one statement
			// serves both directions. Only these two fixed literals are concatenated
			// into the SQL, and the target ID goes in as the :mTargetId parameter.
			switch ( direction )
			{
				case MoveDirection.Up : sortingWay = @"asc"; break;
				case MoveDirection.Down : sortingWay = @"desc"; break;
				default : return;
			}
			// The statement ranks every LINKEDCOMPONENTCOLLECTIONS row whose COLLECTIONID equals
			// the target's in ascending order as RN and, through LAG in the chosen direction, finds
			// the neighbouring row's ID as FIRSTINDEX, then writes RN as SORTORDER with the target
			// and that neighbour exchanging their ranks.
			Application.SqlExec( @"with r(ID, RN) as (select j.ID, ROW_NUMBER() OVER (order by j.SORTORDER asc, j.ID asc) from LINKEDCOMPONENTCOLLECTIONS j where j.COLLECTIONID = (select COLLECTIONID from LINKEDCOMPONENTCOLLECTIONS where id = :mTargetId)), m(ID, RN, FIRSTINDEX, FIRSTRN) as (select r.ID, r.RN, LAG(r.ID) OVER (order by r.RN " + sortingWay + @"), LAG(r.RN) OVER (order by r.RN " + sortingWay + @") from r) update LINKEDCOMPONENTCOLLECTIONS set SORTORDER = case when LINKEDCOMPONENTCOLLECTIONS.ID = m.FIRSTINDEX then m.RN when LINKEDCOMPONENTCOLLECTIONS.ID = m.ID then coalesce(m.FIRSTRN, m.RN) else r.RN end from r cross join m where m.ID = :mTargetId and r.ID = LINKEDCOMPONENTCOLLECTIONS.ID;", true, @"mTargetId", ID.AsLongInt );
			// Reloads the owning list so its entries pick up the SORTORDER values just written to
			// the database.
			Owner.Refresh();
		}
		[DebuggerNonUserCode]
		public bool AllowMove(MoveDirection direction)
		{
			switch ( direction )
			{
				case MoveDirection.Left: return false;
				case MoveDirection.Right: return false;
				case MoveDirection.Up: return !IsNewItem && AllowEdit && !IsFirstItem;
				case MoveDirection.Down: return !IsNewItem && AllowEdit && !IsLastItem;
				default: return false;
			}
		}
	}
}
