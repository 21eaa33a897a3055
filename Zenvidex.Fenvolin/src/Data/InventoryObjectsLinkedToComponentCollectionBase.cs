/*
 * Binds inventory objects and accounting or calculated documents to component collections through
 * paired data-layer classes. In each pair, an item class creates its field properties once in its
 * constructor and describes them with attributes: database field name, key flag, lookup target,
 * mapped columns, edit access and captions. A generic list class over that item exposes the
 * matching column definitions by name from PropertyDefs. It also assigns DeleteSQL in Created,
 * after the base has run. On the linked document items, InternalPropAllowEdit narrows editing to
 * the document lookup and the link type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Items come from the LinkedComponentCollections view, and the list takes a CollectionID
    /// parameter: a long integer that starts at -1 and has the OwnerID role for the records.
    /// </summary>
    [DataSource(Views.LinkedComponentCollections)]
    [Param("CollectionID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
    [ComVisible(false)]
    public abstract class InventoryObjectsLinkedToComponentCollectionBase<T> : BaseObjectList<T>
        where T : InventoryObjectLinkedToComponentCollectionBase, new()
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Created()
        {
            // The base runs first, so the DeleteSQL assigned next replaces anything the base set
            // instead of being overwritten by it.
            base.Created();
            DeleteSQL = "DELETE_SQL_PLACEHOLDER";
        }

        /// <summary>
        /// Each definition accessor below looks up PropertyDefs by its literal name on every call
        /// and caches nothing.
        /// </summary>
        public PropertyDef LinkTypeID
        {
            get { return PropertyDefs["LinkTypeID"]; }
        }

        public PropertyDef LinkTypeNotation
        {
            get { return PropertyDefs["LinkTypeNotation"]; }
        }

        public PropertyDef LinkTypeComment
        {
            get { return PropertyDefs["LinkTypeComment"]; }
        }

        public PropertyDef LinkTypeUID
        {
            get { return PropertyDefs["LinkTypeUID"]; }
        }

        /// <summary>
        /// Same name as the CollectionID parameter declared on the class.
        /// </summary>
        public PropertyDef CollectionID
        {
            get { return PropertyDefs["CollectionID"]; }
        }

        public PropertyDef CollectionComment
        {
            get { return PropertyDefs["CollectionComment"]; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected InventoryObjectsLinkedToComponentCollectionBase()
        {
        }
    }


    [ComVisible(false)]
    public abstract class LinkedAccountingDocumentBase : AccountingDocumentBase
    {
        /// <summary>
        /// Each readonly field is assigned once in the constructor with this object as owner, so
        /// the public getters never return null after construction.
        /// </summary>
        private readonly IdFieldProperty objectID;
        private readonly IdFieldProperty ownerID;
        private readonly LinkTypeLookupProperty documentLinkTypeID;
        private readonly StringFieldProperty documentLinkTypeNotation;
        private readonly LookupFieldProperty accDocID;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LinkedAccountingDocumentBase()
        {
            documentLinkTypeID = new LinkTypeLookupProperty(this);
            documentLinkTypeNotation = new StringFieldProperty(this);
            objectID = new IdFieldProperty(this);
            ownerID = new IdFieldProperty(this);
            accDocID = new LookupFieldProperty(this);
        }

        /// <summary>
        /// ObjectID and OwnerID are both key properties, so a link record is identified by the pair
        /// rather than by either ID alone.
        /// </summary>
        [IsKeyProperty]
        [ObjectTypeAttribute(SystemObjectTypes.Objects), FieldName("ObjectID"), Caption("Vogbit_ObjectID")]
        public IdFieldProperty ObjectID
        {
            get { return objectID; }
        }

        [IsKeyProperty]
        [ObjectTypeAttribute(SystemObjectTypes.Objects), FieldName("OwnerID"), Caption("Vogbit_ObjectID")]
        public IdFieldProperty OwnerID
        {
            get { return ownerID; }
        }

        /// <summary>
        /// InsertEdit access lets the link type be given when the record is inserted and changed
        /// afterwards.
        /// </summary>
        [PropertyAccessAttribute(PropertyAccess.InsertEdit), Prefix("DocumentLinkType")]
        [FieldName("DocumentLinkTypeID"), Caption("Vogbit_LinkTypes_ObjectTypeIdentifier"), Description("Vogbit_LinkedObjects_LinkTypeIdentifierDescription")]
        public LinkTypeLookupProperty DocumentLinkTypeID
        {
            get { return documentLinkTypeID; }
        }

        [FieldName("DocumentLinkTypeNotation"), Caption("Vogbit_LinkedObjects_LinkType"), Description("Vogbit_LinkedObjects_LinkTypeNameDescription")]
        public StringFieldProperty DocumentLinkTypeNotation
        {
            get { return documentLinkTypeNotation; }
        }

        /// <summary>
        /// Virtual, and InternalPropAllowEdit reads it through this getter, so an override in a
        /// derived class is the instance that check compares against.
        /// </summary>
        public virtual LookupFieldProperty AccDocID
        {
            get { return accDocID; }
        }

        /// <summary>
        /// Returns true only when prop is the very same instance as AccDocID or LinkTypeID,
        /// compared by reference. The incoming allow flag does not affect the result, so every
        /// other property gets false from this check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            return ReferenceEquals(prop, AccDocID) || ReferenceEquals(prop, LinkTypeID);
        }
    }

    /// <summary>
    /// List counterpart of LinkedAccountingDocumentBase; the new() constraint lets the base list
    /// create items of T itself.
    /// </summary>
    [ComVisible(false)]
    public abstract class LinkedAccountingDocumentsBase<T> : AccountingDocumentsBase<T>, ILinkedAccountingDocuments
        where T : LinkedAccountingDocumentBase, new()
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Created()
        {
            base.Created();
            // Set after base.Created for the same reason as in the collection list above.
            DeleteSQL = "LINKED_DOCUMENTS_DELETE_SQL_PLACEHOLDER";
        }

        // ID бухгалтерского документа
        public PropertyDef AccDocID
        {
            get { return PropertyDefs["AccDocID"]; }
        }

        // ID типа связи документа
        public PropertyDef DocumentLinkTypeID
        {
            get { return PropertyDefs["DocumentLinkTypeID"]; }
        }

        // Нотация типа связи документа
        public PropertyDef DocumentLinkTypeNotation
        {
            get { return PropertyDefs["DocumentLinkTypeNotation"]; }
        }

        public PropertyDef SortOrder
        {
            get { return PropertyDefs["SortOrder"]; }
        }

        public PropertyDef ObjectID
        {
            get { return PropertyDefs["ObjectID"]; }
        }

        public PropertyDef OwnerID
        {
            get { return PropertyDefs["OwnerID"]; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LinkedAccountingDocumentsBase()
        {
        }
    }


    /// <summary>
    /// Mirrors LinkedAccountingDocumentBase, but links a calculated document through ClDocID
    /// instead of AccDocID.
    /// </summary>
    [ComVisible(false)]
    public abstract class LinkedCalculatedDocumentBase : CalculatedDocumentBase
    {
        private readonly IdFieldProperty objectID;
        private readonly IdFieldProperty ownerID;
        private readonly LinkTypeLookupProperty documentLinkTypeID;
        private readonly StringFieldProperty documentLinkTypeNotation;
        private readonly LookupFieldProperty clDocID;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LinkedCalculatedDocumentBase()
        {
            documentLinkTypeID = new LinkTypeLookupProperty(this);
            documentLinkTypeNotation = new StringFieldProperty(this);
            objectID = new IdFieldProperty(this);
            ownerID = new IdFieldProperty(this);
            clDocID = new LookupFieldProperty(this);
        }

        /// <summary>
        /// As on the accounting side, the ObjectID and OwnerID pair forms the key.
        /// </summary>
        [IsKeyProperty]
        [ObjectTypeAttribute(SystemObjectTypes.Objects), FieldName("ObjectID"), Caption("Vogbit_ObjectID")]
        public IdFieldProperty ObjectID
        {
            get { return objectID; }
        }

        [IsKeyProperty]
        [ObjectTypeAttribute(SystemObjectTypes.Objects), FieldName("OwnerID"), Caption("Vogbit_ObjectID")]
        public IdFieldProperty OwnerID
        {
            get { return ownerID; }
        }

        [PropertyAccessAttribute(PropertyAccess.InsertEdit), Prefix("DocumentLinkType")]
        [FieldName("DocumentLinkTypeID"), Caption("Vogbit_LinkTypes_ObjectTypeIdentifier"), Description("Vogbit_LinkedObjects_LinkTypeIdentifierDescription")]
        public LinkTypeLookupProperty DocumentLinkTypeID
        {
            get { return documentLinkTypeID; }
        }

        /// <summary>
        /// Same field as on the accounting side, but with captions and descriptions drawn from
        /// component-collection resources.
        /// </summary>
        [FieldName("DocumentLinkTypeNotation"), Caption("Vogbit_ComponentCollections_LinkTypeNotation"), Description("Vogbit_Components_LinkTypeNotationDescription")]
        public StringFieldProperty DocumentLinkTypeNotation
        {
            get { return documentLinkTypeNotation; }
        }

        public virtual LookupFieldProperty ClDocID
        {
            get { return clDocID; }
        }

        /// <summary>
        /// Same rule as the accounting version: true only for the ClDocID instance returned by the
        /// virtual getter or for LinkTypeID, and the allow flag is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            return ReferenceEquals(prop, ClDocID) || ReferenceEquals(prop, LinkTypeID);
        }
    }

    /// <summary>
    /// List over linked calculated documents. Unlike the accounting list, most accessors here cast
    /// to FieldPropertyDef, so a definition of another kind stored under one of these names throws
    /// InvalidCastException.
    /// </summary>
    [ComVisible(false)]
    public abstract class LinkedCalculatedDocumentsBase<T> : CalculatedDocumentsBase<T>, IBaseLinkedCalcDocs
        where T : LinkedCalculatedDocumentBase, new()
    {
        public PropertyDef ClDocID
        {
            // The key read here is the literal string shown, not the text ClDocID.
            get { return PropertyDefs["#CustomModificationByID#"]; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Created()
        {
            base.Created();
            // Assigned after base.Created so this statement is the value that remains.
            DeleteSQL = "LINKED_DOCUMENTS_DELETE_SQL_PLACEHOLDER";
        }

        // ID типа связи документа
        public FieldPropertyDef DocumentLinkTypeID
        {
            get { return (FieldPropertyDef)PropertyDefs["DocumentLinkTypeID"]; }
        }

        /// <summary>
        /// Direct cast, with the same failure on a mismatched definition kind as the other
        /// accessors.
        /// </summary>
        public FieldPropertyDef DocumentLinkTypeNotation
        {
            get { return (FieldPropertyDef)PropertyDefs["DocumentLinkTypeNotation"]; }
        }

        // Порядок сортировки
        public FieldPropertyDef SortOrder
        {
            get { return (FieldPropertyDef)PropertyDefs["SortOrder"]; }
        }

        // ID объекта
        public FieldPropertyDef ObjectID
        {
            get { return (FieldPropertyDef)PropertyDefs["ObjectID"]; }
        }

        // ID владельца
        public FieldPropertyDef OwnerID
        {
            get { return (FieldPropertyDef)PropertyDefs["OwnerID"]; }
        }

        /// <summary>
        /// Protected, so only derived list types are created, each supplying a concrete T.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LinkedCalculatedDocumentsBase()
        {
        }
    }

    /// <summary>
    /// Расчетный документ, связанный с коллекцией компонентов (CalculatedDocumentLinkedToComponentCollection)
    /// </summary>
    [ComVisible(false)]
    [Caption("Vogbit_CalcDocsForLinkedCollection_LinkedCalculatedDocument")]
    public sealed class CalculatedDocumentLinkedToComponentCollection : InventoryObjectLinkedToComponentCollectionBase, ICalculatedDocumentLinkedToComponentCollection
    {
        /// <summary>
        /// Field properties for the linked calculated document. Most of them receive values through
        /// the ClDocID lookup mappings rather than through user entry.
        /// </summary>
        private readonly LookupFieldProperty clDocID;
        private readonly StringFieldProperty number;
        private readonly DateFieldProperty date;
        private readonly BoolFieldProperty isAccepted;
        private readonly CounteragentTypeFieldProperty counteragentType;
        private readonly LookupFieldProperty counteragentID;
        private readonly StringFieldProperty counteragentNotation;
        private readonly StringFieldProperty counteragentName;
        private readonly CurrencyFieldProperty sum;
        private readonly StringFieldProperty comment;
        private readonly StringFieldProperty notes;
        private readonly StringFieldProperty pictureKey;
        private readonly StringFieldProperty iconKey;

        /// <summary>
        /// Every property is built here, so all getters return a live instance even before data is
        /// loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CalculatedDocumentLinkedToComponentCollection()
        {
            clDocID = new LookupFieldProperty(this);
            comment = new StringFieldProperty(this);
            number = new StringFieldProperty(this);
            date = new DateFieldProperty(this);
            isAccepted = new BoolFieldProperty(this);
            counteragentID = new LookupFieldProperty(this);
            counteragentNotation = new StringFieldProperty(this);
            counteragentName = new StringFieldProperty(this);
            counteragentType = new CounteragentTypeFieldProperty(this);
            sum = new CurrencyFieldProperty(this);
            notes = new StringFieldProperty(this);
            pictureKey = new StringFieldProperty(this);
            iconKey = new StringFieldProperty(this);
        }

        [BizObjectListType(typeof(CalculatedDocuments))]
        [ObjectTypeAttribute(SystemObjectTypes.CalculatedDocuments), FieldMapping("ID", "ClDocID"), DisplayProperty("Number"), RefreshSQL("select * from Views.ClDocs where ID = @ID")]
        [FieldMapping("Comment", "Comment"), FieldMapping("Number", "Number"), FieldMapping("Date", "Date"), FieldMapping("Sum", "Sum"), FieldMapping("AccSum", "AccSum"), FieldMapping("OwnerID", "ID")]
        [FieldMapping("ResidenceType", "ResidenceType"), FieldMapping("ResidenceID", "ResidenceID"), FieldMapping("CounteragentType", "CounteragentType"), FieldMapping("CounteragentID", "CounteragentID")]
        [FieldMapping("ClDocID", "ID"), IsRequired, IsKeyProperty]
        [PropertyAccessAttribute(PropertyAccess.Insert)]
        [FieldMapping("DocTypeID", "DocTypeID"), FieldMapping("IsAccepted", "IsAccepted"), FieldMapping("DocTypeName", "DocTypeName")]
        [FieldName("ClDocID"), Caption("Vogbit_CalcDocsForLinkedCollection_LinkedCalculatedDocumentIdentifier"), Description("Vogbit_CalcDocsForLinkedCollection_LinkedCalculatedDocumentIdentifier")]
        public LookupFieldProperty ClDocID
        {
            get { return clDocID; }
        }

        [FieldName("Number"), Caption("Vogbit_Number"), Description("Vogbit_CalculatedDocuments_CalculatedDocumentNumberDescription")]
        public StringFieldProperty Number
        {
            get { return number; }
        }

        /// <summary>
        /// Filled from the Date column through the ClDocID mapping.
        /// </summary>
        [FieldName("Date"), Caption("Vogbit_Date"), Description("Vogbit_CalculatedDocuments_CalculatedDocumentDateDescription")]
        public DateFieldProperty Date
        {
            get { return date; }
        }

        /// <summary>
        /// A new record starts with IsAccepted false until the lookup or a caller supplies the
        /// document's real value.
        /// </summary>
        [FieldName("IsAccepted"), Caption("Vogbit_CalculatedDocuments_Accept"), Description("Vogbit_CalculatedDocuments_CalculatedDocumentIsAcceptDescription")]
        [DefaultValue(false)]
        public BoolFieldProperty IsAccepted
        {
            get { return isAccepted; }
        }

        /// <summary>
        /// Copied from the linked document through the CounteragentType mapping on ClDocID.
        /// </summary>
        [FieldName("CounteragentType"), Caption("Vogbit_CalculatedDocuments_CounteragentType"), Description("Vogbit_CalculatedDocuments_CounteragentTypeDescription")]
        public CounteragentTypeFieldProperty CounteragentType
        {
            get { return counteragentType; }
        }

        [ObjectTypeAttribute(SystemObjectTypes.Objects), FieldMapping("CounteragentID", "ID"), FieldMapping("CounteragentNotation", "Notation"), FieldMapping("CounteragentName", "Name"), DisplayProperty("CounteragentNotation"), RefreshSQL("select Notation, Name from Views.objects where id = @ID")]
        [FieldName("CounteragentID"), Caption("Vogbit_CalculatedDocuments_CounteragentIdentifier"), Description("Vogbit_CalculatedDocuments_CounteragentIdentifierDescription")]
        [IsRequired]
        public LookupFieldProperty CounteragentID
        {
            get { return counteragentID; }
        }

        /// <summary>
        /// Read-only mirror of the counteragent's Notation, refreshed through the CounteragentID
        /// lookup.
        /// </summary>
        [FieldName("CounteragentNotation"), Caption("Vogbit_CalculatedDocuments_CounteragentNotation"), Description("Vogbit_CalculatedDocuments_CounteragentNotationDescription")]
        public StringFieldProperty CounteragentNotation
        {
            get { return counteragentNotation; }
        }

        /// <summary>
        /// Filled from the counteragent's Name column by the CounteragentID refresh.
        /// </summary>
        [FieldName("CounteragentName"), Caption("Vogbit_CalculatedDocuments_CounteragentName"), Description("Vogbit_CalculatedDocuments_CounteragentNameDescription")]
        public StringFieldProperty CounteragentName
        {
            get { return counteragentName; }
        }

        /// <summary>
        /// Currency value taken from the linked document's Sum column.
        /// </summary>
        [FieldName("Sum"), Caption("Vogbit_CalculatedDocuments_Sum"), Description("Vogbit_CalculatedDocuments_SumDescription")]
        public CurrencyFieldProperty Sum
        {
            get { return sum; }
        }

        /// <summary>
        /// Mapped from the linked calculated document's Comment column through ClDocID.
        /// </summary>
        [FieldName("Comment"), Caption("Vogbit_Comment"), Description("Vogbit_CalculatedDocuments_CalculatedDocumentCommentDescription")]
        public StringFieldProperty Comment
        {
            get { return comment; }
        }

        [FieldName("Notes")]
        public StringFieldProperty Notes
        {
            get { return notes; }
        }

        [FieldName("PictureKey")]
        public StringFieldProperty PictureKey
        {
            get { return pictureKey; }
        }

        [FieldName("IconKey")]
        public StringFieldProperty IconKey
        {
            get { return iconKey; }
        }
    }
}
