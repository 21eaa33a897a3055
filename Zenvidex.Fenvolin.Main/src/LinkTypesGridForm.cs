/*
 * Shows link types in a card or grid view and chooses its rows from the form parameters.
 * InitializeColumns fixes the edit form and the columns. GetDataSource returns either one object
 * by ID or the catalog of link types for a class.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Main;

[Caption("Fenvolin_Main_LinkTypesForm_LinkTypes")]
[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Links")]
[DataControlStyle(DataControlStyle.CardView, AllowedDataControlStyle.GridView | AllowedDataControlStyle.CardView)]
public class LinkTypesGridForm : ObjectDataViewForm
{
	public LinkTypesGridForm(IExtensibleApplication app)
		: base(app)
	{
	}

	protected override void InitializeColumns(BizObjectList module)
	{
		base.InitializeColumns(module);
		// After the base setup, rows open in LinkTypeForm, and the columns are taken from the
		// list's property definitions by name.
		EditFormType = typeof(LinkTypeForm);
		DataControl.Columns.Add(module.PropertyDefs["ID"]);
		DataControl.Columns.Add(module.PropertyDefs["Text"]);
		DataControl.Columns.Add(module.PropertyDefs["Description"]);
		DataControl.Columns.Add(module.PropertyDefs["RefObjectClassID"]);
		DataControl.Columns.Add(module.PropertyDefs["ExtProperty1"]);
		DataControl.Columns.Add(module.PropertyDefs["ExtProperty2"]);
		DataControl.Columns.Add(module.PropertyDefs["ExtProperty5"]);
	}

	protected override BizObjectList GetDataSource()
	{
		long classID = -1L;
		// An id of zero or below, or no id at all, falls through to the catalog, where classID
		// stays -1 unless refClassID is given.
		if (!FormParams.NotAssigned("id") && FormParams["id"].AsLongInt > 0)
		{
			return DataApplication.General.GetObjectByID(FormParams["id"].AsLongInt);
		}
		if (!FormParams.NotAssigned("refClassID"))
		{
			classID = FormParams["refClassID"].AsLongInt;
		}
		return DataApplication.General.LinkTypes(classID, ObjectDataViewForm.GetCatalogOptions(FormParams));
	}
}
