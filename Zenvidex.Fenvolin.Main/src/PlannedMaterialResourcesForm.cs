/*
 * Declares the detail form for planned material resources. PlannedMaterialResourcesGridForm is its
 * master, and the form adds nothing beyond what PlugInForm already provides.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	[DetailForm]
	[MasterForm(typeof(PlannedMaterialResourcesGridForm))]
	[DetailFormParameter("ObjectID", PropertyType.Integer)]
	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MaterialResource")]
	[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MaterialResource32")]
	[Caption("Fenvolin_Main_MaterialResourcesForm_PlannedMaterialResources")]
	public class PlannedMaterialResourcesForm : PlugInForm
	{
		
		/// <summary>
		/// Passes the application straight to PlugInForm. No other setup is done here.
		/// </summary>
		public PlannedMaterialResourcesForm(IExtensibleApplication app)
			: base(app)
		{
		}
	}
}
