/*
 * Describes a planned step belonging to a task. It follows the same rules as a finished step,
 * except that a new planned step gets StepType false. A new step also starts with both dates set
 * to now. Changing ComponentID nulls the nomenclature batch and serial number and empties their
 * choice lists. InternalPropAllowEdit keeps the batch and serial number locked while
 * NomenclatureID is null.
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
    /// Represents a Planned Step
    /// </summary>
    [Caption("Fenvolin_ObjectTypes_PlannedStep")]
    [ComVisible(false)]
    public sealed class PlannedStep : BaseStep, IPlannedStep
    {
        #region Constructors and destructors
        /// <summary>
        /// Initializes a new instance of the <see cref="PlannedStep"/> class.
        /// </summary>
        public PlannedStep()
        {
            InitializePrivateObjects();
            // The component handler is attached after InitializePrivateObjects, once ComponentID
            // exists.
            this.ComponentID.EventHandler += ComponentId_EventHandler;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets System.Int32-based Identifier object.
        /// </summary>
        /// <value>A <see cref="IdFieldProperty"/> object.</value>
        [Caption("Fenvolin_IDSTRING")]
        [IsRequired]
        [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        [FieldName("ID")]
        [ObjectType(SystemObjectTypes.PlannedSteps)]
        [IsKeyProperty]
        [PropertyRole(PropertyRole.ID)]
        public override IdFieldProperty ID
        {
            // Returns the base ID; the attributes tag it with the PlannedSteps object type.
            [System.Diagnostics.DebuggerStepThrough]
            get { return base.ID; }
        }
        /// <summary>
        /// Task Identifier.
        /// </summary>
        /// <value>A <see cref="IdFieldProperty"/> object.</value>
        [ObjectType(SystemObjectTypes.Tasks)]
        [IsRequired]
        [BindParam("@TaskID")]
        [PropertyRole(PropertyRole.OwnerID)]
        [FieldName("TaskID")]
        [Caption("Fenvolin_Tasks_TaskIdentifier")]
        public override IdFieldProperty TaskID
        {
            // TaskID is the owner key, bound to @TaskID.
            [System.Diagnostics.DebuggerStepThrough]
            get { return base.TaskID; }
        }
        #endregion

        #region InternalMethods
        [System.Diagnostics.DebuggerStepThrough]
        internal protected override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            // With no nomenclature chosen the batch cannot be edited. For example, a null
            // NomenclatureID makes this return false for NomenclatureBatchID.
            if (prop == NomenclatureBatchID && NomenclatureID.IsNull)
                return false;
            // The serial number is locked by the same condition.
            if (prop == SerialNumberID && NomenclatureID.IsNull)
                return false;
            // Every other case is decided by the base rule.
            return base.InternalPropAllowEdit(prop, allow);
        }

        [System.Diagnostics.DebuggerStepThrough]
        internal protected override void InitializeInternal()
        {
            // The base runs first, so the defaults below are the last values written.
            base.InitializeInternal();
            if (IsNewItem)
            {
                // Both dates are read from the clock at creation, one right after the other.
                StartDate.DirectValue = DateTime.Now;
                FinishDate.DirectValue = DateTime.Now;
                // StepType false is the value a new planned step gets, where FinishedStep uses
                // true.
                StepType.DirectValue = false;
            }
        }
        private void ComponentId_EventHandler(object sender, PropertyEventArgs e)
        {
            // Only Changed events clear anything.
            if (e.EventType == PropertyEventType.Changed)
            {
                // The batch is nulled and its choice list emptied, so a batch picked under the old
                // component is dropped.
                NomenclatureBatchID.DirectSetNull();
                NomenclatureBatchID.ClearBizObjectList();
                // The serial number is cleared in the same way as the batch.
                SerialNumberID.DirectSetNull();
                SerialNumberID.ClearBizObjectList();
            }
        }
        #endregion

    }
}
