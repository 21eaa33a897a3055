/*
 * Represents one row of a linked component collection as a set of field-property objects, each
 * created with this record as its owner and exposed through a get-only property. Attributes on
 * each getter supply the database column name, the caption and description resource keys, the
 * required flag and, where present, a key role. Each lookup property (link type, nomenclature,
 * collection, status, owner component, owner collection, owner nomenclature) holds the identifier
 * of a related entity. It is followed by string properties that carry that entity's notation and
 * name columns, so one record bundles the link with readable text for every entity it points to.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main.Explosion
{
	/// <summary>
	/// The class caption is a resource key, like every caption and description below. The record
	/// exposes no setters, so values change only through the property objects that the getters
	/// return.
	/// </summary>
	[Caption("Fenvolin_LinkedComponentCollection")]
	internal class LinkedComponentCollection : DataObject
	{
		/// <summary>
		/// Every field is readonly, so the constructor is the only place the property objects can
		/// be assigned. Each one receives this instance as its owner. Adding a column means
		/// declaring a field, creating it here with this, and adding an attributed getter. A field
		/// left out here would make its getter return null.
		/// </summary>
		public LinkedComponentCollection()
			: base()
		{
			_id = new IdentityFieldProperty(this);
			_number = new IntFieldProperty(this);
			// The owner reference is a plain IdFieldProperty rather than a lookup type, unlike the
			// owner component, owner collection and owner nomenclature references created further
			// down.
			_ownerId = new IdFieldProperty(this);
			_sortOrder = new IntFieldProperty(this);
			// Each related entity has its own lookup property type, while the notation, name and
			// comment columns around it are plain strings.
			_linkTypeId = new LinkTypeLookupProperty(this);
			_linkTypeNotation = new StringFieldProperty(this);
			_linkTypeComment = new StringFieldProperty(this);
			_linkTypeUID = new StringFieldProperty(this);
			_nomenclatureId = new NomenclatureLookupProperty(this);
			_nomenclatureNotation = new StringFieldProperty(this);
			_nomenclatureName = new StringFieldProperty(this);
			_collectionId = new ComponentCollectionLookupProperty(this);
			_collectionNotation = new StringFieldProperty(this);
			_collectionName = new StringFieldProperty(this);
			_comment = new StringFieldProperty(this);
			_statusId = new StatusLookupProperty(this);
			_statusNotation = new StringFieldProperty(this);
			_statusName = new StringFieldProperty(this);
			_ownerComponentId = new ComponentLookupProperty(this);
			_ownerComponentNumber = new StringFieldProperty(this);
			// The same NomenclatureLookupProperty type is reused for three different nomenclature
			// references: the linked one, the owner component's and the owner's.
			_ownerComponentNomenclatureId = new NomenclatureLookupProperty(this);
			_ownerComponentNomenclatureNotation = new StringFieldProperty(this);
			_ownerComponentNomenclatureName = new StringFieldProperty(this);
			_ownerCollectionId = new ComponentCollectionLookupProperty(this);
			_ownerCollectionNotation = new StringFieldProperty(this);
			_ownerCollectionName = new StringFieldProperty(this);
			_ownerNomenclatureId = new NomenclatureLookupProperty(this);
			_ownerNomenclatureNotation = new StringFieldProperty(this);
			_ownerNomenclatureName = new StringFieldProperty(this);
			_componentParentID = new StringFieldProperty(this);
			_componentCodeComponent = new StringFieldProperty(this);
			_componentCodeComponentWHFull = new StringFieldProperty(this);
			_componentDirectPosition = new StringFieldProperty(this);
			_componentIndex = new StringFieldProperty(this);
			_componentLogicOperator = new StringFieldProperty(this);
			_componentSubstituteComponent = new StringFieldProperty(this);
		}

		#region Свойства объекта Fenvolin_LinkedComponentCollection
		/// <summary>
		/// These backing fields are listed mostly alphabetically rather than in constructor or
		/// column order. Each getter returns exactly one of them.
		/// </summary>
		private readonly ComponentCollectionLookupProperty _collectionId;
		private readonly StringFieldProperty _collectionName;
		private readonly StringFieldProperty _collectionNotation;
		private readonly StringFieldProperty _comment;
		private readonly IdentityFieldProperty _id;
		private readonly LinkTypeLookupProperty _linkTypeId;
		private readonly StringFieldProperty _linkTypeNotation;
		private readonly StringFieldProperty _linkTypeComment;
		private readonly StringFieldProperty _linkTypeUID;
		private readonly NomenclatureLookupProperty _nomenclatureId;
		private readonly StringFieldProperty _nomenclatureName;
		private readonly StringFieldProperty _nomenclatureNotation;
		private readonly IntFieldProperty _number;
		private readonly ComponentCollectionLookupProperty _ownerCollectionId;
		private readonly StringFieldProperty _ownerCollectionName;
		private readonly StringFieldProperty _ownerCollectionNotation;
		private readonly ComponentLookupProperty _ownerComponentId;
		private readonly NomenclatureLookupProperty _ownerComponentNomenclatureId;
		private readonly StringFieldProperty _ownerComponentNomenclatureName;
		private readonly StringFieldProperty _ownerComponentNomenclatureNotation;
		private readonly StringFieldProperty _ownerComponentNumber;
		/// <summary>
		/// This owner identifier is distinct from _ownerComponentId, _ownerCollectionId and
		/// _ownerNomenclatureId, which each have their own lookup type and columns.
		/// </summary>
		private readonly IdFieldProperty _ownerId;
		private readonly NomenclatureLookupProperty _ownerNomenclatureId;
		private readonly StringFieldProperty _ownerNomenclatureName;
		private readonly StringFieldProperty _ownerNomenclatureNotation;
		private readonly IntFieldProperty _sortOrder;
		private readonly StatusLookupProperty _statusId;
		private readonly StringFieldProperty _statusName;
		private readonly StringFieldProperty _statusNotation;
		private readonly StringFieldProperty _componentParentID;
		private readonly StringFieldProperty _componentCodeComponent;
		private readonly StringFieldProperty _componentCodeComponentWHFull;
		private readonly StringFieldProperty _componentDirectPosition;
		private readonly StringFieldProperty _componentIndex;
		private readonly StringFieldProperty _componentLogicOperator;
		private readonly StringFieldProperty _componentSubstituteComponent;
		/// <summary>
		/// Идентификатор объекта
		/// </summary>
		[IsKeyProperty]
		[FieldName("ID")]
		[Description("Fenvolin_IDSTRING")]
		[Caption("Fenvolin_IDSTRING")]
		[PropertyRole(PropertyRole.ID)]
		[IsRequired]
		public IdentityFieldProperty ID
		{
			// The ID column is the only property marked both as key and with the primary key role,
			// and it is required.
			get { return _id; }
		}

		/// <summary>
		/// Идентификатор владельца
		/// </summary>
		[BindParam("@OwnerID")]
		[PropertyRole(PropertyRole.Default)]
		[FieldName("OwnerID")]
		[Caption("Fenvolin_OwnerID")]
		[IsRequired]
		public IdFieldProperty OwnerID
		{
			// OwnerID is the only property here with a BindParam attribute, tying it to the
			// "@OwnerID" parameter name. It also carries the foreign key role and is required.
			get { return _ownerId; }
		}

		/// <summary>
		/// Позиция сборочного узла в спецификации сборочной единицы
		/// </summary>
		[FieldName("Number")]
		[Description("Fenvolin_Number")]
		[Caption("Fenvolin_Number")]
		public IntFieldProperty Number
		{
			// The position number is stored as an int and is not required. By contrast,
			// OwnerComponentNumber below is a string column.
			get { return _number; }
		}

		/// <summary>
		/// Порядок сортировки
		/// </summary>
		[FieldName("SortOrder")]
		[IsRequired]
		[Caption("Fenvolin_SortOrder")]
		[Description("Fenvolin_Components_SortingOrderDescription")]
		[PropertyRole(PropertyRole.OrderNumber)]
		public IntFieldProperty SortOrder
		{
			// SortOrder is required and is the only property with the Sortorder role.
			get { return _sortOrder; }
		}

		/// <summary>
		/// Идентификатор типа компоновки
		/// </summary>
		[FieldName("LinkTypeID")]
		[IsRequired]
		[Caption("Fenvolin_ComponentCollections_LinkTypeID")]
		[Description("Fenvolin_LinkedObjects_LinkTypeIdentifierDescription")]
		public LinkTypeLookupProperty LinkTypeID
		{
			// The link type identifier is required, and so are its notation, comment and UID
			// columns that follow.
			get { return _linkTypeId; }
		}

		/// <summary>
		/// Нотация типа компоновки
		/// </summary>
		[FieldName("LinkTypeNotation")]
		[IsRequired]
		[Caption("Fenvolin_ComponentCollections_LinkType")]
		[Description("Fenvolin_Components_LinkTypeNotationDescription")]
		public StringFieldProperty LinkTypeNotation
		{
			get { return _linkTypeNotation; }
		}

		/// <summary>
		/// Наименование типа компоновки
		/// </summary>
		[FieldName("LinkTypeComment")]
		[IsRequired]
		[Caption("Fenvolin_ComponentCollections_LinkTypeName")]
		[Description("Fenvolin_Components_LinkTypeNameDescription")]
		public StringFieldProperty LinkTypeComment
		{
			// The column and property are named LinkTypeComment, but the caption key refers to the
			// link type name.
			get { return _linkTypeComment; }
		}

		/// <summary>
		/// GUID типа компоновки
		/// </summary>
		[FieldName("LinkTypeUID")]
		[Caption("Fenvolin_GUID")]
		[Description("Fenvolin_GUID")]
		[IsRequired]
		public StringFieldProperty LinkTypeUID
		{
			// The link type UID is held as a string property, not as a Guid type. It reuses the
			// generic Fenvolin_GUID key for both caption and description.
			get { return _linkTypeUID; }
		}

		/// <summary>
		/// Идентификатор объекта
		/// </summary>
		[FieldName("CollectionID")]
		[Caption("Fenvolin_Components_CollectionId")]
		[Description("Fenvolin_Components_CollectionIdDescription")]
		[Prefix("Collection")]
		[IsRequired]
		public ComponentCollectionLookupProperty CollectionID
		{
			// The "Collection" prefix matches the leading part of CollectionNotation and
			// CollectionName below. The identifier is required, but those two companion columns
			// are not.
			get { return _collectionId; }
		}

		/// <summary>
		/// Обозначение
		/// </summary>
		[FieldName("CollectionNotation")]
		[Caption("Fenvolin_Components_CollectionNotation")]
		[Description("Fenvolin_Components_CollectionNotationDescription")]
		public StringFieldProperty CollectionNotation
		{
			get { return _collectionNotation; }
		}

		/// <summary>
		/// Наименование
		/// </summary>
		[FieldName("CollectionName")]
		[Caption("Fenvolin_Components_CollectionName")]
		[Description("Fenvolin_Components_CollectionNameDescription")]
		public StringFieldProperty CollectionName
		{
			get { return _collectionName; }
		}

		/// <summary>
		/// Идентификатор номенклатуры
		/// </summary>
		[FieldName("NomenclatureID")]
		[IsRequired]
		[Caption("Fenvolin_NomenclatureIdentifier")]
		[PropertyAccess(PropertyAccess.None)]
		public NomenclatureLookupProperty NomenclatureID
		{
			// The nomenclature identifier is required and marked read-only, and unlike the other
			// lookups it carries no Prefix attribute.
			get { return _nomenclatureId; }
		}

		/// <summary>
		/// Обозначение
		/// </summary>
		[FieldName("NomenclatureNotation")]
		[Caption("Fenvolin_Notation")]
		[Description("Fenvolin_Components_LinkedObjectNotationDescription")]
		public StringFieldProperty NomenclatureNotation
		{
			get { return _nomenclatureNotation; }
		}

		/// <summary>
		/// Наименование
		/// </summary>
		[FieldName("NomenclatureName")]
		[Caption("Fenvolin_Name")]
		[Description("Fenvolin_Components_LinkedObjectNameDescription")]
		public StringFieldProperty NomenclatureName
		{
			get { return _nomenclatureName; }
		}

		/// <summary>
		/// Примечание
		/// </summary>
		[FieldName("Comment")]
		[Caption("Fenvolin_Comment")]
		[Description("Fenvolin_Comment")]
		[PropertyAccess(PropertyAccess.None)]
		public StringFieldProperty Comment
		{
			// Comment is marked read-only, the only string column here with that access setting.
			get { return _comment; }
		}

		/// <summary>
		/// Состояние
		/// </summary>
		[FieldName("StatusID")]
		[Caption("Fenvolin_ComponentCollections_StateID")]
		[Description("Fenvolin_ComponentCollections_StateIdDescription")]
		[Prefix("CollectionStatus")]
		[IsRequired]
		public StatusLookupProperty CollectionStatusID
		{
			// The property is named CollectionStatusID while its column is StatusID. The prefix
			// "CollectionStatus" matches the property names CollectionStatusNotation and
			// CollectionStatusName, not their columns StatusNotation and StatusName.
			get { return _statusId; }
		}

		/// <summary>
		/// Обозначение состояния
		/// </summary>
		[FieldName("StatusNotation")]
		[Caption("Fenvolin_ComponentCollections_StateNotation")]
		[Description("Fenvolin_ComponentCollections_StateNotationDescription")]
		public StringFieldProperty CollectionStatusNotation
		{
			get { return _statusNotation; }
		}

		/// <summary>
		/// Наименование состояния
		/// </summary>
		[FieldName("StatusName")]
		[Caption("Fenvolin_ComponentCollections_WorkflowState")]
		[Description("Fenvolin_ComponentCollections_StateNameDescription")]
		public StringFieldProperty CollectionStatusName
		{
			// Unlike the other name columns, the status name's caption key refers to a workflow
			// state.
			get { return _statusName; }
		}

		/// <summary>
		/// Идентификатор владельца
		/// </summary>
		[FieldName("OwnerComponentID")]
		[Caption("Fenvolin_Components_ComponentId")]
		[Description("Fenvolin_Components_ComponentIdentifierDescription")]
		[Prefix("OwnerComponent")]
		[QuickMode(QuickModeType.Always)]
		[DisplayProperty("NomenclatureNotation")]
		public ComponentLookupProperty OwnerComponentID
		{
			// The owner component lookup is not required, uses the SearchAndNew quick mode and
			// names NomenclatureNotation as its display property.
			get { return _ownerComponentId; }
		}

		/// <summary>
		/// Позиция в спецификации
		/// </summary>
		[FieldName("OwnerComponentNumber")]
		[Caption("Fenvolin_Number")]
		[Description("Fenvolin_Main_Explosion_ComponentNumber")]
		public StringFieldProperty OwnerComponentNumber
		{
			// The owner component's position arrives as a string column, whereas this record's own
			// Number is an int.
			get { return _ownerComponentNumber; }
		}

		/// <summary>
		/// Идентификатор объекта
		/// </summary>
		[FieldName("OwnerComponentNomenclatureID")]
		[Caption("Fenvolin_NomenclatureIdentifier")]
		[Description("Fenvolin_NomenclatureIdentifier")]
		[Prefix("OwnerComponentNomenclature")]
		[QuickMode(QuickModeType.Always)]
		public NomenclatureLookupProperty OwnerComponentNomenclatureID
		{
			// The owner component nomenclature lookup has the same quick mode as the other owner
			// lookups. Its caption and description share one key.
			get { return _ownerComponentNomenclatureId; }
		}

		/// <summary>
		/// Обозначение
		/// </summary>
		[FieldName("OwnerComponentNomenclatureNotation")]
		[Caption("Fenvolin_Main_ObjectNotation")]
		[Description("Fenvolin_Main_ObjectNotation")]
		public StringFieldProperty OwnerComponentNomenclatureNotation
		{
			get { return _ownerComponentNomenclatureNotation; }
		}

		/// <summary>
		/// Наименование
		/// </summary>
		[FieldName("OwnerComponentNomenclatureName")]
		[Caption("Fenvolin_Main_ObjectName")]
		[Description("Fenvolin_Main_ObjectName")]
		public StringFieldProperty OwnerComponentNomenclatureName
		{
			get { return _ownerComponentNomenclatureName; }
		}

		/// <summary>
		/// Идентификатор объекта
		/// </summary>
		[FieldName("OwnerCollectionID")]
		[Caption("Fenvolin_Components_CollectionId")]
		[Description("Fenvolin_Components_CollectionId")]
		[Prefix("OwnerCollection")]
		[QuickMode(QuickModeType.Always)]
		public ComponentCollectionLookupProperty OwnerCollectionID
		{
			// The owner collection lookup reuses the collection identifier caption key that
			// CollectionID uses, but pairs it with a different description key.
			get { return _ownerCollectionId; }
		}

		/// <summary>
		/// Обозначение
		/// </summary>
		[FieldName("OwnerCollectionNotation")]
		[Caption("Fenvolin_Main_Explosion_CollectionNotation")]
		[Description("Fenvolin_Main_Explosion_CollectionNotation")]
		public StringFieldProperty OwnerCollectionNotation
		{
			get { return _ownerCollectionNotation; }
		}

		/// <summary>
		/// Наименование
		/// </summary>
		[FieldName("OwnerCollectionName")]
		[Caption("Fenvolin_Main_Explosion_CollectionName")]
		[Description("Fenvolin_Main_Explosion_CollectionName")]
		public StringFieldProperty OwnerCollectionName
		{
			get { return _ownerCollectionName; }
		}

		/// <summary>
		/// Идентификатор объекта
		/// </summary>
		[FieldName("OwnerNomenclatureID")]
		[Caption("Fenvolin_NomenclatureIdentifier")]
		[Description("Fenvolin_NomenclatureIdentifier")]
		[Prefix("OwnerNomenclature")]
		[QuickMode(QuickModeType.Always)]
		public NomenclatureLookupProperty OwnerNomenclatureID
		{
			// The owner nomenclature lookup is the last of the four owner-side lookups, and none
			// of the four is marked required.
			get { return _ownerNomenclatureId; }
		}

		/// <summary>
		/// Обозначение
		/// </summary>
		[FieldName("OwnerNomenclatureNotation")]
		[Caption("Fenvolin_Main_Explosion_NomenclatureNotation")]
		[Description("Fenvolin_Main_Explosion_NomenclatureNotation")]
		public StringFieldProperty OwnerNomenclatureNotation
		{
			get { return _ownerNomenclatureNotation; }
		}

		/// <summary>
		/// Наименование
		/// </summary>
		[FieldName("OwnerNomenclatureName")]
		[Caption("Fenvolin_Main_Explosion_NomenclatureName")]
		[Description("Fenvolin_Main_Explosion_NomenclatureName")]
		public StringFieldProperty OwnerNomenclatureName
		{
			// The final column is the owner nomenclature name, which shares its caption and
			// description key with nothing else in the record.
			get { return _ownerNomenclatureName; }
		}

		[FieldName("ComponentParentID")]
		public StringFieldProperty ComponentParentID
		{
			get { return _componentParentID; }
		}

		[FieldName("ComponentCodeComponent")]
		public StringFieldProperty ComponentCodeComponent
		{
			get { return _componentCodeComponent; }
		}

		[FieldName("ComponentCodeComponentWHFull")]
		public StringFieldProperty ComponentCodeComponentWHFull
		{
			get { return _componentCodeComponentWHFull; }
		}

		[FieldName("ComponentDirectPosition")]
		public StringFieldProperty ComponentDirectPosition
		{
			get { return _componentDirectPosition; }
		}

		[FieldName("ComponentIndex")]
		public StringFieldProperty ComponentIndex
		{
			get { return _componentIndex; }
		}

		[FieldName("ComponentLogicOperator")]
		public StringFieldProperty ComponentLogicOperator
		{
			get { return _componentLogicOperator; }
		}

		[FieldName("ComponentSubstituteComponent")]
		public StringFieldProperty ComponentSubstituteComponent
		{
			get { return _componentSubstituteComponent; }
		}
		#endregion
	}
}
