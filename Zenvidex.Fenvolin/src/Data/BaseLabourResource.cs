/*
 * Base record for one labour resource linked to an owning object, exposing each stored column as a
 * field property wrapper whose attributes give the column name, caption, access and whether it is
 * required. InitializeInternal seeds new items from a parameter of the owning list and from the
 * current time. Move and AllowMove handle ordering within the owner list: AllowMove gates a
 * request by position and edit rights, and Move shifts SortOrder by one and saves at once.
 */
using System.ComponentModel;

namespace Zenvidex.Fenvolin.Data
{
    public abstract class BaseLabourResource : BaseObject, ISupportOrdering
    {
        private readonly IdFieldProperty objectID;
        private readonly IntFieldProperty sortOrder;
        private readonly LinkTypeLookupProperty linkTypeID;
        private readonly StringFieldProperty linkTypeNotation;
        private readonly StringFieldProperty linkTypeComment;
        private readonly StringFieldProperty linkTypeUID;
        private readonly LookupFieldProperty employeeID;
        private readonly StringFieldProperty employeeName;
        private readonly FloatFieldProperty standardHours;
        private readonly StringFieldProperty comment;
        private readonly DateTimeFieldProperty startDate;
        private readonly DateTimeFieldProperty finishDate;

        /// <summary>
        /// Each wrapper is bound to this object through the constructor argument, and the readonly
        /// fields mean every field property is created once per instance and never replaced.
        /// </summary>
        public BaseLabourResource()
        {
            objectID = new IdFieldProperty(this);
            sortOrder = new IntFieldProperty(this);
            linkTypeID = new LinkTypeLookupProperty(this);
            linkTypeNotation = new StringFieldProperty(this);
            linkTypeComment = new StringFieldProperty(this);
            linkTypeUID = new StringFieldProperty(this);
            employeeID = new LookupFieldProperty(this);
            employeeName = new StringFieldProperty(this);
            standardHours = new FloatFieldProperty(this);
            comment = new StringFieldProperty(this);
            startDate = new DateTimeFieldProperty(this);
            finishDate = new DateTimeFieldProperty(this);
        }

        /// <summary>
        /// This is the owner key: the PropertyRole attribute marks it as the link to the owning
        /// object, and InitializeInternal fills it for new items.
        /// </summary>
        [ObjectType(SystemObjectTypes.Objects)]
        [PropertyRole(PropertyRole.OwnerID)]
        [Caption("Fenvolin_ObjectID")]
        [IsRequired]
        [FieldName("ObjectID")]
        public virtual IdFieldProperty ObjectID => objectID;

        [PropertyAccess(PropertyAccess.Edit)]
        [FieldName("SortOrder")]
        [PropertyRole(PropertyRole.OrderNumber)]
        [Caption("Fenvolin_SortOrder")]
        [Description("Fenvolin_SortOrder")]
        public IntFieldProperty SortOrder => sortOrder;

        [Caption("Fenvolin_LinkedObjects_LinkTypeID")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Description("Fenvolin_LinkedObjects_LinkTypeIdentifierDescription")]
        [FieldName("LinkTypeID")]
        public LinkTypeLookupProperty LinkTypeID => linkTypeID;

        [FieldName("LinkTypeNotation")]
        [IsRequired]
        [Caption("Fenvolin_ComponentCollections_LinkType")]
        [Description("Fenvolin_Components_LinkTypeNotationDescription")]
        public StringFieldProperty LinkTypeNotation => linkTypeNotation;

        [Caption("Fenvolin_ComponentCollections_LinkTypeName")]
        [FieldName("LinkTypeComment")]
        [IsRequired]
        [Description("Fenvolin_Components_LinkTypeNameDescription")]
        public StringFieldProperty LinkTypeComment => linkTypeComment;

        [Description("Fenvolin_GUID")]
        [IsRequired]
        [Caption("Fenvolin_GUID")]
        [FieldName("LinkTypeUID")]
        public StringFieldProperty LinkTypeUID => linkTypeUID;

        [FieldMapping("EmployeeName", "Name")]
        [RefreshSQL("select * from Views.Employees where ID = @ID")]
        [ObjectType(SystemObjectTypes.Employees)]
        [BizObjectListType(typeof(Employees))]
        [IsRequired]
        [Description("Fenvolin_LabourResources_EmployeeIdentifier")]
        [Caption("Fenvolin_LabourResources_EmployeeIdentifier")]
        [FieldName("EmployeeID")]
        [DisplayProperty("EmployeeName")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [FieldMapping("EmployeeID", "ID")]
        public LookupFieldProperty EmployeeID => employeeID;

        [IsRequired]
        [Description("Fenvolin_LabourResources_LabourLesourceEmployeeName")]
        [FieldName("EmployeeName")]
        [Caption("Fenvolin_LabourResources_Employee")]
        public StringFieldProperty EmployeeName => employeeName;

        [PropertyAccess(PropertyAccess.InsertEdit)]
        [FieldName("StandardHours")]
        [Description("Fenvolin_LabourResources_LabourResourcesStandardHours")]
        [Caption("Fenvolin_LabourResources_StandardHours")]
        public FloatFieldProperty StandardHours => standardHours;

        [Description("Fenvolin_Comment")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_Comment")]
        [FieldName("Comment")]
        public StringFieldProperty Comment => comment;

        [Description("Fenvolin_LangId_LabourRecourcesStartDate")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [IsRequired]
        [FieldName("StartDate")]
        [Caption("Fenvolin_LabourResources_StartDate")]
        public DateTimeFieldProperty StartDate => startDate;

        [Caption("Fenvolin_LabourResources_FinishDate")]
        [FieldName("FinishDate")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Description("Fenvolin_LangId_LabourResourcesFinishDate")]
        public DateTimeFieldProperty FinishDate => finishDate;

        protected internal override void InitializeInternal()
        {
            base.InitializeInternal();
            // Only new items get defaults, so loading an existing record never overwrites its
            // stored owner or dates.
            if (IsNewItem)
            {
                // This reads the owner list's parameter at this key. A value of -1 is treated as
                // unset and leaves ObjectID untouched, and any other value becomes the owner of
                // the new item.
                var longInt = Owner.Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33236)].AsLongInt;
                if (longInt != -1L)
                {
                    ObjectID.DirectValue = longInt;
                }
                // Both dates start at the same moment, so a new item spans zero time until it is
                // edited; DateTime.Now gives local time.
                StartDate.DirectValue = System.DateTime.Now;
                FinishDate.DirectValue = System.DateTime.Now;
            }
        }

        public void Move(MoveDirection direction)
        {
            switch (direction)
            {
                case MoveDirection.Up:
                    // SortOrder changes by exactly one and Save persists it at once, so an item
                    // with SortOrder 3 moved Up is saved with 2. The neighbour it passes is not
                    // updated here.
                    SortOrder.DirectValue = SortOrder.AsInteger - 1;
                    Save();
                    return;
                case MoveDirection.Down:
                    SortOrder.DirectValue = SortOrder.AsInteger + 1;
                    Save();
                    return;
                default:
                    // Any direction other than Up or Down throws here, whereas AllowMove returns
                    // false for the same input, so callers should check AllowMove first.
                    throw new System.NotSupportedException();
            }
        }

        public bool AllowMove(MoveDirection direction)
        {
            switch (direction)
            {
                case MoveDirection.Up:
                    // Up is refused for unsaved items, for items that cannot be edited, and for
                    // the first item (Index 0).
                    return !IsNewItem && AllowEdit && Index > 0;
                case MoveDirection.Down:
                    // Down is refused for the last item, so with Owner.Count 5 only indices 0 to 3
                    // can move down.
                    return !IsNewItem && AllowEdit && Index < Owner.Count - 1;
                default:
                    return false;
            }
        }
    }
}
