/*
 * Models one stored component row as an object with one typed property per database column. The
 * constructor creates every property object bound to this instance, and the attributes on each
 * getter supply the field name, caption and role: ID, parent, owner, hierarchy level or sort
 * order. Assigning a NomenclatureID raises a Changing event; outside quick mode the handler checks
 * the referenced Nomenclature row's ObjectType and throws on a mismatch. The Source* properties
 * hold the linked source component's values, and CancelInheritance runs a stored procedure that
 * acts on that link, then reloads the object.
 */
using System;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	#region BaseComponent
	/// <summary>
	/// Abstract base that holds the column properties and the inheritance service; Component
	/// derives from it and adds ordering and moving.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public abstract class BaseComponent: TreeObject, IComponent
	{
		#region Construct

		// construct
		protected BaseComponent(): base()
		{
			// field properties
			FID = new IdentityFieldProperty(this);
			// Every property object receives this instance as its owner, and all backing fields
			// are readonly, so the public getters never return null after construction.
			FOwnerComponentCollectionID = new ComponentCollectionLookupProperty(this);
			FNomenclatureID = new NomenclatureLookupProperty(this);
			FNomenclatureNotation = new StringFieldProperty(this);
			FNomenclatureName = new StringFieldProperty(this);
			FImageIndex = new IntFieldProperty(this);
			FNumber = new StringFieldProperty(this);
			
			FLinkTypeID = new LinkTypeLookupProperty(this);
			FLinkTypeNotation = new StringFieldProperty(this);
			FLinkTypeName = new StringFieldProperty(this);
			FLinkTypeUID = new StringFieldProperty(this);
			
			FParentID = new IdFieldProperty(this);
			
			FTreeLevel = new IntFieldProperty(this);
			FSortOrder = new IntFieldProperty(this);
			FFullPath = new StringFieldProperty(this);

			FComment = new StringFieldProperty(this);
			
			// The subscription must come after FNomenclatureID is created, since NomenclatureID
			// returns that field and would be null before it.
			NomenclatureID.EventHandler += new EventHandler<PropertyEventArgs>(ID_EventHandler);

			FQuantity = new FloatFieldProperty(this);
			FMeasure = new MeasureLookupProperty(this);
			FMeasureNotation = new StringFieldProperty(this);
			FMeasureName = new StringFieldProperty(this);

			// The Source* group mirrors the component this one inherits from: its number,
			// catalogue item, owning collection with that collection's item, and link type.
			FSourceComponent = new ComponentLookupProperty(this);
			FSourceComponentNumber = new StringFieldProperty(this);
			FSourceNomenclatureID = new NomenclatureLookupProperty(this);
			FSourceNomenclatureName = new StringFieldProperty(this);
			FSourceNomenclatureNotation = new StringFieldProperty(this);
			FSourceOwnerComponentCollectionID = new ComponentCollectionLookupProperty(this);
			FSourceOwnerComponentCollectionNotation = new StringFieldProperty(this);
			FSourceOwnerComponentCollectionName = new StringFieldProperty(this);
			FSourceOwnerNomenclatureID = new NomenclatureLookupProperty(this);
			FSourceOwnerNomenclatureNotation = new StringFieldProperty(this);
			FSourceOwnerNomenclatureName = new StringFieldProperty(this);
			FSourceLinkTypeID = new LinkTypeLookupProperty(this);
			FSourceLinkTypeNotation = new StringFieldProperty(this);
			FSourceLinkTypeName = new StringFieldProperty(this);
			FSourceLinkTypeUID = new StringFieldProperty(this);
			
			// Items of this list are ObjectParameters; the ParamMapping attribute pairs this
			// object's ID with their OwnerID.
			FParameters = new BizObjectListProperty(this);
		}

		#endregion
		#region Properties

		// ID

		[PropertyRole(PropertyRole.ID)]
		[ObjectType(SystemObjectTypes.Components)]
		[Caption("Fenvolin_IDSTRING"), Description("Fenvolin_Components_ComponentIdentifierDescription"), FieldName("ID"), Generator("object_gen"), IsKeyProperty, IsRequired]
		public IdFieldProperty ID
		{
			get { return FID; }
		}
		/// <summary>
		/// Key property whose new values come from the generator named object_gen, according to its
		/// attributes.
		/// </summary>
		private readonly IdFieldProperty FID;

		// ParentID
		
		[PropertyRole(PropertyRole.ParentID)]
		[ObjectType(SystemObjectTypes.Components)]
		[Caption("Fenvolin_ComponentCollections_ParentID"), Description("Fenvolin_Components_ParentObjectIdentifierDescription"), FieldName("ParentID"), IsRequired, DefaultValue(-1), PropertyAccess(PropertyAccess.InsertEdit)]

		public IdFieldProperty ParentID
		{
			get { return FParentID; }
		}
		/// <summary>
		/// Defaults to -1 through its attribute and is marked required.
		/// </summary>
		private readonly IdFieldProperty FParentID;

		// OwnerID

		[PropertyRole(PropertyRole.OwnerID)]
		[Caption("Fenvolin_Components_CollectionId"), Description("Fenvolin_Components_CollectionIdDescription"), FieldName("OwnerID"), BindParam("@CollectionID"), QuickMode(QuickModeType.Always), IsKeyProperty, IsRequired]
		public ComponentCollectionLookupProperty OwnerID
		{
			// Marked as a key property together with ID, bound to the @CollectionID parameter and
			// always loaded in quick mode.
			get { return FOwnerComponentCollectionID; }
		}
		private readonly ComponentCollectionLookupProperty FOwnerComponentCollectionID;

		// NomenclatureID

		[Caption("Fenvolin_NomenclatureIdentifier"), Description("Fenvolin_MeasureConverting_NomenclatureIdDescription"), FieldName("NomenclatureID"), ImageIndexProperty("ImageIndex"), IsRequired, PropertyAccess(PropertyAccess.InsertEdit)]
		public NomenclatureLookupProperty NomenclatureID
		{
			get { return FNomenclatureID; }
		}
		/// <summary>
		/// Changes to this value pass through ID_EventHandler, which may reject them; the
		/// ImageIndexProperty attribute ties it to ImageIndex.
		/// </summary>
		private readonly NomenclatureLookupProperty FNomenclatureID;

		// NomenclatureNotation
		[PropertyRole(PropertyRole.Caption)]
		[Caption("Fenvolin_AccountingSpecifications_NomenclatureNotation"), Description("Fenvolin_AccountingSpecifications_NomenclatureNameDescription"), FieldName("NomenclatureNotation"), IsRequired]
		public StringFieldProperty NomenclatureNotation
		{
			get { return FNomenclatureNotation; }
		}
		/// <summary>
		/// Both this and NomenclatureName carry the Caption role.
		/// </summary>
		private readonly StringFieldProperty FNomenclatureNotation;

		// NomenclatureName
		[PropertyRole(PropertyRole.Caption)]
		[Caption("Fenvolin_AccountingSpecifications_NomenclatureName"), Description("Fenvolin_AccountingSpecifications_NomenclatureNameDescription"), FieldName("NomenclatureName"), IsRequired]
		public StringFieldProperty NomenclatureName
		{
			get { return FNomenclatureName; }
		}
		private readonly StringFieldProperty FNomenclatureName;

		// ImageIndex
		[PropertyRole(PropertyRole.ImageIndex)]
		[Caption("Fenvolin_ImageIndex"), Description("Fenvolin_ImageIndex"), FieldName("ImageIndex"), IsRequired]
		public IntFieldProperty ImageIndex
		{
			get { return FImageIndex; }
		}
		private readonly IntFieldProperty FImageIndex;

		// LinkTypeID
		
		[Caption("Fenvolin_ComponentCollections_LinkTypeID"), Description("Fenvolin_Components_LinkTypeIdentifierDescription"), FieldName("LinkTypeID"), IsRequired, PropertyAccess(PropertyAccess.InsertEdit)]
		public LinkTypeLookupProperty LinkTypeID
		{
			get { return FLinkTypeID; }
		}
		private readonly LinkTypeLookupProperty FLinkTypeID;

		// LinkTypeNotation
		
		[Caption("Fenvolin_ComponentCollections_LinkTypeNotation"), Description("Fenvolin_Components_LinkTypeNotationDescription"), FieldName("LinkTypeNotation"), IsRequired]
		public StringFieldProperty LinkTypeNotation
		{
			get { return FLinkTypeNotation; }
		}
		private readonly StringFieldProperty FLinkTypeNotation;

		// LinkTypeName
		
		[Caption("Fenvolin_ComponentCollections_LinkTypeName"), Description("Fenvolin_Components_LinkTypeNameDescription"), FieldName("LinkTypeComment"), IsRequired]
		public StringFieldProperty LinkTypeComment
		{
			get { return FLinkTypeName; }
		}
		/// <summary>
		/// Backs the LinkTypeComment property, which maps to the LinkTypeComment field despite the
		/// field's own name.
		/// </summary>
		private readonly StringFieldProperty FLinkTypeName;

		// LinkTypeUID

		[Caption("Fenvolin_ComponentCollections_LinkTypeUID"), Description("Fenvolin_GUID"), FieldName("LinkTypeUID"), IsRequired]
		public StringFieldProperty LinkTypeUID
		{
			get { return FLinkTypeUID; }
		}
		private readonly StringFieldProperty FLinkTypeUID;
		
		// TreeLevel
		
		[PropertyRole(PropertyRole.HierarchyLevel)]
		[Caption("Fenvolin_Level"), Description("Fenvolin_Components_TreeLevelDescription"), FieldName("TreeLevel"), DefaultValue(0), IsRequired]
		public IntFieldProperty TreeLevel
		{
			get { return FTreeLevel; }
		}
		/// <summary>
		/// Component.AllowMove reads this value and allows a left move only when it is above 0.
		/// </summary>
		private readonly IntFieldProperty FTreeLevel;
		
		// SortOrder

		[PropertyRole(PropertyRole.OrderNumber)]
		[Caption("Fenvolin_SortOrder"), Description("Fenvolin_Components_SortingOrderDescription"), FieldName("SortOrder"), DefaultValue(0), IsRequired]
		public IntFieldProperty SortOrder
		{
			get { return FSortOrder; }
		}
		/// <summary>
		/// Defaults to 0; carries the OrderNumber role.
		/// </summary>
		private readonly IntFieldProperty FSortOrder;

		// FullPath

		[Caption("Fenvolin_FullPath"), Description("Fenvolin_FullPath"), FieldName("FullPath")]
		public StringFieldProperty FullPath
		{
			get { return FFullPath; }
		}
		private readonly StringFieldProperty FFullPath;

		// Number

		[Caption("Fenvolin_Number"), Description("Fenvolin_Number"), FieldName("Number"), PropertyAccess(PropertyAccess.InsertEdit)]
		public StringFieldProperty Number
		{
			get { return FNumber; }
		}
		private readonly StringFieldProperty FNumber;
		
		// Comment

		[Caption("Fenvolin_Comment"), Description("Fenvolin_Components_CommentDescription"), FieldName("Comment"), PropertyAccess(PropertyAccess.InsertEdit)]
		public StringFieldProperty Comment
		{
			get { return FComment; }
		}
		private readonly StringFieldProperty FComment;
		
		// Quantity

		[Caption("Fenvolin_ComponentCollections_Quantity"), Description("Fenvolin_Components_QuantityDescription"), FieldName("Quantity"), PropertyAccess(PropertyAccess.InsertEdit)]
		public FloatFieldProperty Quantity
		{
			get { return FQuantity; }
		}
		private readonly FloatFieldProperty FQuantity;

		// MeasureID

		[Caption("Fenvolin_ComponentCollections_MeasureID"), Description("Fenvolin_Components_MeasureIdentifierDescription"), FieldName("MeasureID"), PropertyAccess(PropertyAccess.InsertEdit)]
		public MeasureLookupProperty MeasureID
		{
			get { return FMeasure; }
		}
		private readonly MeasureLookupProperty FMeasure;

		// MeasureNotation

		[Caption("Fenvolin_ComponentCollections_MeasureNotation"), Description("Fenvolin_Components_MeasureNotationDescription"), FieldName("MeasureNotation")]
		public StringFieldProperty MeasureNotation
		{
			get { return FMeasureNotation; }
		}
		private readonly StringFieldProperty FMeasureNotation;

		// MeasureName

		[Caption("Fenvolin_ComponentCollections_MeasureName"), Description("Fenvolin_Components_MeasureNameDescription"), FieldName("MeasureName")]
		public StringFieldProperty MeasureName
		{
			get { return FMeasureName; }
		}
		private readonly StringFieldProperty FMeasureName;

		// SourceComponent

		[Caption("Fenvolin_Components_SourceComponentID"), Description("Fenvolin_Components_SourceComponentIdDescription"), FieldName("SourceComponentID"), Prefix(null), DisplayProperty("SourceNomenclatureNotation"), QuickMode(QuickModeType.Always)]
		public ComponentLookupProperty SourceComponentID
		{
			get { return FSourceComponent; }
		}
		/// <summary>
		/// SourceComponentID has a null prefix, shows SourceNomenclatureNotation as its display
		/// text, and CancelInheritance tests it with IsNull.
		/// </summary>
		private readonly ComponentLookupProperty FSourceComponent;

		// SourceComponentNumber
		
		[Caption("Fenvolin_Components_SourceComponentNumber"), Description("Fenvolin_Components_SourceComponentNumberDescription"), FieldName("SourceComponentNumber")]
		public StringFieldProperty SourceComponentNumber
		{
			get { return FSourceComponentNumber; }
		}
		private readonly StringFieldProperty FSourceComponentNumber;

		// SourceNomenclature

		[Caption("Fenvolin_Components_SourceNomenclatureId"), Description("Fenvolin_Components_SourceNomenclatureId"), FieldName("SourceNomenclatureID"), Prefix("SourceNomenclature"), QuickMode(QuickModeType.Always)]
		public NomenclatureLookupProperty SourceNomenclatureID
		{
			get { return FSourceNomenclatureID; }
		}
		private readonly NomenclatureLookupProperty FSourceNomenclatureID;

		// SourceNomenclatureNotation

		[Caption("Fenvolin_Components_SourceComponentNotation"), Description("Fenvolin_Components_SourceComponentNotation"), FieldName("SourceNomenclatureNotation")]
		public StringFieldProperty SourceNomenclatureNotation
		{
			get { return FSourceNomenclatureNotation; }
		}
		private readonly StringFieldProperty FSourceNomenclatureNotation;

		// SourceNomenclatureName

		[Caption("Fenvolin_Components_SourceComponentName"), Description("Fenvolin_Components_SourceComponentName"), FieldName("SourceNomenclatureName")]
		public StringFieldProperty SourceNomenclatureName
		{
			get { return FSourceNomenclatureName; }
		}
		private readonly StringFieldProperty FSourceNomenclatureName;
	
		// SourceCollection

		[Caption("Fenvolin_Components_SourceCollectionId"), Description("Fenvolin_Components_SourceCollectionIdDescription"), FieldName("SourceCollectionID"), Prefix("SourceCollection"), QuickMode(QuickModeType.Always)]
		public ComponentCollectionLookupProperty SourceCollectionID
		{
			get { return FSourceOwnerComponentCollectionID; }
		}
		/// <summary>
		/// Backs SourceCollectionID and maps to the SourceCollectionID field.
		/// </summary>
		private readonly ComponentCollectionLookupProperty FSourceOwnerComponentCollectionID;

		// SourceCollectionNotation

		[Caption("Fenvolin_Components_SourceCollectionNotation"), Description("Fenvolin_Components_SourceCollectionNotationDescription"), FieldName("SourceCollectionNotation")]
		public StringFieldProperty SourceCollectionNotation
		{
			get { return FSourceOwnerComponentCollectionNotation; }
		}
		private readonly StringFieldProperty FSourceOwnerComponentCollectionNotation;
		
		// SourceCollectionName

		[Caption("Fenvolin_Components_SourceCollectionName"), Description("Fenvolin_Components_SourceCollectionNameDescription"), FieldName("SourceCollectionName")]
		public StringFieldProperty SourceCollectionName
		{
			get { return FSourceOwnerComponentCollectionName; }
		}
		private readonly StringFieldProperty FSourceOwnerComponentCollectionName;
		
		// SourceOwnerNomenclature

		[Caption("Fenvolin_Components_SourceNomenclatureId"), Description("Fenvolin_Components_SourceNomenclatureIDDescription"), FieldName("SourceOwnerNomenclatureID"), Prefix("SourceOwnerNomenclature"), QuickMode(QuickModeType.Always)]
		public NomenclatureLookupProperty SourceOwnerNomenclatureID
		{
			get { return FSourceOwnerNomenclatureID; }
		}
		private readonly NomenclatureLookupProperty FSourceOwnerNomenclatureID;

		// SourceOwnerNomenclatureNotation

		[Caption("Fenvolin_Components_SourceNomenclature"), Description("Fenvolin_Components_SourceNomenclatureNotationDescription"), FieldName("SourceOwnerNomenclatureNotation")]
		public StringFieldProperty SourceOwnerNomenclatureNotation
		{
			get { return FSourceOwnerNomenclatureNotation; }
		}
		private readonly StringFieldProperty FSourceOwnerNomenclatureNotation;
		
		// SourceOwnerNomenclatureName

		[Caption("Fenvolin_Components_SourceNomenclatureName"), Description("Fenvolin_Components_SourceNomenclatureNameDescription"), FieldName("SourceOwnerNomenclatureName")]
		public StringFieldProperty SourceOwnerNomenclatureName
		{
			get { return FSourceOwnerNomenclatureName; }
		}
		private readonly StringFieldProperty FSourceOwnerNomenclatureName;

		// SourceLinkType
		
		[Caption("Fenvolin_Components_SourceLinkTypeID"), Description("Fenvolin_Components_LinkTypeIdentifierDescription"), FieldName("SourceLinkTypeID"), Prefix("SourceLinkType"), QuickMode(QuickModeType.Always), IsRequired]
		public LinkTypeLookupProperty SourceLinkTypeID
		{
			get { return FSourceLinkTypeID; }
		}
		/// <summary>
		/// The four source link type properties are marked required, although SourceComponentID
		/// itself is not.
		/// </summary>
		private readonly LinkTypeLookupProperty FSourceLinkTypeID;

		// SourceLinkTypeNotation
		
		[Caption("Fenvolin_Components_SourceLinkType"), Description("Fenvolin_Components_LinkTypeNotationDescription"), FieldName("SourceLinkTypeNotation"), IsRequired]
		public StringFieldProperty SourceLinkTypeNotation
		{
			get { return FSourceLinkTypeNotation; }
		}
		private readonly StringFieldProperty FSourceLinkTypeNotation;

		// SourceLinkTypeName

		[Caption("Fenvolin_ComponentCollections_LinkTypeName"), Description("Fenvolin_Components_LinkTypeNameDescription"), FieldName("SourceLinkTypeComment"), IsRequired]
		public StringFieldProperty SourceLinkTypeComment
		{
			get { return FSourceLinkTypeName; }
		}
		/// <summary>
		/// Backs SourceLinkTypeComment, which maps to the SourceLinkTypeComment field.
		/// </summary>
		private readonly StringFieldProperty FSourceLinkTypeName;

		// SourceLinkTypeUID

		[Caption("Fenvolin_GUID"), Description("Fenvolin_GUID"), FieldName("SourceLinkTypeUID"), IsRequired]
		public StringFieldProperty SourceLinkTypeUID
		{
			get { return FSourceLinkTypeUID; }
		}
		private readonly StringFieldProperty FSourceLinkTypeUID;


		// Parameters

		[Caption("Fenvolin_BaseObjectList_Parameters"), Description("Fenvolin_BaseObjectList_ParametersDescription"), BizObjectListType(typeof(ObjectParameters)), ParamMapping("ID", "OwnerID")]
		public BizObjectListProperty Parameters
		{
			get { return FParameters; }
		}
		private readonly BizObjectListProperty FParameters;
		#endregion
		#region Services
		
		/// <summary>
		/// Looks up the Nomenclature row with the given ID and compares its ObjectType column to
		/// objectTypeId. For example, if the row for ID 42 holds ObjectType 8 and 8 is requested,
		/// it returns true; if no row exists, it returns false.
		/// </summary>
		private bool ObjectTypeValid(long objectId, long objectTypeId)
		{
			KeyValueList values = Application.SqlQuery("SELECT {ObjectType} FROM {Nomenclature} WHERE {ID} = @ID", false, "@ID", objectId);
			// The Count test runs first, so the "ObjectType" entry is read only when the query
			// returned a row.
			return (values.Count > 0) && (Converter.ToLongInt(values["ObjectType"].Value) == objectTypeId);
		}


		#endregion
		#region EventHandlers

		/// <summary>
		/// Validates a new catalogue item reference before it is stored; it acts only on Changing
		/// events and ignores all other event types.
		/// </summary>
		private void ID_EventHandler(object sender, PropertyEventArgs e)
		{
			// Null values are never checked, and quick mode skips the database query entirely, so
			// in either case the value is accepted unchecked.
			if ((e.EventType == PropertyEventType.Changing) && !Owner.QuickMode && (e.Value != null))
			{
				// The accepted object type is fixed at 8 here, and the new value is converted to a
				// long integer first.
				if (!ObjectTypeValid(Converter.ToLongInt(e.Value), 8L))
				{
					// The exception carries no message, so the caller sees only a
					// NotSupportedException from the change.
					throw new NotSupportedException();
				}
			}
		}
		
		#endregion
		#region Methods

		/// <summary>
		/// Runs only on a component that is already saved and has no unsaved edits, because the
		/// procedure works on the stored row by ID.
		/// </summary>
		public void CancelInheritance()
		{
			// Either a new item or a modified one throws at once, before any database call.
			if (IsNewItem || Modified)
				throw new NotSupportedException();

			// When there is no source component, the call does nothing and does not refresh.
			if (!SourceComponentID.IsNull)
			{
				// The procedure receives only this component's ID; Refresh then reloads the
				// properties so they reflect what it changed.
				Application.ProcExec("prc_SourceComponentCancelInheritance", true, "@ID", ID.AsLongInt); 
				Refresh();
			}
		}
		
		#endregion
	}
	#endregion
}
