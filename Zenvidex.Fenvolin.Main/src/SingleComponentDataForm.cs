/*
 * Lists the components of one record. GetDataSource loads the object whose ID arrives as form
 * parameter "#22". InitializeColumns then shows seven chosen properties as columns and makes
 * SingleComponentForm the edit screen for rows. Without the "#22" parameter the list has no data
 * source.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Columns;

namespace Zenvidex.Fenvolin.Main
{
	#region Component list form
	[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView | AllowedDataControlStyle.CardView)]
	[Caption("Fenvolin_Components_Component")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Component")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Component32")]
	public class SingleComponentDataForm : DataViewForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SingleComponentDataForm(IExtensibleApplication app)
			: base(app){
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override BizObjectList GetDataSource()
		{
			// When no "#22" parameter is passed, the form gets a null source instead of a query.
			// When it is passed, its AsLongInt value is the ID given to General.GetObjectByID.
			if (base.FormParams.NotAssigned("#22"))
			{
				return null;
			}
			return base.DataApplication.General.GetObjectByID(base.FormParams["#22"].AsLongInt);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitializeColumns(BizObjectList module)
		{
			// Base column setup runs first. Then the edit form type is set, so opening a row shows
			// SingleComponentForm.
			base.InitializeColumns(module);
			base.EditFormType = typeof(SingleComponentForm);
			// Columns are added in this order, each taken from module.PropertyDefs by its key.
			base.DataControl.Columns.Add(module.PropertyDefs["#7722"]);
			base.DataControl.Columns.Add(module.PropertyDefs["#9148"]);
			base.DataControl.Columns.Add(module.PropertyDefs["#10008"]);
			base.DataControl.Columns.Add(module.PropertyDefs["#10086"]);
			base.DataControl.Columns.Add(module.PropertyDefs["#9320"]);
			base.DataControl.Columns.Add(module.PropertyDefs["#9340"]);
			base.DataControl.Columns.Add(module.PropertyDefs["#4912"]);
		}
	}
	#endregion
}
