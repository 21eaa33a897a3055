/*
 * Describes one linked-object row as a set of typed field-property objects, each created once in
 * the constructor and exposed through a get-only property. The class holds no logic of its own.
 * Attributes on each property carry its data field name, caption and description keys, and flags
 * such as required, key, read-only, role, default value and prefix. The properties fall into
 * groups: link identity and owner, the linked object and its type, the link type, tree position,
 * and component, nomenclature, collection and owner-nomenclature details.
 */
using Zenvidex.Fenvolin.Data;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Main.Explosion
{
    /// <summary>
    /// The class-level caption key labels the record type as a whole. The class gets its base
    /// behaviour from DataObject and also implements ILinkedObject.
    /// </summary>
    [CaptionAttribute("Vogbit_LinkedObjects_LinkedObject")]
    internal class LinkedObject : DataObject, ILinkedObject
    {
        /// <summary>
        /// Fields are listed alphabetically rather than in the order the constructor creates them.
        /// All are readonly, so each is assigned exactly once, in the constructor.
        /// </summary>
        private readonly ComponentCollectionLookupProperty _collectionId;
        private readonly StringFieldProperty _collectionName;
        private readonly StringFieldProperty _collectionNotation;
        private readonly StringFieldProperty _comment;
        private readonly ComponentLookupProperty _componentId;
        private readonly StringFieldProperty _componentNumber;
        private readonly StringFieldProperty _fullPath;
        private readonly IdentityFieldProperty _id;
        private readonly IntFieldProperty _imageIndex;
        private readonly LinkTypeLookupProperty _linkTypeId;
        private readonly StringFieldProperty _linkTypeNotation;
        private readonly StringFieldProperty _linkTypeUid;
        private readonly StringFieldProperty _name;
        private readonly NomenclatureLookupProperty _nomenclatureId;
        private readonly StringFieldProperty _nomenclatureName;
        private readonly StringFieldProperty _nomenclatureNotation;
        private readonly StringFieldProperty _notation;
        private readonly ObjectLookupProperty _objectId;
        private readonly ObjectTypeLookupProperty _objectTypeId;
        private readonly StringFieldProperty _objectTypeName;
        private readonly IdFieldProperty _ownerId;
        private readonly NomenclatureLookupProperty _ownerNomenclatureId;
        private readonly StringFieldProperty _ownerNomenclatureName;
        private readonly StringFieldProperty _ownerNomenclatureNotation;
        private readonly IdFieldProperty _parentId;
        private readonly IntFieldProperty _sortOrder;
        private readonly IntFieldProperty _treeLevel;

        /// <summary>
        /// The JIT is told not to inline this constructor. Every property object is built here and
        /// given this record as its owner. Because the fields are readonly, each property returns
        /// the same instance for the life of the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public LinkedObject() : base()
        {
            _id = new IdentityFieldProperty(this);
            _ownerId = new IdFieldProperty(this);
            _objectId = new ObjectLookupProperty(this);
            _notation = new StringFieldProperty(this);
            _name = new StringFieldProperty(this);
            _comment = new StringFieldProperty(this);
            _objectTypeId = new ObjectTypeLookupProperty(this);
            _objectTypeName = new StringFieldProperty(this);
            _imageIndex = new IntFieldProperty(this);
            _linkTypeId = new LinkTypeLookupProperty(this);
            _linkTypeNotation = new StringFieldProperty(this);
            _linkTypeUid = new StringFieldProperty(this);
            _parentId = new IdFieldProperty(this);
            _treeLevel = new IntFieldProperty(this);
            _sortOrder = new IntFieldProperty(this);
            _fullPath = new StringFieldProperty(this);
            _componentId = new ComponentLookupProperty(this);
            _componentNumber = new StringFieldProperty(this);
            _nomenclatureId = new NomenclatureLookupProperty(this);
            _nomenclatureName = new StringFieldProperty(this);
            _nomenclatureNotation = new StringFieldProperty(this);
            _collectionId = new ComponentCollectionLookupProperty(this);
            _collectionNotation = new StringFieldProperty(this);
            _collectionName = new StringFieldProperty(this);
            _ownerNomenclatureId = new NomenclatureLookupProperty(this);
            _ownerNomenclatureNotation = new StringFieldProperty(this);
            _ownerNomenclatureName = new StringFieldProperty(this);
        }

        /// <summary>
        /// ID, OwnerID and ObjectID all carry IsKeyProperty and IsRequired, so those three together
        /// are the key-marked properties of the record.
        /// </summary>
        [IsRequired, IsKeyProperty, PropertyRole(PropertyRole.ID),
        Caption("Vogbit_IDSTRING"),
        Description("Vogbit_LinkedObjects_LinkIdentifierDescription"),
        FieldName("ID")]

        public IdentityFieldProperty ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _id;
        }

        [FieldName("OwnerID"), Description("Vogbit_LinkedObjects_ObjectIdentifierDescription"),
        Caption("Vogbit_ObjectID"),
        BindParam("@OwnerID"),
        PropertyRole(PropertyRole.ID), IsKeyProperty, IsRequired]

        public IdFieldProperty OwnerID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _ownerId;
        }

        /// <summary>
        /// ObjectID is marked read-only, as are ObjectTypeID, LinkTypeID, ParentID and Comment.
        /// </summary>
        [FieldName("ObjectID"),
        PropertyAccess(PropertyAccess.None), IsKeyProperty, IsRequired,
        Caption("Vogbit_ObjectID"),
        Description("Vogbit_LinkedObjects_IdentifierDescription")]

        public ObjectLookupProperty ObjectID => _objectId;

        /// <summary>
        /// Notation and Name both carry the ObjectNotation role, so two properties here share that
        /// role.
        /// </summary>
        [Description("Vogbit_LinkedObjects_LinkedObjectNotationDescription"),
        FieldName("Notation"), IsRequired,
        PropertyRole(PropertyRole.Notation),
        Caption("Vogbit_LinkedObjects_ObjectNotation")]

        public StringFieldProperty Notation { [MethodImpl(MethodImplOptions.NoInlining)] get => _notation; }

        /// <summary>
        /// Name has its own backing object, separate from Comment further down, and maps to the
        /// Name field.
        /// </summary>
        [FieldName("Name"), IsRequired,
        PropertyRole(PropertyRole.Notation),
        Description("Vogbit_LinkedObjects_LinkedObjectNameDescription"),
        Caption("Vogbit_LinkedObjects_ObjectName")]

        public StringFieldProperty Name { [MethodImpl(MethodImplOptions.NoInlining)] get => _name; }

        /// <summary>
        /// ObjectTypeID is read-only. Its text counterpart is ObjectTypeName, which is a separate
        /// required string field.
        /// </summary>
        [Description("Vogbit_LinkedObjects_ObjectTypeIdentifierDescription"),
        Caption("Vogbit_LinkedObjects_TypeID"),
        PropertyAccess(PropertyAccess.None), IsRequired, FieldName("ObjectTypeID")]

        public ObjectTypeLookupProperty ObjectTypeID => _objectTypeId;

        [FieldName("ObjectTypeName"), IsRequired,
        Caption("Vogbit_LinkedObjects_ObjectType"),
        Description("Vogbit_LinkedObjects_ObjectTypeNameDescription")]

        public StringFieldProperty ObjectTypeName => _objectTypeName;

        /// <summary>
        /// ImageIndex is a plain integer with the ImageIndex role and no IsRequired flag.
        /// </summary>
        [FieldName("ImageIndex"), Caption("Vogbit_LinkedObjects_ImageIndex"),
        Description("Vogbit_LinkedObjects_ImageIndexDescription"),
        PropertyRole(PropertyRole.ImageIndex)]

        public IntFieldProperty ImageIndex => _imageIndex;

        /// <summary>
        /// LinkTypeID is read-only. The link type's notation and UID are kept in the two string
        /// fields that follow, rather than being read from this property.
        /// </summary>
        [PropertyAccess(PropertyAccess.None),
        Caption("Vogbit_LinkedObjects_LinkTypeID"), IsRequired,
        Description("Vogbit_LinkedObjects_LinkTypeIdentifierDescription"),
        FieldName("LinkTypeID")]

        public LinkTypeLookupProperty LinkTypeID => _linkTypeId;

        [Caption("Vogbit_LinkedObjects_LinkType"), IsRequired,
        FieldName("LinkTypeNotation"),
        Description("Vogbit_LinkedObjects_LinkTypeNameDescription")]

        public StringFieldProperty LinkTypeNotation => _linkTypeNotation;

        /// <summary>
        /// LinkTypeUID is held as a StringFieldProperty, so its value is stored as text, not as a
        /// Guid.
        /// </summary>
        [FieldName("LinkTypeUID"),
        Description("Vogbit_GUID"),
        Caption("Vogbit_GUID"), IsRequired]

        public StringFieldProperty LinkTypeUID => _linkTypeUid;

        /// <summary>
        /// ParentID, TreeLevel and SortOrder carry the ParentId, TreeLevel and SortOrder roles,
        /// which together place the row in the tree. ParentID declares a default of -1 and is
        /// read-only.
        /// </summary>
        [Description("Vogbit_LinkedObjects_ParentObjectIdentifierDescription"),
        DefaultValue(-1), PropertyRole(PropertyRole.ParentID), IsRequired,
        FieldName("ParentID"),
        PropertyAccess(PropertyAccess.None),
        Caption("Vogbit_ParentID")]

        public IdFieldProperty ParentID => _parentId;

        /// <summary>
        /// TreeLevel declares a default of 0 and, unlike ParentID, is not marked read-only.
        /// </summary>
        [DefaultValue(0), IsRequired, PropertyRole(PropertyRole.HierarchyLevel),
        FieldName("TreeLevel"),
        Description("Vogbit_LinkedObjects_TreeLevelDescription"),
        Caption("Vogbit_LinkedObjects_TreeLevel")]

        public IntFieldProperty TreeLevel => _treeLevel;

        /// <summary>
        /// SortOrder also declares a default of 0. It is the last property in the class marked
        /// IsRequired.
        /// </summary>
        [IsRequired,
        FieldName("SortOrder"),
        PropertyRole(PropertyRole.OrderNumber),
        DefaultValue(0),
        Caption("Vogbit_SortOrder"),
        Description("Vogbit_LinkedObjects_SortingOrderDescription")]

        public IntFieldProperty SortOrder => _sortOrder;

        /// <summary>
        /// From FullPath to the end of the class, no property carries IsRequired. FullPath uses the
        /// same key for its caption and its description.
        /// </summary>
        [Caption("Vogbit_FullPath"),
        FieldName("FullPath"),
        Description("Vogbit_FullPath")]

        public StringFieldProperty FullPath => _fullPath;

        /// <summary>
        /// Comment is read-only, whereas Name has no PropertyAccess attribute.
        /// </summary>
        [Description("Vogbit_LinkedObjects_CommentDescription"),
        FieldName("Comment"),
        PropertyAccess(PropertyAccess.None),
        Caption("Vogbit_Comment")]

        public StringFieldProperty Comment => _comment;

        /// <summary>
        /// ComponentID names NomenclatureNotation, a field of this same record, as its display
        /// property. It uses an empty prefix, whereas the other lookups use prefixes that match the
        /// start of their companion field names.
        /// </summary>
        [DisplayProperty("NomenclatureNotation"), Prefix(""), QuickMode(QuickModeType.Always),
        FieldName("ComponentID"),
        Caption("Vogbit_Components_ComponentId"),
        Description("Vogbit_Components_ComponentIdentifierDescription")]

        public ComponentLookupProperty ComponentID => _componentId;

        [Caption("Vogbit_Main_Explosion_ComponentNumber"),
        Description("Vogbit_Main_Explosion_ComponentNumber"),
        FieldName("ComponentNumber")]

        public StringFieldProperty ComponentNumber => _componentNumber;

        /// <summary>
        /// The Nomenclature prefix matches the NomenclatureNotation and NomenclatureName fields
        /// that follow. All three lookups with a non-empty prefix also use QuickModeType.Always.
        /// </summary>
        [Description("Vogbit_NomenclatureIdentifier"),
        Caption("Vogbit_NomenclatureIdentifier"),
        FieldName("NomenclatureID"),
        QuickMode(QuickModeType.Always),
        Prefix("Nomenclature")]

        public NomenclatureLookupProperty NomenclatureID => _nomenclatureId;

        [FieldName("NomenclatureNotation"),
        Description("Vogbit_Main_ObjectNotation"),
        Caption("Vogbit_Main_ObjectNotation")]

        public StringFieldProperty NomenclatureNotation => _nomenclatureNotation;

        [Caption("Vogbit_Main_ObjectName"),
        FieldName("NomenclatureName"),
        Description("Vogbit_Main_ObjectName")]

        public StringFieldProperty NomenclatureName => _nomenclatureName;

        /// <summary>
        /// The Collection prefix pairs this lookup with CollectionNotation and CollectionName, just
        /// as Nomenclature pairs with its two fields above.
        /// </summary>
        [Prefix("Collection"), Description("Vogbit_Components_CollectionId"),
        FieldName("CollectionID"), QuickMode(QuickModeType.Always),
        Caption("Vogbit_Components_CollectionId")]

        public ComponentCollectionLookupProperty CollectionID => _collectionId;

        [FieldName("CollectionNotation"),
        Caption("Vogbit_Main_Explosion_CollectionNotation"),
        Description("Vogbit_Main_Explosion_CollectionNotation")]

        public StringFieldProperty CollectionNotation => _collectionNotation;

        [FieldName("CollectionName"),
        Description("Vogbit_Main_Explosion_CollectionName"),
        Caption("Vogbit_Main_Explosion_CollectionName")]

        public StringFieldProperty CollectionName => _collectionName;

        /// <summary>
        /// OwnerNomenclatureID shares its caption and description keys with NomenclatureID. Only
        /// its field name and its OwnerNomenclature prefix tell the two apart.
        /// </summary>
        [Description("Vogbit_NomenclatureIdentifier"),
        Caption("Vogbit_NomenclatureIdentifier"),
        FieldName("OwnerNomenclatureID"),
        Prefix("OwnerNomenclature"), QuickMode(QuickModeType.Always)]

        public NomenclatureLookupProperty OwnerNomenclatureID => _ownerNomenclatureId;

        /// <summary>
        /// This and OwnerNomenclatureName are the text companions of OwnerNomenclatureID. Their
        /// captions come from the explosion keys, whereas NomenclatureNotation and NomenclatureName
        /// use the main object keys.
        /// </summary>
        [Caption("Vogbit_Main_Explosion_NomenclatureNotation"),
        FieldName("OwnerNomenclatureNotation"),
        Description("Vogbit_Main_Explosion_NomenclatureNotation")]

        public StringFieldProperty OwnerNomenclatureNotation => _ownerNomenclatureNotation;

        [Description("Vogbit_Main_Explosion_NomenclatureName"),
        Caption("Vogbit_Main_Explosion_NomenclatureName"),
        FieldName("OwnerNomenclatureName")]

        public StringFieldProperty OwnerNomenclatureName => _ownerNomenclatureName;
    }
}
