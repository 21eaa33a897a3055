/*
 * Describes one finished labour resource row. Everything except the ID comes from
 * BaseLabourResource. The ID override only adds attributes that mark it as the required key, draw
 * new values from the object_gen generator, and tag it with the FinishedLabourResources object
 * type. The matching list class holds the SQL that stores these rows.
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
    /// Represents a Furnished Works
    /// </summary>
    [Caption("Fenvolin_LabourResources_FinishedLabourResourceCaption")]
    [ComVisible(false)]
    public sealed class FinishedLabourResource : BaseLabourResource, IFinishedLabourResource
    {
        #region Constructors and destructors
        /// <summary>
        /// Initializes a new instance of the <see cref="FinishedLabourResource"/> class.
        /// </summary>
        public FinishedLabourResource()
        {
            InitializePrivateObjects();
        }
        #endregion



        /// <summary>
        /// Gets the Identifier object.
        /// </summary>
        /// <value>The identifier.</value>
        [Description("Fenvolin_LabourResources_FinishedLabourResourceIdentified")]
        [Generator("object_gen")]
        [Caption("Fenvolin_IDSTRING")]
        [IsKeyProperty]
        [IsRequired]
        [PropertyRole(PropertyRole.ID)]
        [ObjectType(SystemObjectTypes.FinishedLabourResources)]
        [FieldName("ID")]
        public override IdFieldProperty ID
        {
            // Returns the base ID unchanged; only the attributes differ from the inherited
            // property.
            [System.Diagnostics.DebuggerStepThrough]
            get { return base.ID; }
        }

    }
}
