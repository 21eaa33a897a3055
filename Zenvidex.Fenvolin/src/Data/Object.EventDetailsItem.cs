/*
 * Holds one change detail belonging to an event: the changed property, its old and new values, and
 * the old and new object names and object types. Each value is a field property bound to this
 * item, created in the constructor and read through a get-only property. Refresh is overridden to
 * do nothing.
 */
using Zenvidex.Fenvolin.QB;
namespace Zenvidex.Fenvolin.Data
{
    [Caption("Fenvolin_Events_XmlData")]
    public sealed class EventDetailsItem : DataObject, IEventDetailsItem
    {
        #region Private
        /// <summary>
        /// These fields are readonly, so each property object is fixed for the item's lifetime and
        /// only its value changes.
        /// </summary>
        readonly IdFieldProperty _FEventId;
        readonly StringFieldProperty _FProperty;
        readonly StringFieldProperty _FOldValue;
        readonly StringFieldProperty _FNewValue;
        readonly StringFieldProperty _FOldObjectName;
        readonly StringFieldProperty _FNewObjectName;
        readonly ObjectTypeLookupProperty _FOldObjectTypeID;
        readonly StringFieldProperty _FOldObjectTypeName;
        readonly ObjectTypeLookupProperty _FNewObjectTypeID;
        readonly StringFieldProperty _FNewObjectTypeName;
        readonly StringFieldProperty _FRevision;
        readonly StringFieldProperty _FCurrentRevision;
        #endregion

        #region Prop
        /// <summary>
        /// EventID is the ID of the event that owns this detail, and NotObjects as its object type
        /// marks it as an identifier not tied to an object type.
        /// </summary>
        [FieldName(SysFieldNames.EventId), Caption("EventId"), Description("EventId"), ObjectType(SystemObjectTypes.NotObjects)]
        public IdFieldProperty EventID
        {
            get { return _FEventId; }
        }

        [FieldName("Property"), Caption("Fenvolin_EventXmlData_Property"), Description("Fenvolin_EventXmlData_PropertyDescription")]
        public StringFieldProperty Property
        {
            get { return _FProperty; }
        }

        /// <summary>
        /// Old and new values are held as strings, whatever the type of the changed property.
        /// </summary>
        [FieldName("OldValue"), Caption("Fenvolin_EventXmlData_OldValue"), Description("Fenvolin_EventXmlData_ValueDescription")]
        public StringFieldProperty OldValue
        {
            get { return _FOldValue; }
        }

        [FieldName("NewValue"), Caption("Fenvolin_EventXmlData_NewValue"), Description("Fenvolin_EventXmlData_ValueDescription")]
        public StringFieldProperty NewValue
        {
            get { return _FNewValue; }
        }

        [FieldName("OldObjectName"), Caption("Fenvolin_EventDetails_OldObjectName"), Description("Fenvolin_EventDetails_OldObjectNameDescription")]
        public StringFieldProperty OldObjectName
        {
            get { return _FOldObjectName; }
        }

        [FieldName("NewObjectName"), Caption("Fenvolin_EventDetails_NewObjectName"), Description("Fenvolin_EventDetails_NewObjectNameDescription")]
        public StringFieldProperty NewObjectName
        {
            get { return _FNewObjectName; }
        }


        /// <summary>
        /// The two type IDs are lookups, and each has its own prefix, Old or New, so their columns
        /// stay apart.
        /// </summary>
        [FieldName("OldObjectTypeID"), Caption("Fenvolin_EventDetails_OldObjectTypeID"), Description("Fenvolin_EventDetails_OldObjectTypeIdDescription"), Prefix("OldObjectType")]
        public ObjectTypeLookupProperty OldObjectTypeId
        {
            get { return _FOldObjectTypeID; }
        }

        /// <summary>
        /// The type name is stored as its own string next to the type ID.
        /// </summary>
        [FieldName("OldObjectTypeName"), Caption("Fenvolin_EventDetails_OldObjectTypeName"), Description("Fenvolin_EventDetails_OldObjectTypeNameDescription")]
        public StringFieldProperty OldObjectTypeName
        {
            get { return _FOldObjectTypeName; }
        }

        [FieldName("NewObjectTypeID"), Caption("Fenvolin_EventDetails_NewObjectTypeID"), Description("Fenvolin_EventDetails_NewObjectTypeIdDescription"), Prefix("NewObjectType")]
        public ObjectTypeLookupProperty NewObjectTypeID
        {
            get { return _FNewObjectTypeID; }
        }

        [FieldName("NewObjectTypeName"), Caption("Fenvolin_EventDetails_NewObjectTypeName"), Description("Fenvolin_EventDetails_NewObjectTypeNameDescription")]
        public StringFieldProperty NewObjectTypeName
        {
            get { return _FNewObjectTypeName; }
        }

        [FieldName("Revision")]
        public StringFieldProperty Revision
        {
            get { return _FRevision; }
        }

        [FieldName("CurrentRevision")]
        public StringFieldProperty CurrentRevision
        {
            get { return _FCurrentRevision; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Every field property is created once here and bound to this item.
        /// </summary>
        public EventDetailsItem()
        {

            _FEventId = new IdFieldProperty(this);
            _FProperty = new StringFieldProperty(this);
            _FOldValue = new StringFieldProperty(this);
            _FNewValue = new StringFieldProperty(this);
            _FOldObjectName = new StringFieldProperty(this);
            _FNewObjectName = new StringFieldProperty(this);
            _FOldObjectTypeID = new ObjectTypeLookupProperty(this);
            _FOldObjectTypeName = new StringFieldProperty(this);
            _FNewObjectTypeID = new ObjectTypeLookupProperty(this);
            _FNewObjectTypeName = new StringFieldProperty(this);
            _FRevision = new StringFieldProperty(this);
            _FCurrentRevision = new StringFieldProperty(this);

        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Refresh is overridden with an empty body, so calling it leaves the item's current values
        /// unchanged.
        /// </summary>
        public override void Refresh() { }
        #endregion

    }
}
