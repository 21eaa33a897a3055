/*
 * Describes a finished step belonging to a task. A new finished step starts with both dates set to
 * the current time and StepType set to true. Changing ComponentID nulls the nomenclature batch and
 * serial number and empties their choice lists, so choices made before the change are not kept.
 * InternalPropAllowEdit keeps the batch and serial number locked until a NomenclatureID is set.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Represents a Finished Step
    /// </summary>
    [Caption("Fenvolin_FinishedSteps_FinishedStep")]
    [ComVisible(false)]
    public sealed class FinishedStep : BaseStep, IFinishedStep
    {
        #region Constructors and destructors
        /// <summary>
        /// Initializes a new instance of the <see cref="FinishedStep"/> class.
        /// </summary>
        public FinishedStep()
        {
            InitializePrivateObjects();
            // The handler is attached after InitializePrivateObjects, once ComponentID is in
            // place. Both the property and the handler belong to this object.
            this.ComponentID.EventHandler += ComponentId_EventHandler;
        }
        #endregion

        /// <summary>
        /// Gets System.Int32-based Identifier object.
        /// </summary>
        /// <value>A <see cref="IdFieldProperty"/> object.</value>
        [PropertyRole(PropertyRole.ID)]
        [ObjectType(SystemObjectTypes.FinishedSteps)]
        [Description("Fenvolin_BaseObjectList_IdentifierDescription")]
        [FieldName("ID")]
        [Caption("Fenvolin_IDSTRING")]
        [IsKeyProperty]
        [IsRequired]
        public override IdFieldProperty ID
        {
            // Returns the base ID; the attributes tag it with the FinishedSteps object type.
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
        [Caption("Fenvolin_Tasks_TaskIdentifier")]
        [PropertyRole(PropertyRole.OwnerID)]
        [FieldName("TaskID")]
        public override IdFieldProperty TaskID
        {
            // TaskID is the owner key and is bound to @TaskID, the parameter the FinishedSteps
            // list filters on.
            [System.Diagnostics.DebuggerStepThrough]
            get { return base.TaskID; }
        }
        /// <summary>
        /// Determines whether [is property allow edit internal] [the specified prop].
        /// </summary>
        /// <param name="prop">The prop.</param>
        /// <param name="allow">if set to <c>true</c> [allow].</param>
        /// <returns><c>true</c> if [is property allow edit internal] [the specified prop]; otherwise, <c>false</c>.</returns>
        [System.Diagnostics.DebuggerStepThrough]
        internal protected override bool InternalPropAllowEdit(Property prop, bool allow)
        {
            // The batch stays locked while NomenclatureID is null. For example, a new step with no
            // nomenclature cannot take a batch until one is chosen.
            if (prop == NomenclatureBatchID && NomenclatureID.IsNull)
                return false;
            // The serial number follows the same rule as the batch.
            if (prop == SerialNumberID && NomenclatureID.IsNull)
                return false;
            // All other properties, and these two once NomenclatureID has a value, go to the base
            // rule.
            return base.InternalPropAllowEdit(prop, allow);
        }
        /// <summary>
        /// Initializes the data members with their default values.
        /// This method is intended for internal infrastructure use only and should not be used in the custom code.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        internal protected override void InitializeInternal()
        {
            // Base initialisation runs first, so the values set below are the last ones written.
            base.InitializeInternal();
            if (IsNewItem)
            {
                // Both dates are read from the clock at creation, one right after the other.
                StartDate.DirectValue = DateTime.Now;
                FinishDate.DirectValue = DateTime.Now;
                // A new finished step gets StepType true, while PlannedStep gives a new planned
                // step false.
                StepType.DirectValue = true;
            }
        }

        /// <summary>
        /// Handles changes of the component identifier.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyEventArgs"/> instance containing the event data.</param>
        private void ComponentId_EventHandler(object sender, PropertyEventArgs e)
        {
            // Only Changed events act; every other event type is ignored.
            if (e.EventType == PropertyEventType.Changed)
            {
                // The batch is set to null and its list of choices is emptied, so a batch picked
                // for the previous component is not kept.
                NomenclatureBatchID.DirectSetNull();
                NomenclatureBatchID.ClearBizObjectList();
                // The serial number is cleared in the same way as the batch.
                SerialNumberID.DirectSetNull();
                SerialNumberID.ClearBizObjectList();
            }
        }

    }
}
