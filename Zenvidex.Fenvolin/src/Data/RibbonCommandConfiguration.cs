/*
 * Represents one command entry in a ribbon tab group. Typed field objects hold its columns, and
 * the attributes on those fields give column names, captions, defaults and when each field may be
 * set. The lookup to a ribbon command is paired by FieldMapping attributes with the same-named
 * fields here. AllowMove decides whether the entry may shift up or down; Move then runs one
 * statement over the entries of the same tab group in SortOrder order and refreshes the owning
 * list. AllowEdit and AllowDelete keep saved entries with an ID below 100000 read-only.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Access class for RibbonCommandConfigurations
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [Caption("Fenvolin_ConfigurationMainCommands_ConfigurationMainFormRibbonTabGroupCommand")]
    public sealed class RibbonCommandConfiguration : DataObject, IRibbonCommandConfiguration, ISupportOrdering
    {
        /// <summary>
        /// Each field object is created once in the constructor, with this entry as its owner, and
        /// is exposed through a read-only property.
        /// </summary>
        private readonly IdentityFieldProperty _fldID;
        private readonly LookupFieldProperty _fldRibbonCommandID;
        private readonly IdFieldProperty _fldRibbonTabGroupConfigurationID;
        private readonly StringFieldProperty _fldFormClassName;
        private readonly IdFieldProperty _fldQueryID;
        private readonly IdFieldProperty _fldCustomObjectID;
        private readonly BoolFieldProperty _fldBeginGroup;
        private readonly BoolFieldProperty _fldShowAsDialog;
        private readonly BoolFieldProperty _fldLargeIcon;
        private readonly GUIDFieldProperty _fldUID;
        private readonly IntFieldProperty _fldSortOrder;
        private readonly StringFieldProperty _fldCustomObjectTypeName;
        private readonly StringFieldProperty _fldQueryNotation;

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        public RibbonCommandConfiguration()
        {
            // All fields must exist before any property is read, because the getters return these
            // references directly.
            _fldID = new IdentityFieldProperty(this);
            _fldRibbonCommandID = new LookupFieldProperty(this);
            _fldRibbonTabGroupConfigurationID = new IdFieldProperty(this);
            _fldFormClassName = new StringFieldProperty(this);
            _fldQueryID = new IdFieldProperty(this);
            _fldCustomObjectID = new IdFieldProperty(this);
            _fldBeginGroup = new BoolFieldProperty(this);
            _fldLargeIcon = new BoolFieldProperty(this);
            _fldShowAsDialog = new BoolFieldProperty(this);
            _fldUID = new GUIDFieldProperty(this);
            _fldSortOrder = new IntFieldProperty(this);
            _fldCustomObjectTypeName = new StringFieldProperty(this);
            _fldQueryNotation = new StringFieldProperty(this);
        } // RibbonCommandConfiguration

        /// <summary>
        /// Identifier of the configuration.
        /// </summary>
        [ObjectType(SystemObjectTypes.NotObjects)]
        [Generator ("object_gen")]
        [PropertyRole(PropertyRole.ID)]
        [FieldName ("ID")]
        [IsKeyProperty]
        [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        [Caption("Fenvolin_IDSTRING")]
        [IsRequired]
        public IdentityFieldProperty ID
        {
            get { return _fldID; }
        } // ID

        /// <summary>
        /// Reference to the command in the ribbon panel.
        /// </summary>
        [FieldMapping("QueryNotation", "QueryNotation")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [FieldName ("RibbonCommandID")]
        [IsRequired]
        [RefreshSQL(@"SELECT * FROM Views.RibbonCommands WHERE ID = @ID")]
        [FieldMapping ("ShowAsDialog", "ShowAsDialog")]
        [ObjectType(SystemObjectTypes.NotObjects)]
        [FieldMapping ("QueryID", "QueryID")]
        [FieldMapping ("FormClassName", "FormClassName")]
        [FieldMapping ("UID", "UID")]
        [FieldMapping ("CustomObjectID", "CustomObjectID")]
        [FieldMapping ("RibbonCommandID", "ID")]
        [Description("Fenvolin_ConfigurationMainCommands_MainFormRibbonCommandIdentifier")]
        [Caption("Fenvolin_ConfigurationMainCommands_MainFormRibbonCommandIdentifier")]
        [DisplayProperty("FormClassName")]
        [FieldMapping ("CustomObjectTypeName", "CustomObjectTypeName")]
        public LookupFieldProperty RibbonCommandID
        {
            // The FieldMapping attributes pair each named lookup column with the same-named field
            // of this entry, and pair the lookup's ID with RibbonCommandID; DisplayProperty names
            // FormClassName as the shown value.
            get { return _fldRibbonCommandID; }
        } // RibbonCommandID

        /// <summary>
        /// Link to the ribbon tabgroup.
        /// </summary>
        [PropertyAccess(PropertyAccess.Insert)]
        [IsRequired]
        [FieldName ("RibbonTabGroupConfigurationID")]
        [Caption("Fenvolin_ConfigurationMainCommands_MainFormRibbonTabGroupIdentifier")]
        [Description("Fenvolin_ConfigurationMainCommands_MainFormRibbonTabGroupIdentifier")]
        [BindParam("@RibbonTabGroupConfigurationID")]
        [ObjectType(SystemObjectTypes.Configurations)]
        public IdFieldProperty RibbonTabGroupConfigurationID
        {
            // Marked for Insert access only and bound to @RibbonTabGroupConfigurationID, so the
            // tab group is fixed when the entry is created; Move relies on it to find the sibling
            // entries.
            get { return _fldRibbonTabGroupConfigurationID; }
        } // RibbonTabGroupConfigurationID

        /// <summary>
        /// Full class name of the form.
        /// </summary>
        [Description("Fenvolin_DetailForms_FormClassName")]
        [FieldName ("FormClassName")]
        [IsRequired]
        [Caption("Fenvolin_DetailForms_FormClassName")]
        public StringFieldProperty FormClassName
        {
            get { return _fldFormClassName; }
        } // FormClassName

        /// <summary>
        /// Type of the main query.
        /// </summary>
        [Description("Fenvolin_TemplateQueries_QueryIdentifierDescription")]
        [PropertyAccess(PropertyAccess.Insert)]
        [ObjectType(SystemObjectTypes.Queries)]
        [FieldName ("QueryID")]
        [Caption("Fenvolin_TemplateQueries_QueryIdentifierDescription")]
        public IdFieldProperty QueryID
        {
            // Like the tab group link, this field has Insert access only, unlike BeginGroup and
            // LargeIcon, which allow InsertEdit.
            get { return _fldQueryID; }
        } // QueryID

        /// <summary>
        /// Identifier of the custom object.
        /// </summary>
        [ObjectType(SystemObjectTypes.CustomObjects)]
        [FieldName ("CustomObjectID")]
        [Caption("Fenvolin_MainCommands_CustomObjectIdentifier")]
        [Description("Fenvolin_MainCommands_CustomObjectIdentifier")]
        public IdFieldProperty CustomObjectID
        {
            get { return _fldCustomObjectID; }
        } // CustomObjectID

        /// <summary>
        /// Starts a group in the ribbon.
        /// </summary>
        [DefaultValue(false)]
        [Description("Fenvolin_DetailForms_BeginGroup")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [IsRequired]
        [Caption("Fenvolin_DetailForms_BeginGroup")]
        [FieldName ("BeginGroup")]
        public BoolFieldProperty BeginGroup
        {
            get { return _fldBeginGroup; }
        } // BeginGroup

        /// <summary>
        /// Open the detail form as a modal dialog form.
        /// </summary>
        [Caption("Fenvolin_MainCommands_ShowFormAsDialog")]
        [Description("Fenvolin_MainCommands_ShowFormAsDialog")]
        [DefaultValue(false)]
        [FieldName ("ShowAsDialog")]
        public BoolFieldProperty ShowAsDialog
        {
            get { return _fldShowAsDialog; }
        } // ShowAsDialog

        /// <summary>
        /// Use large icon for the ribbon button.
        /// </summary>
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Description("Fenvolin_MainCommandConfigurations_LargeIcon")]
        [IsRequired]
        [DefaultValue(false)]
        [Caption("Fenvolin_MainCommandConfigurations_LargeIcon")]
        [FieldName ("LargeIcon")]
        public BoolFieldProperty LargeIcon
        {
            get { return _fldLargeIcon; }
        } // LargeIcon

        /// <summary>
        /// Unique identifier of the configuration entry.
        /// </summary>
        [Description("Fenvolin_GUID")]
        [IsRequired]
        [FieldName ("UID")]
        [Caption("Fenvolin_GUID")]
        public GUIDFieldProperty UID
        {
            get { return _fldUID; }
        } // UID

        /// <summary>
        /// Sorting order of the item
        /// </summary>
        [FieldName ("SortOrder")]
        [Caption("Fenvolin_SortOrder")]
        [Description("Fenvolin_SortOrder")]
        [PropertyRole(PropertyRole.OrderNumber)]
        public IntFieldProperty SortOrder
        {
            // Marked with the OrderNumber role; the statement in Move sorts by this value and then
            // by ID, so entries with equal SortOrder keep a stable order.
            get { return _fldSortOrder; }
        } // SortOrder

        /// <summary>
        /// Name of the custom object class.
        /// </summary>
        [FieldName ("CustomObjectTypeName")]
        [Description("Fenvolin_MainCommands_CustomObjectTypeName")]
        [Caption("Fenvolin_MainCommands_CustomObjectTypeName")]
        public StringFieldProperty CustomObjectTypeName
        {
            get { return _fldCustomObjectTypeName; }
        } // CustomObjectTypeName

        /// <summary>
        /// Query notation.
        /// </summary>
        [FieldName ("QueryNotation")]
        [Caption("Fenvolin_DetailForms_QueryNotation")]
        [Description("Fenvolin_DetailForms_QueryNotation")]
        public StringFieldProperty QueryNotation
        {
            get { return _fldQueryNotation; }
        } // QueryNotation


        /// <summary>
        /// Moves data object in the list.
        /// </summary>
        /// <param name="direction">Move direction.</param>

        public void Move(MoveDirection direction)
        {
            // Throws NotSupportedException whenever AllowMove refuses, for example when moving the
            // first entry up or moving a built-in entry with an ID below 100000.
            if (!AllowMove(direction)) throw new NotSupportedException();

            string order;

            // AllowMove rejects every other direction before this point, so only Up and Down get
            // here. Up sorts the siblings descending and Down sorts them ascending.
            switch (direction)
            {
                case MoveDirection.Up:
                    order = "DESC";
                    break;
                case MoveDirection.Down:
                    order = "ASC";
                    break;
                default:
                    return;
            }

            // Only the two fixed literals chosen above are joined into the text. The entry's ID is
            // passed as a parameter and is used to find its tab group and so the sibling entries.
            Application.SqlExec(@"
WITH Siblings AS (
SELECT dt1.ID, dt1.SortOrder,
ROW_NUMBER() OVER (ORDER BY dt1.SortOrder " + order + @", dt1.ID) AS RowNo
FROM SLib_RibbonCommandConfigurations dt1
WHERE dt1.RibbonTabGroupConfigurationID = (
SELECT RibbonTabGroupConfigurationID FROM SLib_RibbonCommandConfigurations WHERE ID = @ID)),
Pair AS (
SELECT s.ID, s.SortOrder FROM Siblings s
WHERE s.RowNo IN (SELECT c.RowNo FROM Siblings c WHERE c.ID = @ID)
OR s.RowNo IN (SELECT c.RowNo + 1 FROM Siblings c WHERE c.ID = @ID))
UPDATE dt SET SortOrder = (SELECT p.SortOrder FROM Pair p WHERE p.ID <> dt.ID)
FROM SLib_RibbonCommandConfigurations dt
WHERE dt.ID IN (SELECT ID FROM Pair) AND (SELECT COUNT(*) FROM Pair) = 2
", true, "ID", ID.AsLongInt);

            // Reloads the owning list so that SortOrder, IsFirstItem and IsLastItem show what the
            // statement changed in the database.
            Owner.Refresh();
        } // Move

        /// <summary>
        /// Determines whether the specified direction move is allowed.
        /// </summary>
        /// <param name="direction">Move direction.</param>
        /// <returns>
        ///   <c>true</c> if movement is allowed; otherwise, <c>false</c>.
        /// </returns>
        public bool AllowMove(MoveDirection direction)
        {
            // Only vertical moves exist. Up needs a saved, editable entry that is not first, and
            // Down needs one that is not last; for example, the last of three editable entries may
            // move up but not down.
            switch (direction)
            {
                case MoveDirection.Left:
                case MoveDirection.Right:
                    return false;
                case MoveDirection.Up:
                    // Using AllowEdit here carries its ID threshold over, so entries below 100000
                    // can never be moved.
                    return !IsNewItem && AllowEdit && !IsFirstItem;
                case MoveDirection.Down:
                    return !IsNewItem && AllowEdit && !IsLastItem;
                default:
                    return false;
            }
        } // AllowMove


        /// <summary>
        /// See <see cref="IDataObject.AllowEdit" />.
        /// </summary>

        public override Boolean AllowEdit
        {
            get
            {
                // A new entry has no final ID yet, so the threshold is not applied and the base
                // rule decides.
                if (IsNewItem)
                {
                    return base.AllowEdit;
                } // if

                // Allow edit all items with ID of at least 100000
                return ID.AsLongInt >= 100000 && base.AllowEdit;
            } // get
        } // AllowEdit

        /// <summary>
        /// See <see cref="IDataObject.AllowDelete" />.
        /// </summary>

        public override Boolean AllowDelete
        {
            // A saved entry can be deleted only when its ID is at least 100000 and the base
            // AllowEdit also holds; for example, an entry with ID 420 always returns false.
            get
            {
                // Allow delete all items with ID of at least 100000
                return ID.AsLongInt >= 100000 && base.AllowEdit;
            } // get
        } // AllowDelete
    } // RibbonCommandConfiguration
} // Zenvidex.Fenvolin.Data
