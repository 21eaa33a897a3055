/*
 * Defines the composite main form for workflow tasks and its master grid. TasksForm shows
 * TasksGridForm as the master and adds a viewer of linked files as a detail. TasksGridForm chooses
 * its task list from whichever form parameters are assigned.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_TasksGridForm_Tasks")]
    [ObjectType(SystemObjectTypes.Tasks)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Task")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Task32")]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [MasterForm(typeof(TasksGridForm))]
    [MainForm]
    public class TasksForm : ObjectPlugInForm
    {
        public TasksForm(IExtensibleApplication app)
        : base(app)
        { }

        protected override void SetAnotherFormParams(PlugInFormParams formParams)
        {
            // отмечаем, что это мастер-форма
            formParams["SubjectID"].AsLongInt = -1;
        }

        protected override void InitDetailForms()
        {
            // The linked files viewer is registered under AdditionalDocumentation before
            // base.InitDetailForms runs.
            AddViewerSource(new LinkedFilesViewerSource(FenvolinApplication), "AdditionalDocumentation", true);

            base.InitDetailForms();
        }

    }

    public class TasksGridForm : BaseTasksGridForm
    {
        public TasksGridForm(IExtensibleApplication app)
        : base(app)
        { }

        /// <summary>
        /// A group query runs only when both GroupID and FullTextQuery are assigned. If only
        /// GroupID is set, the code falls through to SubjectID, then to ID, and returns null when
        /// neither is assigned.
        /// </summary>
        protected override BizObjectList GetDataSource()
        {
            if (FormParams.NotAssigned("GroupID") || FormParams.NotAssigned("FullTextQuery"))
            {
                if (FormParams.NotAssigned("SubjectID"))
                {
                    if (FormParams.NotAssigned("ID"))
                        return null;
                    else
                        return DataApplication.General.GetObjectByID(FormParams["ID"].AsLongInt);
                }
                else
                    return DataApplication.Workflow.Tasks(FormParams["SubjectID"].AsLongInt);
            }
            else
                return DataApplication.Workflow.Tasks(FormParams["GroupID"].AsLongInt, GetCatalogOptions(FormParams));
        }
    }
}
