/*
 * Describes one event type: a notation, a system flag, an icon and a UID string, each a field
 * property bound to this object. The system flag drives the permissions, because system types can
 * be neither edited nor deleted, whatever the base class allows.
 */
using System;
using Zenvidex.Fenvolin.QB;
namespace Zenvidex.Fenvolin.Data
{
    [Caption("Fenvolin_EventTypes_EventType")]
    public sealed class EventType : NamedMultiArrangedObject, IEventType
    {
        #region Prop

        readonly BoolFieldProperty _FisSystem;
        readonly ImageLookupProperty _FiconID;
        readonly IntFieldProperty _FiconNumber;
        readonly StringFieldProperty _Fuid;
        /// <summary>
        /// Overridden only to attach attributes; the value still comes from the base class.
        /// </summary>
        [PropertyRole(PropertyRole.ID), ObjectType(SystemObjectTypes.EventTypes), IsKeyProperty, Caption("Fenvolin_IDSTRING"), FieldName(SysFieldNames.ID), IsRequired, Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        public override IdFieldProperty ID
        {
            get { return base.ID; }
        }

        /// <summary>
        /// Notation takes its image index from the IconNumber field, so the icon shown beside it
        /// follows that number.
        /// </summary>
        [PropertyAccess(PropertyAccess.InsertEdit), FieldName(SysFieldNames.Notation), Caption("Fenvolin_Notation"), Description("Fenvolin_EventTypes_ObjectNotationDescription"), IsRequired, ImageIndexProperty(SysFieldNames.IconNumber)]
        public override StringFieldProperty Notation
        {
            get { return base.Notation; }
        }

        /// <summary>
        /// Stored as 1 for true and 0 for false, and a new type starts as non-system.
        /// </summary>
        [Caption("Fenvolin_EventTypes_System"), DefaultValue(false), BooleanTrueValue(1), BooleanFalseValue(0), FieldName("IsSystem"), Description("Fenvolin_EventTypes_IsSystemEventTypeDescription")]
        public BoolFieldProperty IsSystem
        {
            get { return _FisSystem; }
        }

        /// <summary>
        /// IconID and IconNumber share one caption, but only IconID can be set on insert or edit;
        /// IconNumber carries the image-index role.
        /// </summary>
        [Caption("Fenvolin_EventTypes_Icon"), FieldName(SysFieldNames.IconID), PropertyAccess(PropertyAccess.InsertEdit), Description("Fenvolin_EventTypes_IconIdDescription")]
        public ImageLookupProperty IconID
        {
            get { return _FiconID; }
        }

        [Caption("Fenvolin_EventTypes_Icon"), FieldName(SysFieldNames.IconNumber), Description("Fenvolin_EventTypes_IconDescription"), PropertyRole(PropertyRole.ImageIndex)]
        public IntFieldProperty IconNumber
        {
            get { return _FiconNumber; }
        }

        [FieldName(SysFieldNames.UID), PropertyAccess(PropertyAccess.InsertEdit), Caption("Fenvolin_GUID"), Description("Fenvolin_GUID")]
        public StringFieldProperty UID
        {
            get
            {
                return _Fuid;
            }
        }

        #endregion



        #region Constructor
        /// <summary>
        /// All field properties are created here, bound to this object, because the readonly fields
        /// can be assigned nowhere else.
        /// </summary>
        public EventType()
        {

            _FisSystem = new BoolFieldProperty(this);
            _FiconID = new ImageLookupProperty(this);
            _FiconNumber = new IntFieldProperty(this);
            _Fuid = new StringFieldProperty(this);


        }
        #endregion

        #region Override Methods
        public override Boolean AllowEdit
        {
            // Both conditions must hold: with IsSystem true the result is false even when the base
            // allows editing, and with IsSystem false it just passes the base value on.
            get { return !IsSystem.AsBoolean && base.AllowEdit; }
        }

        public override Boolean AllowDelete
        {
            get { return !IsSystem.AsBoolean && base.AllowDelete; }
        }
        #endregion


    }
}
