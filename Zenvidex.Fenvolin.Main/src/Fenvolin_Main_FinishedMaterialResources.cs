/*
 * Provides a detail form and a report-style grid for finished material resources. The grid shows
 * either a task's resources, when TaskID is set, or one object fetched by ObjectID. With neither
 * parameter it shows nothing. Rows are edited in FinishedMaterialResourceEditForm, which the grid
 * sets after the base columns are built.
 */
namespace Zenvidex.Fenvolin.Main
{
    using System.Windows.Forms;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    
    
    /// <summary>
    /// A plain plug-in form under FinishedMaterialResourcesGridForm, with ObjectID as its integer
    /// detail parameter.
    /// </summary>
    [DetailFormAttribute()]
    [IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedMaterialResource")]
    [CaptionAttribute("Fenvolin_Main_MaterialResourcesForm_FinishedMaterialResources")]
    [DetailFormParameterAttribute("ObjectID", Zenvidex.Fenvolin.Data.PropertyType.Integer)]
    [MasterFormAttribute(typeof(FinishedMaterialResourcesGridForm))]
    [LargeIconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedMaterialResource32")]
    public class FinishedMaterialResourcesForm : PlugInForm
    {
        
        public FinishedMaterialResourcesForm(IExtensibleApplication app) : 
                base(app)
        {
        }
    }
    
    
    /// <summary>
    /// Report is both the default and the only allowed style, which differs from the labour
    /// resources grid's Grid style.
    /// </summary>
    [DataControlStyleAttribute(Zenvidex.Fenvolin.Base.DataControlStyle.GridView, Zenvidex.Fenvolin.Base.AllowedDataControlStyle.GridView)]
    [CaptionAttribute("Fenvolin_Main_MaterialResourcesForm_FinishedMaterialResources")]
    public class FinishedMaterialResourcesGridForm : BaseMaterialResourcesGridForm
    {
        
        public FinishedMaterialResourcesGridForm(IExtensibleApplication app) : 
                base(app)
        {
        }
        
        /// <summary>
        /// Assigned after the base column setup so that it replaces any edit form type set there.
        /// </summary>
        protected override void InitializeColumns(Zenvidex.Fenvolin.Data.BizObjectList module)
        {
            base.InitializeColumns(module);
            this.EditFormType = typeof(FinishedMaterialResourceEditForm);
        }
        
        /// <summary>
        /// Checks TaskID first. For example, TaskID = 3 loads FinishedMaterialResources(3) even
        /// when ObjectID is also set. ObjectID alone returns GetObjectByID for that ID, and with
        /// neither parameter the result is null.
        /// </summary>
        protected override Zenvidex.Fenvolin.Data.BizObjectList GetDataSource()
        {
            if ((this.FormParams.NotAssigned(@"TaskID") == true))
            {
                if ((this.FormParams.NotAssigned(@"ObjectID") == false))
                {
                    return this.DataApplication.General.GetObjectByID(this.FormParams[@"ObjectID"].AsLongInt);
                }
                else
                {
                    return null;
                }
            }
            return this.DataApplication.Workflow.FinishedMaterialResources(this.FormParams[@"TaskID"].AsLongInt);
        }
    }
}
