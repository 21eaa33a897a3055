/*
 * Describes one step that depends on a finished step: a row that ties a planned step to a finished
 * step chosen from the FinishedSteps list. The constructor creates only the two link fields,
 * PlannedStepID and FinishedStepID. The ID and TaskID overrides return the base values unchanged
 * and exist to carry their attributes. InternalPropAllowEdit limits editing to the two link
 * fields, so every other inherited step property is read-only here. The field mappings on
 * FinishedStepID pair those read-only properties with columns of the chosen finished step.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;
using ObjectTypes = Zenvidex.Fenvolin.Data.SystemObjectTypes;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Represents a Dependent Finished Step
    /// </summary>
    [Caption("Fenvolin_ObjectTypes_PlannedStep")]
    [ComVisible(false)]
    public sealed class DependentFinishedStep : BaseStep, IDependentFinishedStep
    {

        /// <summary>
        /// Holds the planned step this row belongs to. It is readonly and assigned once in the
        /// constructor, so the same property object is returned for the whole life of the step.
        /// </summary>
        private readonly IdFieldProperty _PlannedStepID;
        /// <summary>
        /// Holds the lookup to the finished step. Like _PlannedStepID, it is created in the
        /// constructor and never replaced.
        /// </summary>
        private readonly LookupFieldProperty _FinishedStepID;
        #region Constructors and destructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DependentFinishedStep"/> class.
        /// </summary>
        public DependentFinishedStep()
        {
            // Runs before either field is assigned, so any code reached from this call sees
            // _PlannedStepID and _FinishedStepID as null.
            InitializePrivateObjects();
            // Each field property gets this step as its owner.
            _PlannedStepID = new IdFieldProperty(this);
            _FinishedStepID = new LookupFieldProperty(this);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets System.Int32-based Identifier object.
        /// </summary>
        /// <value>A <see cref="IdFieldProperty"/> object.</value>
        [PropertyRole(PropertyRole.ID)]
        [ObjectType(SystemObjectTypes.LinkedSteps)]
        [IsKeyProperty]
        [Caption("Fenvolin_IDSTRING")]
        [FieldName("ID")]
        [IsRequired]
        [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        public override IdFieldProperty ID
        {
            // Returns the inherited ID unchanged. The attributes tag this key with the LinkedSteps
            // object type rather than a step type.
            [System.Diagnostics.DebuggerStepThrough]
            get { return base.ID; }
        }
        /// <summary>
        /// Planned Step Identifier.
        /// </summary>
        /// <value>A <see cref="IdFieldProperty"/> object.</value>
        [ObjectType(SystemObjectTypes.PlannedSteps)]
        [FieldName("PlannedStepID")]
        [BindParam("@PlannedStepID")]
        [Caption("Fenvolin_DependendFinishedSteps_PlannedStepIdentifier")]
        [IsRequired]
        public IdFieldProperty PlannedStepID
        {
            // BindParam ties this property to the @PlannedStepID parameter, the same name the
            // owning list filters on.
            [System.Diagnostics.DebuggerStepThrough]
            get { return _PlannedStepID; }
        }

        /// <summary>
        /// Gets the finished step identifier.
        /// </summary>
        /// <value>A <see cref="LookupFieldProperty"/> object.</value>
        [PropertyAccess(PropertyAccess.Insert)]
        [DisplayProperty("ComponentNumber")]
        [FieldMapping("FinishedStepID", "ID")]
        [FieldMapping("ComponentMeasureID", "ComponentMeasureID")]
        [FieldMapping("CollectionID", "CollectionID")]
        [FieldMapping("SortOrder", "SortOrder")]
        [FieldMapping("LinkTypeID", "LinkTypeID")]
        [FieldMapping("CollectionName", "CollectionName")]
        [FieldMapping("StepMeasureNotation", "StepMeasureNotation")]
        [FieldMapping("NomenclatureBatchID", "NomenclatureBatchID")]
        [FieldMapping("ComponentQuantity", "ComponentQuantity")]
        [FieldMapping("NomenclatureNotation", "NomenclatureNotation")]
        [FieldMapping("ComponentMeasureNotation", "ComponentMeasureNotation")]
        [FieldMapping("StepType", "StepType")]
        [FieldMapping("FinishDate", "FinishDate")]
        [FieldMapping("StepMeasureID", "StepMeasureID")]
        [FieldMapping("ComponentMeasureName", "ComponentMeasureName")]
        [FieldMapping("ComponentID", "ComponentID")]
        [FieldMapping("NomenclatureBatchNumber", "NomenclatureBatchNumber")]
        [FieldMapping("NomenclatureBatchComment", "NomenclatureBatchComment")]
        [FieldMapping("SerialNumberID", "SerialNumberID")]
        [FieldMapping("SerialNumberComment", "SerialNumberComment")]
        [FieldMapping("CollectionNotation", "CollectionNotation")]
        [FieldMapping("StepQuantity", "StepQuantity")]
        [FieldMapping("LinkTypeNotation", "LinkTypeNotation")]
        [FieldMapping("ComponentNomenclatureName", "ComponentNomenclatureName")]
        [FieldMapping("ComponentNomenclatureID", "ComponentNomenclatureID")]
        [FieldMapping("NomenclatureID", "NomenclatureID")]
        [FieldMapping("StartDate", "StartDate")]
        [FieldMapping("TaskID", "TaskID")]
        [FieldMapping("ComponentNumber", "ComponentNumber")]
        [FieldMapping("ComponentNomenclatureNotation", "ComponentNomenclatureNotation")]
        [FieldMapping("NomenclatureName", "NomenclatureName")]
        [FieldMapping("Comment", "Comment")]
        [FieldMapping("SerialNumber", "SerialNumber")]
        [IsRequired]
        [Caption("Fenvolin_DependendFinishedSteps_FinishedStepIdentifier")]
        [FieldName("FinishedStepID")]
        [QuickMode(QuickModeType.Never)]
        [ObjectType(SystemObjectTypes.FinishedSteps)]
        [RefreshSQL("select * from Views.FinishedSteps where ID = @ID")]
        [BizObjectListType(typeof(FinishedSteps))]
        public LookupFieldProperty FinishedStepID
        {
            // The attributes make this a lookup over FinishedSteps. ComponentNumber is the
            // displayed value, and a refresh selects from Views.FinishedSteps where ID equals @ID.
            // Each FieldMapping pairs a column of the chosen finished step with a property of this
            // step by the same name, except FinishedStepID, which takes the finished step's ID.
            // Access is limited to Insert.
            [System.Diagnostics.DebuggerStepThrough]
            get { return _FinishedStepID; }
        }

        /// <summary>
        /// Task Identifier.
        /// </summary>
        /// <value>A <see cref="IdFieldProperty"/> object.</value>
        [ObjectType(SystemObjectTypes.Tasks)]
        [IsRequired]
        [Caption("Fenvolin_Tasks_TaskIdentifier")]
        [PropertyRole(PropertyRole.OwnerID)]
        [FieldName("TaskID")]
        public override IdFieldProperty TaskID
        {
            // TaskID keeps the OwnerID role on the item, while the list of these items is filtered
            // by PlannedStepID.
            [System.Diagnostics.DebuggerStepThrough]
            get { return base.TaskID; }
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Determines whether [is property allow edit internal] [the specified prop].
        /// </summary>
        /// <param name="prop">The prop.</param>
        /// <param name="allow">if set to <c>true</c> [allow].</param>
        /// <returns><c>true</c> if [is property allow edit internal] [the specified prop]; otherwise, <c>false</c>.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        internal protected override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            // Only the two link fields reach the base rule, which can still refuse them depending
            // on allow. For example, ComponentID skips this branch entirely.
            if (prop == PlannedStepID || prop == FinishedStepID)
                return base.InternalPropAllowEdit(prop, allow);
            // Every other property, ID and TaskID included, is always read-only here, whatever
            // allow says.
            return false;
        }

        #endregion



    }
}
