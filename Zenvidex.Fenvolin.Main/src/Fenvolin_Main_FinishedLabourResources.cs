/*
 * Provides a detail form and a grid for finished labour resources. The grid always uses the Grid
 * style. It can load either the resources of a task, selected by TaskID, or a single object,
 * selected by ObjectID. Rows open in FinishedLabourResourceEditForm.
 */
namespace Zenvidex.Fenvolin.Main
{
    using System.Windows.Forms;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    
    
    /// <summary>
    /// A plain plug-in form whose master is FinishedLabourResourcesGridForm. It declares ObjectID
    /// as its integer detail parameter.
    /// </summary>
    [DetailFormAttribute()]
    [IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedLabourResource")]
    [CaptionAttribute("Fenvolin_Main_LabourResourcesForm_FinishedLabourResources")]
    [DetailFormParameterAttribute("ObjectID", Zenvidex.Fenvolin.Data.PropertyType.Integer)]
    [MasterFormAttribute(typeof(FinishedLabourResourcesGridForm))]
    [LargeIconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedLabourResource32")]
    public class FinishedLabourResourcesForm : PlugInForm
    {
        
        public FinishedLabourResourcesForm(IExtensibleApplication app) : 
                base(app)
        {
        }
    }
    
    
    /// <summary>
    /// Grid is both the default and the only allowed data-control style.
    /// </summary>
    [DataControlStyleAttribute(Zenvidex.Fenvolin.Base.DataControlStyle.GridView, Zenvidex.Fenvolin.Base.AllowedDataControlStyle.GridView)]
    [CaptionAttribute("Fenvolin_Main_LabourResourcesForm_FinishedLabourResources")]
    public class FinishedLabourResourcesGridForm : BaseLabourResourcesGridForm
    {
        
        public FinishedLabourResourcesGridForm(IExtensibleApplication app) : 
                base(app)
        {
        }
        
        /// <summary>
        /// EditFormType is set after the base columns are built, so rows open in
        /// FinishedLabourResourceEditForm rather than in whatever the base chose.
        /// </summary>
        protected override void InitializeColumns(Zenvidex.Fenvolin.Data.BizObjectList module)
        {
            base.InitializeColumns(module);
            this.EditFormType = typeof(FinishedLabourResourceEditForm);
        }
        
        /// <summary>
        /// TaskID wins over ObjectID. With TaskID = 7, the task's finished labour resources load.
        /// With only ObjectID = 12, GetObjectByID(12) is returned. With neither, the result is
        /// null.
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
            return this.DataApplication.Workflow.FinishedLabourResources(this.FormParams[@"TaskID"].AsLongInt);
        }
    }
}
