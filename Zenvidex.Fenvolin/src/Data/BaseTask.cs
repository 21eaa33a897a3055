/*
 * Defines the common fields of a task record as field properties: notation, comment, link type,
 * start and finish dates, status and an executor. Attributes give each property's column, caption,
 * access and required rules. The executor is polymorphic: ExecutorType holds a code, "E" or "D",
 * and ExecutorID is a lookup whose object type and picker list follow that code. Two handlers
 * wired in the constructor keep the two in step. Changing the type clears the chosen executor and
 * its list, and the next list request builds an Employees or Divisions list for the current code.
 */
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Tools;
using System;

namespace Zenvidex.Fenvolin.Data
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class BaseTask : MultiArrangedObject
    {
        /// <summary>
        /// Every property is created with this task as its owner. The two handlers are attached
        /// here, so they already respond to the first value that is loaded or edited.
        /// </summary>
        protected BaseTask()
		{
			m_Notation = new StringFieldProperty(this);
			m_Comment = new StringFieldProperty(this);
			m_LinkTypeID = new LinkTypeLookupProperty(this);
			m_LinkTypeNotation = new StringFieldProperty(this);
			m_LinkTypeComment = new StringFieldProperty(this);
			m_LinkTypeUID = new StringFieldProperty(this);
			m_StartDate = new DateTimeFieldProperty(this);
			m_FinishDate = new DateTimeFieldProperty(this);
			m_ExecutorID = new LookupFieldProperty(this);
			m_ExecutorID.EventHandler += new EventHandler<PropertyEventArgs>(ExecutorID_EventHandler);
			m_ExecutorType = new ResidenceTypeFieldProperty(this);
			m_ExecutorType.EventHandler += new EventHandler<PropertyEventArgs>(ExecutorType_EventHandler);
			m_ExecutorNotation = new StringFieldProperty(this);
			m_ExecutorName = new StringFieldProperty(this);
			m_StatusID = new StatusLookupProperty(this);
			m_StatusNotation = new StringFieldProperty(this);
			m_StatusName = new StringFieldProperty(this);
		}

        [IsKeyProperty()]
        [FieldName("ID")]
        [ObjectTypeAttribute(SystemObjectTypes.Tasks)]
        [PropertyRoleAttribute(PropertyRole.ID)]
        [Caption("Fenvolin_IDSTRING")]
        [IsRequired()]
        [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        public override IdFieldProperty ID
        {
            get { return base.ID; }
        }

        private readonly StringFieldProperty m_Notation;
        [FieldName("Notation")]
        [IsRequired()]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [Description("Fenvolin_Tasks_TaskIdentifier")]
        [Caption("Fenvolin_Notation")]
        public StringFieldProperty Notation
        {
            get { return m_Notation; }
        }

        private readonly StringFieldProperty m_Comment;
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_Comment")]
        [Description("Fenvolin_Task_TaskExecutorIdentifier")]
        [FieldName("Comment")]
        public StringFieldProperty Comment
        {
            get { return m_Comment; }
        }

        private readonly LinkTypeLookupProperty m_LinkTypeID;
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [IsRequired()]
        [FieldName("LinkTypeID")]
        [Caption("Fenvolin_LinkedObjects_LinkTypeID")]
        [Description("Fenvolin_LinkedObjects_LinkTypeIdentifierDescription")]
        public LinkTypeLookupProperty LinkTypeID
        {
            get { return m_LinkTypeID; }
        }

        private readonly StringFieldProperty m_LinkTypeNotation;
        /// <summary>
        /// LinkTypeNotation, LinkTypeComment and LinkTypeUID are required but, unlike LinkTypeID
        /// above, carry no PropertyAccess attribute.
        /// </summary>
        [Description("Fenvolin_Components_LinkTypeNotationDescription")]
        [Caption("Fenvolin_ComponentCollections_LinkType")]
        [FieldName("LinkTypeNotation")]
        [IsRequired()]
        public StringFieldProperty LinkTypeNotation
        {
            get { return m_LinkTypeNotation; }
        }

        private readonly StringFieldProperty m_LinkTypeComment;
        [Caption("Fenvolin_ComponentCollections_LinkTypeName")]
        [IsRequired()]
        [FieldName("LinkTypeComment")]
        [Description("Fenvolin_Components_LinkTypeNameDescription")]
        public StringFieldProperty LinkTypeComment
        {
            get { return m_LinkTypeComment; }
        }

        private readonly StringFieldProperty m_LinkTypeUID;
        [FieldName("LinkTypeUID")]
        [IsRequired()]
        [Caption("Fenvolin_GUID")]
        [Description("Fenvolin_GUID")]
        public StringFieldProperty LinkTypeUID
        {
            get { return m_LinkTypeUID; }
        }

        private readonly DateTimeFieldProperty m_StartDate;
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [IsRequired()]
        [Caption("Fenvolin_Task_StartDate")]
        [FieldName("StartDate")]
        [Description("Fenvolin_MaterialResourcesGridForm_TaskStartDate")]
        public DateTimeFieldProperty StartDate
        {
            get { return m_StartDate; }
        }

        private readonly DateTimeFieldProperty m_FinishDate;
        [FieldName("FinishDate")]
        [IsRequired()]
        [Caption("Fenvolin_Task_FinishDate")]
        [Description("Fenvolin_Task_TaskFinishDateDeskription")]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        public DateTimeFieldProperty FinishDate
        {
            get { return m_FinishDate; }
        }

        private readonly LookupFieldProperty m_ExecutorID;
        /// <summary>
        /// These attributes describe the default lookup: a Divisions list whose ID, Notation and
        /// Name map to ExecutorID, ExecutorNotation and ExecutorName, with Views.Objects used to
        /// refresh the chosen row. The handler below supplies the list by ExecutorType.
        /// </summary>
        [IsKeyProperty()]
        [FieldName("ExecutorID")]
        [ObjectType(SystemObjectTypes.Objects)]
        [BizObjectListType(typeof(Divisions))]
        [FieldMapping("ExecutorName", "Name")]
        [FieldMapping("ExecutorNotation", "Notation")]
        [FieldMapping("ExecutorID", "ID")]
        [IsRequired()]
        [RefreshSQL("select * from Views.Objects where ID = @ID")]
        [Caption("Fenvolin_Task_ExecutorIdentifier")]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [DisplayProperty("ExecutorNotation")]
        [Description("Fenvolin_Task_TaskExecutorIdentifier")]
        public LookupFieldProperty ExecutorID
        {
            get { return m_ExecutorID; }
        }

        private readonly ResidenceTypeFieldProperty m_ExecutorType;
        /// <summary>
        /// The default "D" matches the Divisions list named on ExecutorID, so a new task starts
        /// with a matching executor kind and list.
        /// </summary>
        [DefaultValue("D")]
        [Caption("Fenvolin_Task_ExecutorType")]
        [FieldName("ExecutorType")]
        [IsRequired()]
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [Description("Fenvolin_Task_TaskExecutorIdentifier")]
        public ResidenceTypeFieldProperty ExecutorType
        {
            get { return m_ExecutorType; }
        }

        /// <summary>
        /// ExecutorNotation and ExecutorName are filled through ExecutorID's field mappings, and
        /// ExecutorID displays ExecutorNotation.
        /// </summary>
        private readonly StringFieldProperty m_ExecutorNotation;
        [Caption("Fenvolin_Task_ExecutorNotation")]
        [FieldName("ExecutorNotation")]
        public StringFieldProperty ExecutorNotation
        {
            get { return m_ExecutorNotation; }
        }

        private readonly StringFieldProperty m_ExecutorName;
        [Caption("Fenvolin_Task_ExecutorName")]
        [FieldName("ExecutorName")]
        public StringFieldProperty ExecutorName
        {
            get { return m_ExecutorName; }
        }

        private readonly StatusLookupProperty m_StatusID;
        [PropertyAccessAttribute(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_ComponentCollections_StateID")]
        [IsRequired()]
        [FieldName("StatusID")]
        [Description("Fenvolin_ComponentCollections_StateIdDescription")]
        public StatusLookupProperty StatusID
        {
            get { return m_StatusID; }
        }

        private readonly StringFieldProperty m_StatusNotation;
        [Caption("Fenvolin_ComponentCollections_StateNotation")]
        [Description("Fenvolin_ComponentCollections_StateNotationDescription")]
        [FieldName("StatusNotation")]
        public StringFieldProperty StatusNotation
        {
            get { return m_StatusNotation; }
        }

        private readonly StringFieldProperty m_StatusName;
        [Caption("Fenvolin_ComponentCollections_WorkflowState")]
        [FieldName("StatusName")]
        [Description("Fenvolin_ComponentCollections_StateNameDescription")]
        public StringFieldProperty StatusName
        {
            get { return m_StatusName; }
        }

        /// <summary>
        /// Tells the framework which object type ExecutorID points to: "E" gives Employees and "D"
        /// gives Divisions. Any other code, including null, and every other property fall back to
        /// the base rule with defaultObjectType.
        /// </summary>
        protected internal override SystemObjectTypes InternalPropObjectType(Property prop, SystemObjectTypes defaultObjectType)
		{
			if (prop == ExecutorID)
			{
				string executorType = ExecutorType.FieldValue;
				switch (executorType)
				{
					case "E":
						return SystemObjectTypes.Employees;
					case "D":
						return SystemObjectTypes.Divisions;
				}
			}
			return base.InternalPropObjectType(prop, defaultObjectType);
		}

		/// <summary>
		/// Keeps the chosen executor consistent with the executor kind.
		/// </summary>
		private void ExecutorType_EventHandler(object sender, PropertyEventArgs e)
		{
			if (e.EventType == PropertyEventType.Changed)
			{
				// This reads as IsNewItem || (old value not empty && old != new). A new task
				// clears on every change. A saved task clears only when switching between two
				// non-empty codes, such as "D" to "E", so filling in a blank type keeps the loaded
				// executor.
				if (IsNewItem || !Fenvolin.Tools.Converter.IsNullOrEmpty(ExecutorType.OldValue) && ExecutorType.OldValue.ToString() != ExecutorType.AsString)
				{
					// Both the value and the cached list are dropped, so an id of the old kind is
					// not kept and the old list is not reused.
					ExecutorID.DirectSetNull();
					ExecutorID.ClearBizObjectList();
				}
			}
		}

		private void ExecutorID_EventHandler(object sender, PropertyEventArgs e)
		{
			// Runs when the lookup asks for its picker list, and chooses the list class from the
			// current ExecutorType code.
			if (e.EventType == PropertyEventType.CreatingBizObjectList)
			{
				Type type = null;
				switch (ExecutorType.FieldValue)
				{
					case "E":
						type = typeof(Employees);
						break;
					case "D":
						type = typeof(Divisions);
						break;
				}
				// For a code other than "E" or "D", e.BizObjectList is left as it was.
				if (type != null)
				{
					BizObjectList objectList = (BizObjectList)FastActivator.CreateInstance(type);
					// Passing this task as owner ties the list to the task, unlike the null owner
					// used by MessagingSystem's factory methods.
					objectList.SetCreateParams(this.Application, this);
					e.BizObjectList = objectList;
				}
			}
		}
    }
}
