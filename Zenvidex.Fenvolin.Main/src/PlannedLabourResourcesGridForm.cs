/*
 * Lists planned labour resources in a details-only grid and opens each row in
 * PlannedLabourResourceEditForm. Which rows are loaded depends on the form parameters that are
 * assigned.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_LabourResourcesForm_PlannedLabourResources")]
	[DataControlStyle(Zenvidex.Fenvolin.Base.DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class PlannedLabourResourcesGridForm : BaseLabourResourcesGridForm
	{
		public PlannedLabourResourcesGridForm(IExtensibleApplication app)
			: base(app)
		{
		}

		protected override void InitializeColumns(BizObjectList module)
		{
			base.InitializeColumns(module);
			// This is set after the base columns are built, so the grid opens rows in the planned
			// variant of the editor.
			EditFormType = typeof(PlannedLabourResourceEditForm);
		}

		protected override BizObjectList GetDataSource()
		{
			// ResourceRegister_ID takes priority and loads every resource planned against that
			// register. Without it, ObjectID loads that single object by its ID, and with neither
			// parameter the grid gets null.
			if (FormParams.NotAssigned("ResourceRegister_ID"))
			{
				if (!FormParams.NotAssigned("ObjectID"))
				{
					return DataApplication.General.GetObjectByID(FormParams["ObjectID"].AsLongInt);
				}
				return null;
			}
			return DataApplication.Workflow.PlannedLabourResources(FormParams["ResourceRegister_ID"].AsLongInt);
		}
	}
}
