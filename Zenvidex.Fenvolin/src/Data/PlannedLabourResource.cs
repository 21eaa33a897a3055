/*
 * Describes one planned labour resource row. All fields except the ID come from
 * BaseLabourResource. The ID override adds attributes that mark it as the required key, draw new
 * values from the object_gen generator, and tag it with the PlannedLabourResources object type.
 * The list class holds the SQL for storing these rows.
 */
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
    /// Represents a Planned Labour Resource
    /// </summary>
    [Caption("Fenvolin_LabourResources_LabourResource")]
    [ComVisible(false)]
    public sealed class PlannedLabourResource : BaseLabourResource, IPlannedLabourResource
    {
        #region Constructors and destructors
        /// <summary>
        /// Initializes a new instance of the <see cref="PlannedLabourResource"/> class.
        /// </summary>
        public PlannedLabourResource()
        {
            InitializePrivateObjects();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Identifier object.
        /// </summary>
        /// <value>A <see cref="IdFieldProperty"/> object.</value>
        [Caption("Fenvolin_IDSTRING")]
        [Description("Fenvolin_LabourResources_LabourResourcesIdentifier")]
        [IsKeyProperty]
        [IsRequired]
        [PropertyRole(PropertyRole.ID)]
        [Generator("object_gen")]
        [FieldName("ID")]
        [ObjectType(SystemObjectTypes.PlannedLabourResources)]
        public override IdFieldProperty ID
        {
            // Returns the base ID unchanged; only the attributes are new.
            [System.Diagnostics.DebuggerStepThrough]
            get {  return base.ID; }
        }
        #endregion

    }
}
