/*
 * Shows the steps linked to one item in a details-only grid with state, number, name and deadline
 * columns. GetDataSource builds a parameterised select over the LinkedSteps view, filtered by the
 * form's ObjectID, and runs it through DataApplication. InitializeColumns adds the four columns
 * from the property definitions of the list it is given, so each name used must exist there.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_LinkedStepItemGridForm_LinkedSteps")]
	[DataControlStyle(Zenvidex.Fenvolin.Base.DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
	public class LinkedStepGridForm : ObjectDataViewForm
	{
		public LinkedStepGridForm(IExtensibleApplication app)
			: base(app)
		{
		}

		protected override void InitializeColumns(BizObjectList bizObjectList)
		{
			base.InitializeColumns(bizObjectList);
			AddColumn(bizObjectList.PropertyDefs["State"], "Fenvolin_Main_LinkedStepItemGridForm_State", null);
			AddColumn(bizObjectList.PropertyDefs["Number"], "Fenvolin_Main_LinkedStepItemGridForm_Number", null);
			AddColumn(bizObjectList.PropertyDefs["Name"], "Fenvolin_Main_LinkedStepItemGridForm_Name", null);
			AddColumn(bizObjectList.PropertyDefs["Deadline"], "Fenvolin_Main_LinkedStepItemGridForm_Deadline", null);
		}

		protected override BizObjectList GetDataSource()
		{
			// Without an ObjectID there is no item to filter on, so the grid gets null instead of
			// an unfiltered list of every linked step.
			if (FormParams.NotAssigned("ObjectID"))
			{
				return null;
			}
			SelectQuery selectQuery = SqlQuery.CreateSelectQuery();
			LinkedSteps linkedSteps = selectQuery.From.AddView<LinkedSteps>();
			selectQuery.Columns.AddAllColumns(linkedSteps);
			QueryParameter queryParameter = selectQuery.Parameters.Add("ObjectID", PropertyType.LongInt);
			// The filter compares the view's ID column with a declared parameter rather than a
			// literal. The parameter's value is assigned on the next line, by name, from the
			// form's ObjectID.
			selectQuery.Where.EqualTo(linkedSteps.ID, queryParameter);
			selectQuery.Parameters["ObjectID"].Value = FormParams["ObjectID"].Value;
			return DataApplication.ExecuteQuery(selectQuery);
		}
	}
}
