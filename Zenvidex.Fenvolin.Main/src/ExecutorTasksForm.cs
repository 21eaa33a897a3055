/*
 * Shows the tasks of one executor as a master-detail object form under TasksGridForm, driven by
 * the ExecutorID detail parameter. It adds a linked-files viewer to the detail area, and it passes
 * its data source's ID on to other forms it opens.
 */
namespace Zenvidex.Fenvolin.Main
{
    using System.Windows.Forms;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    
    
    [DetailFormAttribute()]
    [IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Task")]
    [CaptionAttribute("Fenvolin_Main_TasksGridForm_Tasks")]
    [ObjectTypeAttribute(SystemObjectTypes.Tasks)]
    [DetailFormParameterAttribute("ExecutorID", Zenvidex.Fenvolin.Data.PropertyType.Integer)]
    [MasterFormAttribute(typeof(TasksGridForm))]
    [ObjectPlugInFormAttribute(Zenvidex.Fenvolin.Forms.ObjectPlugInFormStyle.MultiArranged)]
    [LargeIconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Task32")]
    public class ExecutorTasksForm : ObjectPlugInForm
    {
        
        public ExecutorTasksForm(IExtensibleApplication app) : 
                base(app)
        {
        }
        
        /// <summary>
        /// Copies the ID parameter of the current data source into the parameters given to another
        /// form, so that form works on the same object.
        /// </summary>
        protected override void SetAnotherFormParams(PlugInFormParams formParams)
        {
            formParams[@"ID"].AsLongInt = this.DataSource.Params[@"ID"].AsLongInt;
        }
        
        /// <summary>
        /// The linked-files viewer is registered under the key Oleobject_4 before the base detail
        /// forms are set up.
        /// </summary>
        protected override void InitDetailForms()
        {
            this.AddViewerSource(new LinkedFilesViewerSource(this.FenvolinApplication), @"Oleobject_4", true);
            base.InitDetailForms();
        }
    }
}
