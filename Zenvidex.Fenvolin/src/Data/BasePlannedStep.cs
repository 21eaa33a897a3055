/*
 * Sealed record that links a finished step to the planned step it fulfils, with a task as its
 * owner. The constructor creates the two link fields bound to this record. The planned-step link
 * is a lookup into PlannedSteps. When a row is picked, it fills task, component, nomenclature,
 * batch, serial number, measure, collection, link type, step type and start/finish date fields
 * from the Views.PlannedSteps row into the same-named fields here. Edit rights are cut down to the
 * two link fields, and each of those is still subject to the base rule.
 */
using System.ComponentModel;


// ReSharper disable once CheckNamespace
namespace Zenvidex.Fenvolin.Data {
    /// <summary>
    /// Базовый тип, описывающий &lt;&lt;Связанный объект&gt;&gt;.
    /// </summary>
    [Caption("Fenvolin_PlannedSteps_BasePlannedStep")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class BasePlannedStep : BaseStep, IBasePlannedStep {
		#region Constructors
		
		public BasePlannedStep() {
			// Both link fields are created once with this record as owner and kept in readonly
			// fields. The reference checks in InternalPropAllowEdit need each getter to return
			// that same instance every time.
			__FinishedStepID = new IdFieldProperty(this);
			__PlannedStepID = new LookupFieldProperty(this);
		}
		#endregion

		#region Private fields

		private readonly IdFieldProperty __FinishedStepID;
		private readonly LookupFieldProperty __PlannedStepID;
		#endregion

		#region Public properties

        /// <summary>
        /// [--metadoc--]
        /// Идентификатор
        /// </summary>
        [IsKeyProperty()]
        [IsRequired()]
        [FieldName("ID")]
        [Caption("Fenvolin_IDSTRING")]
        [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        [ObjectType(SystemObjectTypes.LinkedSteps)]
        [PropertyRole(PropertyRole.ID)]
        public override IdFieldProperty ID
        {
            // The override only attaches metadata over the base ID: it is a required key property
            // typed as a linked step.
            [System.Diagnostics.DebuggerStepThrough()]
            [System.Diagnostics.DebuggerHidden()]
            [System.Diagnostics.DebuggerNonUserCode()]
                get {return base.ID;}
        }

        /// <summary>
        /// [--metadoc--]
        /// Завершенный шаг
        /// </summary>
        [FieldName("FinishedStepID")]
        [Caption("Fenvolin_DependendFinishedSteps_FinishedStepIdentifier")]
        [ObjectType(SystemObjectTypes.FinishedSteps)]
        [BindParam("@FinishedStepID")]
        [IsRequired()]
        public IdFieldProperty FinishedStepID
        {
            // The BindParam name matches the FinishedStepID owner parameter that the list uses to
            // filter its rows, and the field is required.
            [System.Diagnostics.DebuggerStepThrough()]
            [System.Diagnostics.DebuggerHidden()]
            [System.Diagnostics.DebuggerNonUserCode()]
                get {return __FinishedStepID;}
        }

        /// <summary>
        /// [--metadoc--]
        /// Планируемый шаг
        /// </summary>
        [QuickMode(QuickModeType.Never)]
        [FieldName("PlannedStepID")]
        [Caption("Fenvolin_DependendFinishedSteps_PlannedStepIdentifier")]
        [RefreshSQL("select * from Views.PlannedSteps where ID = @ID")]
        [FieldMapping("TaskID", "TaskID")]
        [FieldMapping("ComponentQuantity", "ComponentQuantity")]
        [FieldMapping("SortOrder", "SortOrder")]
        [FieldMapping("StepQuantity", "StepQuantity")]
        [FieldMapping("NomenclatureBatchID", "NomenclatureBatchID")]
        [FieldMapping("Comment", "Comment")]
        [FieldMapping("ComponentNumber", "ComponentNumber")]
        [FieldMapping("SerialNumberComment", "SerialNumberComment")]
        [FieldMapping("StepMeasureID", "StepMeasureID")]
        [FieldMapping("NomenclatureName", "NomenclatureName")]
        [FieldMapping("StepMeasureNotation", "StepMeasureNotation")]
        [FieldMapping("NomenclatureNotation", "NomenclatureNotation")]
        [FieldMapping("NomenclatureID", "NomenclatureID")]
        [FieldMapping("NomenclatureBatchNumber", "NomenclatureBatchNumber")]
        [FieldMapping("CollectionID", "CollectionID")]
        [FieldMapping("CollectionName", "CollectionName")]
        [FieldMapping("CollectionNotation", "CollectionNotation")]
        [FieldMapping("ComponentID", "ComponentID")]
        [FieldMapping("LinkTypeID", "LinkTypeID")]
        [FieldMapping("StartDate", "StartDate")]
        [FieldMapping("ComponentMeasureNotation", "ComponentMeasureNotation")]
        [FieldMapping("ComponentMeasureName", "ComponentMeasureName")]
        [FieldMapping("FinishDate", "FinishDate")]
        [FieldMapping("StepType", "StepType")]
        [FieldMapping("ComponentNomenclatureName", "ComponentNomenclatureName")]
        [FieldMapping("ComponentMeasureID", "ComponentMeasureID")]
        [FieldMapping("ComponentNomenclatureID", "ComponentNomenclatureID")]
        [FieldMapping("ComponentNomenclatureNotation", "ComponentNomenclatureNotation")]
        [FieldMapping("NomenclatureBatchComment", "NomenclatureBatchComment")]
        [FieldMapping("LinkTypeNotation", "LinkTypeNotation")]
        [FieldMapping("SerialNumberID", "SerialNumberID")]
        [FieldMapping("SerialNumber", "SerialNumber")]
        [PropertyAccess(PropertyAccess.Insert)]
        [BizObjectListType(typeof(PlannedSteps))]
        [ObjectType(SystemObjectTypes.PlannedSteps)]
        [IsRequired()]
        [FieldMapping("PlannedStepID", "ID")]
        [DisplayProperty("ComponentNumber")]
        public LookupFieldProperty PlannedStepID
        {
            // Access is limited to Insert and quick mode is never used. The mapping of
            // PlannedStepID to ID stores the picked row's ID here, and ComponentNumber is shown
            // for it. The picked row is reloaded by ID through the RefreshSQL query. Because
            // TaskID is among the mapped fields, choosing a planned step also fills in this
            // record's owner task.
            [System.Diagnostics.DebuggerStepThrough()]
            [System.Diagnostics.DebuggerHidden()]
            [System.Diagnostics.DebuggerNonUserCode()]
                get {return __PlannedStepID;}
        }
        /// <summary>
        /// [--metadoc--]
        /// Вышестоящий элемент
        /// </summary>
        [Caption("Fenvolin_Tasks_TaskIdentifier")]
        [ObjectType(SystemObjectTypes.Tasks)]
        [FieldName("TaskID")]
        [PropertyRole(PropertyRole.OwnerID)]
        [IsRequired()]
        public override IdFieldProperty TaskID
        {
            // TaskID carries the owner role for this record and is required; the value comes from
            // the base unchanged.
            [System.Diagnostics.DebuggerStepThrough()]
            [System.Diagnostics.DebuggerHidden()]
            [System.Diagnostics.DebuggerNonUserCode()]
                get {return base.TaskID;}
        }

		#endregion

		[System.Diagnostics.DebuggerStepThrough()]
		[System.Diagnostics.DebuggerHidden()]
		[System.Diagnostics.DebuggerNonUserCode()]
		protected internal override bool InternalPropAllowEdit(Property prop, bool allow) {
		    // Example: for TaskID, which is filled by the lookup mapping, both reference checks
		    // fail and false is returned. For PlannedStepID the result is whatever the base
		    // returns for the same prop and allow.
		    return (ReferenceEquals(prop, this.PlannedStepID) || ReferenceEquals(prop, this.FinishedStepID)) && base.InternalPropAllowEdit(prop, allow);
		}
    }
}
