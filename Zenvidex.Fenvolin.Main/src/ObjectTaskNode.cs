/*
 * Holds one work item bound to a managed object as a set of typed column properties, so the item
 * can be read, edited and saved field by field. The constructor builds every column object with
 * this instance as its owner, and each read-only getter returns that object. The attributes on
 * each getter map it to a data field name and a caption and mark it as required, key or carrying a
 * role. The item's place in a tree is stored twice: as a numeric parent, level and path, and as a
 * GUID pair of its own UID and its parent's UID.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Main;

namespace Zenvidex.Fenvolin.Main
{
  /// <summary>
  /// Вид объекта: работа или узел дерева
  /// </summary>
  [
    Caption("Vogbit_ObjectTasks_ObjectTaskItem")
  ]
  internal sealed class ObjectTaskNode : DataObject
  {
    /// <summary>
    /// Creates one property object per column and passes this instance as its owner. The null
    /// initializers on the fields run first, and these assignments follow base(), so every getter
    /// returns a non-null object once construction ends. The fields are readonly, so a new column
    /// needs both a field declaration and a line here.
    /// </summary>
    public ObjectTaskNode()
      : base()
    {
      _id = new IdFieldProperty(this);
      _OwnerID = new IdFieldProperty(this);
      _TaskID = new IdFieldProperty(this);
      _SortOrder = new IntFieldProperty(this);
      _notation = new StringFieldProperty(this);
      _comment = new StringFieldProperty(this);
      // The link type is held as a lookup id plus three plain string columns for its notation,
      // comment and UID. Nothing in this class keeps them consistent, so whatever fills the record
      // must set all four.
      _linkTypeID = new LinkTypeLookupProperty(this);
      _linkTypeNotation = new StringFieldProperty(this);
      _linkTypeComment = new StringFieldProperty(this);
      _linkTypeUID = new StringFieldProperty(this);
      _startDate = new DateTimeFieldProperty(this);
      _finishDate = new DateTimeFieldProperty(this);
      // The executor is held as a generic lookup id with a separate residence-type column beside
      // it. Its readable notation and name are extra string columns.
      _executorID = new LookupFieldProperty(this);
      _executorType = new ResidenceTypeFieldProperty(this);
      _executorNotation = new StringFieldProperty(this);
      _executorName = new StringFieldProperty(this);
      _statusId = new StatusLookupProperty(this);
      _statusNotation = new StringFieldProperty(this);
      _statusName = new StringFieldProperty(this);
      // The tree position uses a long parent id together with a level and a path string. The next
      // two lines add the GUID form of the same link.
      _taskLevel = new LongFieldProperty(this);
      _fullPath = new StringFieldProperty(this);
      _parentId = new LongFieldProperty(this);
      _uid = new GUIDFieldProperty(this);
      _parentUid = new GUIDFieldProperty(this);
    }

    /// <summary>
    /// Required identifier of the item, tagged with the ObjectTaskItem object type.
    /// </summary>
    private readonly IdFieldProperty _id = null;
    [
      ObjectType(SystemObjectTypes.ObjectTasks),
      Caption("Vogbit_IDSTRING"),
      FieldName("ID"),
      Description("Vogbit_BaseObjectList_IdentifierDescription"),
      IsRequired
    ]
    public IdFieldProperty ID
    {
      get { return _id; }
    }

    /// <summary>
    /// Required identifier of the owning object. It uses the same property type as ID.
    /// </summary>
    private readonly IdFieldProperty _OwnerID = null;
    [
      ObjectType(SystemObjectTypes.ObjectTasks),
      IsRequired,
      FieldName("OwnerID"),
      Caption("Vogbit_ObjectTasks_OwnerIdentifier"),
      Description("Vogbit_ObjectTasks_ObjectTaskOwnerIdentifierDescription")
    ]
    public IdFieldProperty OwnerID
    {
      get { return _OwnerID; }
    }

    /// <summary>
    /// Required reference to a Task object. DisplayProperty names Notation as the property shown in
    /// place of the raw id.
    /// </summary>
    private readonly IdFieldProperty _TaskID = null;
    [
      FieldName("TaskID"),
      Caption("Vogbit_ObjectTasks_WorkIdentifier"),
      Description("Vogbit_ObjectTasks_ObjectWorkIdentifier"),
      IsRequired,
      ObjectType(SystemObjectTypes.Tasks),
      DisplayProperty("Notation")
    ]
    public IdFieldProperty TaskID
    {
      get { return _TaskID; }
    }

    /// <summary>
    /// Sort order is the only integer column here. Its role marks it as the ordering field, and it
    /// is not required.
    /// </summary>
    private readonly IntFieldProperty _SortOrder = null;
    [
      FieldName("SortOrder"),
      Caption("Vogbit_SortOrder"),
      Description("Vogbit_SortOrder"),
      PropertyRole(PropertyRole.OrderNumber)
    ]
    public IntFieldProperty SortOrder
    {
      get { return _SortOrder; }
    }


    /// <summary>
    /// Required text carrying the Notation role, which marks it as the item's designation.
    /// </summary>
    private readonly StringFieldProperty _notation = null;
    [
      FieldName("Notation"),
      Caption("Vogbit_Notation"),
      Description("Vogbit_Tasks_TaskIdentifier"),
      IsRequired,
      PropertyRole(PropertyRole.Notation)
    ]
    public StringFieldProperty Notation
    {
      get { return _notation; }
    }

    private readonly StringFieldProperty _comment = null;
    [
      FieldName("Comment"),
      Caption("Vogbit_Comment"),
      Description("Vogbit_Task_TaskExecutorIdentifier")
    ]
    public StringFieldProperty Comment
    {
      get { return _comment; }
    }

    /// <summary>
    /// Required link-type lookup. Its text companions are declared further down.
    /// </summary>
    private readonly LinkTypeLookupProperty _linkTypeID = null;
    [
      FieldName("LinkTypeID"),
      Caption("Vogbit_LinkedObjects_LinkTypeID"),
      Description("Vogbit_LinkedObjects_LinkTypeIdentifierDescription"),
      IsRequired
    ]
    public LinkTypeLookupProperty LinkTypeID
    {
      get { return _linkTypeID; }
    }

    /// <summary>
    /// Start and finish dates are both required. Nothing in this class checks their order.
    /// </summary>
    private readonly DateTimeFieldProperty _startDate = null;
    [
      FieldName("StartDate"),
      Caption("Vogbit_Task_StartDate"),
      Description("Vogbit_MaterialResourcesGridForm_TaskStartDate"),
      IsRequired
    ]
    public DateTimeFieldProperty StartDate
    {
      get { return _startDate; }
    }

    private readonly DateTimeFieldProperty _finishDate = null;
    [
      FieldName("FinishDate"),
      Caption("Vogbit_Task_FinishDate"),
      Description("Vogbit_Task_TaskFinishDateDeskription"),
      IsRequired
    ]
    public DateTimeFieldProperty FinishDate
    {
      get { return _finishDate; }
    }

    /// <summary>
    /// The only property marked IsKeyProperty. It is displayed through ExecutorNotation, and
    /// BizObjectListType names Divisions as the list type tied to it.
    /// </summary>
    private readonly LookupFieldProperty _executorID = null;
    [
      FieldName("ExecutorID"),
      Caption("Vogbit_Task_ExecutorIdentifier"),
      Description("Vogbit_Task_TaskExecutorIdentifier"),
      IsKeyProperty,
      DisplayProperty("ExecutorNotation"),
      IsRequired,
      ObjectType(SystemObjectTypes.ObjectTasks),
      BizObjectListType(typeof(Divisions))
    ]
    public LookupFieldProperty ExecutorID
    {
      get { return _executorID; }
    }

    /// <summary>
    /// Required. If no value is set, it takes the default "D" from the DefaultValue attribute.
    /// </summary>
    private readonly ResidenceTypeFieldProperty _executorType = null;
    [
      FieldName("ExecutorType"),
      Caption("Vogbit_Task_ExecutorType"),
      DefaultValue("D"),
      Description("Vogbit_Task_TaskExecutorIdentifier"),
      IsRequired
    ]
    public ResidenceTypeFieldProperty ExecutorType
    {
      get { return _executorType; }
    }

    private readonly StringFieldProperty _linkTypeNotation = null;
    [
      FieldName("LinkTypeNotation"),
      Caption("Vogbit_ComponentCollections_LinkType"),
      Description("Vogbit_Components_LinkTypeNotationDescription"),
      IsRequired
    ]
    public StringFieldProperty LinkTypeNotation
    {
      get { return _linkTypeNotation; }
    }

    private readonly StringFieldProperty _linkTypeComment = null;
    [
      FieldName("LinkTypeComment"),
      Caption("Vogbit_ComponentCollections_LinkTypeName"),
      Description("Vogbit_Components_LinkTypeNameDescription"),
      IsRequired
    ]
    public StringFieldProperty LinkTypeComment
    {
      get { return _linkTypeComment; }
    }

    private readonly StringFieldProperty _linkTypeUID = null;
    [
      FieldName("LinkTypeUID"),
      Caption("Vogbit_GUID"),
      Description("Vogbit_GUID"),
      IsRequired
    ]
    public StringFieldProperty LinkTypeUID
    {
      get { return _linkTypeUID; }
    }

    /// <summary>
    /// Executor notation and name carry no IsRequired, unlike ExecutorID and ExecutorType.
    /// </summary>
    private readonly StringFieldProperty _executorNotation = null;
    [
      FieldName("ExecutorNotation"),
      Caption("Vogbit_Task_ExecutorNotation")
    ]
    public StringFieldProperty ExecutorNotation
    {
      get { return _executorNotation; }
    }

    private readonly StringFieldProperty _executorName = null;
    [
      FieldName("ExecutorName"),
      Caption("Vogbit_Task_ExecutorName"),
    ]
    public StringFieldProperty ExecutorName
    {
      get { return _executorName; }
    }

    /// <summary>
    /// Required status lookup. Its notation and name below are optional text columns.
    /// </summary>
    private readonly StatusLookupProperty _statusId = null;
    [
      FieldName("StatusID"),
      Caption("Vogbit_ComponentCollections_StateID"),
      Description("Vogbit_ComponentCollections_StateIdDescription"),
      IsRequired
    ]
    public StatusLookupProperty StatusID
    {
      get { return _statusId; }
    }

    private readonly StringFieldProperty _statusNotation = null;
    [
      FieldName("StatusNotation"),
      Caption("Vogbit_ComponentCollections_StateNotation"),
      Description("Vogbit_ComponentCollections_StateNotationDescription")
    ]
    public StringFieldProperty StatusNotation
    {
      get { return _statusNotation; }
    }

    private readonly StringFieldProperty _statusName = null;
    [
      FieldName("StatusName"),
      Caption("Vogbit_ComponentCollections_WorkflowState"),
      Description("Vogbit_ComponentCollections_StateNameDescription")
    ]
    public StringFieldProperty StatusName
    {
      get { return _statusName; }
    }

    /// <summary>
    /// Depth of the item in the task tree, stored as a long.
    /// </summary>
    private readonly LongFieldProperty _taskLevel = null;
    [
      FieldName("TaskLevel"),
      Caption("Vogbit_ComponentCollections_WorkflowState"),
      Description("Vogbit_ComponentCollections_StateNameDescription"),
    ]
    public LongFieldProperty TaskLevel
    {
      get { return _taskLevel; }
    }

    /// <summary>
    /// Path string describing the item's position in the tree.
    /// </summary>
    private readonly StringFieldProperty _fullPath = null;
    [
      FieldName("FullPath"),
      Caption("Vogbit_ComponentCollections_WorkflowState"),
      Description("Vogbit_ComponentCollections_StateNameDescription"),
    ]
    public StringFieldProperty FullPath
    {
      get { return _fullPath; }
    }

    /// <summary>
    /// Numeric parent link, stored as a long rather than an IdFieldProperty like ID.
    /// </summary>
    private readonly LongFieldProperty _parentId = null;
    [
      FieldName("ParentID"),
      Caption("Vogbit_ComponentCollections_WorkflowState"),
      Description("Vogbit_ComponentCollections_StateNameDescription")
    ]
    public LongFieldProperty ParentId
    {
      get { return _parentId; }
    }

    /// <summary>
    /// The GUID of this item, carrying the UID role.
    /// </summary>
    private readonly GUIDFieldProperty _uid = null;
    [
      FieldName("UID"),
      Caption("Vogbit_ComponentCollections_WorkflowState"),
      Description("Vogbit_ComponentCollections_StateNameDescription"),
      PropertyRole(PropertyRole.ID)
    ]
    public GUIDFieldProperty UID
    {
      get { return _uid; }
    }

    /// <summary>
    /// The GUID of the parent item, carrying the ParentUID role. Together with UID it expresses the
    /// same tree link as ParentId in GUID form.
    /// </summary>
    private readonly GUIDFieldProperty _parentUid = null;
    [
      FieldName("ParentUID"),
      Caption("Vogbit_ComponentCollections_WorkflowState"),
      Description("Vogbit_ComponentCollections_StateNameDescription"),
      PropertyRole(PropertyRole.ParentID)
    ]
    public GUIDFieldProperty ParentUID
    {
      get { return _parentUid; }
    }

  }
}
