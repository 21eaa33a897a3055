/*
 * Detail form for a single task object, opened with a long ID parameter and reached from
 * TasksGridForm.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[DetailForm]
	[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
	[ObjectType(SystemObjectTypes.Tasks)]
	[DetailFormParameter("ID", PropertyType.LongInt)]
	[MasterForm(typeof(TasksGridForm))]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Task")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Task32")]
	[Caption("Fenvolin_Main_TasksGridForm_Task")]
	public class TaskForm : ObjectPlugInForm
	{
		public TaskForm(IExtensibleApplication app) : base(app) { }

		protected override void SetAnotherFormParams(PlugInFormParams formParams)
		{
			formParams["SubjectID"].AsLongInt = -1;
		}

		protected override void InitDetailForms()
		{
			// This is registered before base.InitDetailForms runs, so the linked-files viewer is
			// added ahead of the inherited detail forms.
			base.AddViewerSource(new LinkedFilesViewerSource(FenvolinApplication), "LinkedFiles", true);

			base.InitDetailForms();
		}
	}
}
