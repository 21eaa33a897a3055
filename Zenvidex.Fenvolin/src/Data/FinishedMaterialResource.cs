/*
 * Describes one finished material resource row. All fields except the ID are inherited from
 * BaseMaterialResource. The ID override adds attributes that make it the required key, take new
 * values from the object_gen generator, and tag it with the FinishedMaterialResources object type.
 * Storage of these rows is set up in the list class.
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
    /// Represents a Furnished Materials
    /// </summary>
    [Caption("Fenvolin_MaterialResources_FinishedMaterialResourceCaption")]
    [ComVisible(false)]
    public sealed class FinishedMaterialResource : BaseMaterialResource, IFinishedMaterialResource
    {
        #region Constructors and destructors
        /// <summary>
        /// Initializes a new instance of the <see cref="FinishedMaterialResource"/> class.
        /// </summary>
        public FinishedMaterialResource()
        {
            InitializePrivateObjects();
        }
        #endregion


        /// <summary>
        /// Gets the Identifier object.
        /// </summary>
        /// <value>The identifier.</value>
        [Generator("object_gen")]
        [ObjectType(SystemObjectTypes.FinishedMaterialResources)]
        [Description("Fenvolin_MaterialResources_FinishedMaterialResourceIdentified")]
        [IsKeyProperty]
        [IsRequired]
        [PropertyRole(PropertyRole.ID)]
        [Caption("Fenvolin_IDSTRING")]
        [FieldName("ID")]
        public override IdFieldProperty ID
        {
            // Returns the base ID unchanged; the override exists only for the attributes above.
            [System.Diagnostics.DebuggerStepThrough]
            get { return base.ID; }
        }

    }
}
