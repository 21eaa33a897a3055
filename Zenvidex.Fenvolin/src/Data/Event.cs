/*
 * Describes one audit event as a data object with sixteen properties, each wrapping a typed field
 * property bound to this instance. The constructor creates every field property once, and each
 * public property returns that same instance; there are no setters, so callers always work with
 * the returned field property. Attributes on each property give its field name and its caption and
 * description keys, and some also add a role, an object type or an image link. Deleting is
 * narrowed by AllowDelete, which asks the owning collection whether the current user is an
 * administrator.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Sealed, and hidden from COM callers by ComVisible(false).
    /// </summary>
    [Caption("Fenvolin_Events_Event")]
    [ComVisible(false)]
    public sealed class Event : DataObject, IEvent
    {
        /// <summary>
        /// Every field is readonly and assigned only in the constructor, so each property returns
        /// one fixed instance for the whole life of the event.
        /// </summary>
        private readonly IdFieldProperty fID;
        private readonly ObjectLookupProperty fObjectID;
        private readonly StringFieldProperty fNotation;
        private readonly StringFieldProperty fName;
        private readonly ObjectTypeLookupProperty fObjectTypeID;
        private readonly StringFieldProperty fObjectTypeName;
        private readonly IdFieldProperty fEventTypeID;
        private readonly StringFieldProperty fEventTypeNotation;
        private readonly DateTimeFieldProperty fDate;
        private readonly SessionLookupProperty fSessionID;
        private readonly StringFieldProperty fEmployeeName;
        private readonly StringFieldProperty fHostName;
        private readonly StringFieldProperty fSchemaName;
        private readonly StringFieldProperty fTableName;
        private readonly IntFieldProperty fIconNumber;
        private readonly StringFieldProperty fDescription;

        /// <summary>
        /// Each field property receives this, which binds it to this event object; all sixteen
        /// exist as soon as the object is constructed.
        /// </summary>
        public Event()
        {
            fID = new IdFieldProperty(this);
            fObjectID = new ObjectLookupProperty(this);
            fName = new StringFieldProperty(this);
            fNotation = new StringFieldProperty(this);
            fObjectTypeID = new ObjectTypeLookupProperty(this);
            fObjectTypeName = new StringFieldProperty(this);
            fEventTypeID = new IdFieldProperty(this);
            fEventTypeNotation = new StringFieldProperty(this);
            fDate = new DateTimeFieldProperty(this);
            fSessionID = new SessionLookupProperty(this);
            fEmployeeName = new StringFieldProperty(this);
            fHostName = new StringFieldProperty(this);
            fSchemaName = new StringFieldProperty(this);
            fTableName = new StringFieldProperty(this);
            fIconNumber = new IntFieldProperty(this);
            fDescription = new StringFieldProperty(this);
        }

        /// <summary>
        /// Only ID carries IsKeyProperty and the ID role, which marks it as the key. EventTypeID
        /// below has the same property type but neither attribute.
        /// </summary>
        [IsKeyProperty]
        [PropertyRole(PropertyRole.ID)]
        [Description("Fenvolin_Events_ObjectIdentifierDescription")]
        [Caption("Fenvolin_IDSTRING")]
        [FieldName("ID")]
        [ObjectType(SystemObjectTypes.NotObjects)]
        public IdFieldProperty ID 
        {
            get
            {
                return fID;
            }
        }

        /// <summary>
        /// ObjectID is a lookup property tagged with the Objects object type, while ID is tagged
        /// NotObjects. Notation and Name, which follow, are plain strings.
        /// </summary>
        [Description("Fenvolin_ObjectID")]
        [ObjectType(SystemObjectTypes.Objects)]
        [Caption("Fenvolin_ObjectID")]
        [FieldName("ObjectID")]
        public ObjectLookupProperty ObjectID 
        {
            get
            {
                return fObjectID;
            }
        }
        
        [FieldName("Notation")]
        [Description("Fenvolin_Events_ObjectNotationDescription")]
        [Caption("Fenvolin_Events_ObjectNotation")]
        public StringFieldProperty Notation 
        {
            get
            {
                return fNotation;
            }
        }

        [FieldName("Name")]
        [Description("Fenvolin_Events_ObjectNameDescription")]
        [Caption("Fenvolin_Events_ObjectName")]
        public StringFieldProperty Name 
        {
            get
            {
                return fName;
            }
        }
        
        /// <summary>
        /// ObjectTypeID is a lookup property and ObjectTypeName is a separate string; nothing in
        /// this class keeps the two in step.
        /// </summary>
        [Description("Fenvolin_ObjectTypeID")]
        [Caption("Fenvolin_ObjectTypeID")]
        [FieldName("ObjectTypeID")]
        public ObjectTypeLookupProperty ObjectTypeID 
        {
            get
            {
                return fObjectTypeID;
            }
        }
        
        [FieldName("ObjectTypeName")]
        [Caption("Fenvolin_Events_ObjectType")]
        [Description("Fenvolin_Events_ObjectTypeNameDescription")]
        public StringFieldProperty ObjectTypeName 
        {
            get
            {
                return fObjectTypeName;
            }
        }

        /// <summary>
        /// EventTypeID is a plain id property tagged with the EventTypes object type, not a lookup
        /// property.
        /// </summary>
        [Description("Fenvolin_Events_EventTypeIdDescription")]
        [Caption("Fenvolin_Events_EventTypeId")]
        [FieldName("EventTypeID")]
        [ObjectType(SystemObjectTypes.EventTypes)]
        public IdFieldProperty EventTypeID 
        {
            get
            {
                return fEventTypeID;
            }
        }
        
        /// <summary>
        /// ImageIndexProperty refers to IconNumber only by its name as a string, so renaming
        /// IconNumber also requires changing this argument.
        /// </summary>
        [Description("Fenvolin_Events_EventTypeNotationDescription")]
        [FieldName("EventTypeNotation")]
        [Caption("Fenvolin_Events_Event")]
        [ImageIndexProperty("IconNumber")]
        public StringFieldProperty EventTypeNotation 
        {
            get
            {
                return fEventTypeNotation;
            }
        }

        [Description("Fenvolin_Events_EventDateDescription")]
        [Caption("Fenvolin_Date")]
        [FieldName("Date")]
        public DateTimeFieldProperty Date 
        {
            get
            {
                return fDate;
            }
        }
        
        [Description("Fenvolin_Events_SessionIdentifierDescription")]
        [Caption("Fenvolin_Events_SessionID")]
        [FieldName("SessionID")]
        public SessionLookupProperty SessionID 
        {
            get
            {
                return fSessionID;
            }
        }

        [Description("Fenvolin_Events_EmployeeNameDescription")]
        [Caption("Fenvolin_Events_EmployeeName")]
        [FieldName("EmployeeName")]
        public StringFieldProperty EmployeeName 
        {
            get
            {
                return fEmployeeName;
            }
        }

        [Description("Fenvolin_Events_HostNameDescription")]
        [Caption("Fenvolin_Events_HostName")]
        [FieldName("HostName")]
        public StringFieldProperty HostName 
        {
            get
            {
                return fHostName;
            }
        }

        /// <summary>
        /// SchemaName and TableName are independent strings with no check or link between them.
        /// </summary>
        [Description("Fenvolin_Events_SchemaNameDescription")]
        [Caption("Fenvolin_Events_SchemaName")]
        [FieldName("SchemaName")]
        public StringFieldProperty SchemaName 
        {
            get
            {
                return fSchemaName;
            }
        }

        [Description("Fenvolin_Events_TableNameDescription")]
        [Caption("Fenvolin_Events_TableName")]
        [FieldName("TableName")]
        public StringFieldProperty TableName 
        {
            get
            {
                return fTableName;
            }
        }

        [Description("Fenvolin_Comment")]
        [Caption("Fenvolin_Comment")]
        [FieldName("Description")]
        public StringFieldProperty Description 
        {
            get
            {
                return fDescription;
            }
        }
        
        /// <summary>
        /// An integer icon index with the ImageIndex role; EventTypeNotation refers to it by this
        /// property's name.
        /// </summary>
        [Description("Fenvolin_Events_IconDescription")]
        [Caption("Fenvolin_Events_Icon")]
        [FieldName("IconNumber")]
        [PropertyRole(PropertyRole.ImageIndex)]
        public IntFieldProperty IconNumber 
        {
            get
            {
                return fIconNumber;
            }
        }

        /// <summary>
        /// Deleting needs both an administrator and the base class's permission, and &amp;&amp;
        /// skips base.AllowDelete when the first test is false. The cast assumes Owner is a
        /// BaseEvents: any other owner type throws InvalidCastException, and a null Owner throws
        /// NullReferenceException.
        /// </summary>
        public override bool AllowDelete 
        {
            get { return ((BaseEvents)Owner).IsCurrentUserAdministrator && base.AllowDelete; }
        }
    }
}
