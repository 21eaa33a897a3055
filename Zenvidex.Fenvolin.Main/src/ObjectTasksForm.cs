/*
 * Detail form for the tasks linked to an object, with ObjectTasksGridForm as its master. When
 * another form is opened, it copies one parameter value across. It also adds a linked-files viewer
 * ahead of the base detail-form setup.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
	[ObjectType(SystemObjectTypes.Tasks)]
	[DetailFormParameter("OwnerID", PropertyType.Integer)]
	[DetailForm]
	[MasterForm(typeof(ObjectTasksGridForm))]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Task")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Task32")]
	[Caption("Fenvolin_Main_TasksGridForm_Tasks")]
	public class ObjectTasksForm : ObjectPlugInForm
	{		
		public ObjectTasksForm(IExtensibleApplication app)
			: base(app)
		{
		}

		protected override void SetAnotherFormParams(PlugInFormParams formParams)
		{
			// The other form receives the same long integer value that this form holds under that
			// parameter.
			formParams[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(5300)].AsLongInt = FormParams[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(5300)].AsLongInt;
		}

		protected override void InitDetailForms()
		{
			this.AddViewerSource(new LinkedFilesViewerSource(this.FenvolinApplication), j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(41606), true);
			base.InitDetailForms();
		}
	}	
}
