/*
 * Declares the planned material entry detail form purely through attributes. It is owned by an
 * object of the material resource type and uses BasePlannedMaterialResourcesGridForm as its
 * master. It takes ObjectID and FinishedMaterialResourceID as long parameters.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
	[Caption("Fenvolin_Main_BasePlannedMaterialResourceForm_BasePlannedMaterialResources")]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MaterialResource")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MaterialResource32")]
	[DetailForm]
	[ObjectType(SystemObjectTypes.LinkedMaterialResources)]
	[MasterForm(typeof(BasePlannedMaterialResourcesGridForm))]
	[DetailFormParameter("ObjectID", PropertyType.LongInt)]
	[DetailFormParameter("FinishedMaterialResourceID", PropertyType.LongInt)]
	public class BasePlannedMaterialResourcesForm : ObjectPlugInForm
	{
		public BasePlannedMaterialResourcesForm(IExtensibleApplication app) : base(app) { }
	}
}
