/*
 * Declares the planned labour entry detail form purely through attributes. It is owned by an
 * object of the labour resource type and uses BasePlannedLabourResourcesGridForm as its master. It
 * takes ObjectID and FinishedLabourResourceID as long parameters.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
	[Caption("Fenvolin_Main_BasePlannedLabourResourceForm_BasePlannedLabourResources")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LabourResource")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LabourResource32")]
	[DetailForm]
	[ObjectType(SystemObjectTypes.LinkedLabourResources)]
	[MasterForm(typeof(BasePlannedLabourResourcesGridForm))]
	[DetailFormParameter("ObjectID", PropertyType.LongInt)]
	[DetailFormParameter("FinishedLabourResourceID", PropertyType.LongInt)]
	public class BasePlannedLabourResourcesForm : ObjectPlugInForm
	{
		public BasePlannedLabourResourcesForm(IExtensibleApplication app) : base(app) { }
	}
}
