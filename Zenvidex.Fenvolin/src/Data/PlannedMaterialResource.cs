/*
 * Describes one planned material resource row. All fields except the ID come from
 * BaseMaterialResource. The ID override adds attributes that mark it as the required key, draw new
 * values from the object_gen generator, and tag it with the PlannedMaterialResources object type.
 * The list class holds the SQL that saves these rows.
 */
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
    /// Represents a Planned Material Resource
    /// </summary>
    [Caption("Fenvolin_LangId_MateriaLResource")]
    [ComVisible(false)]
    public sealed class PlannedMaterialResource:BaseMaterialResource, IPlannedMaterialResource
    {
        #region Constructors and destructors
        /// <summary>
        /// Initializes a new instance of the <see cref="PlannedMaterialResource"/> class.
        /// </summary>
        public PlannedMaterialResource()
        {
            InitializePrivateObjects();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Identifier of Planned Material Resource.
        /// </summary>
        /// <value>A <see cref="T:IdFieldProperty"/> object.</value>
        [IsKeyProperty]
        [PropertyRole(PropertyRole.ID)]
        [ObjectType(SystemObjectTypes.PlannedMaterialResources)]
        [Caption("Fenvolin_IDSTRING")]
        [Generator("object_gen")]
        [FieldName("ID")]
        [Description("Fenvolin_MaterialResources_MaterialResourceIdentifiedDescription")]
        [IsRequired]
        public override IdFieldProperty ID
        {
            // Returns the base ID unchanged; the override exists only for its attributes.
            [System.Diagnostics.DebuggerStepThrough]
            get {  return base.ID; }
        }
        #endregion

    }
}
