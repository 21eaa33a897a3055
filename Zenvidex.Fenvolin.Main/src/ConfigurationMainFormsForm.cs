/*
 * A container form whose master is the main-forms grid and which adds a
 * DetailFormConfigurationsGridForm detail pane. InitDetailForms clears the detail's default
 * mappings and adds two explicit pairs: ConfigurationID with ConfigurationID, and
 * MasterFormClassName with DetailFormClassName. The detail pane therefore follows the selected
 * master row.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[MasterForm(typeof (ConfigurationMainFormsGridForm))]
	[Caption("Fenvolin_Main_ConfigurationMainFormsGridForm_MainFormsOfTheConfiguration")]
	public class ConfigurationMainFormsForm : PlugInForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConfigurationMainFormsForm(IExtensibleApplication app) : base(app)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitDetailForms()
		{
			base.InitDetailForms();

			IPlugInDetailForm detailForm = AddDetailForm(typeof (DetailFormConfigurationsGridForm).ToString());
			detailForm.Mappings.Clear();
			detailForm.Mappings.Add("ConfigurationID", "ConfigurationID");
			detailForm.Mappings.Add("MasterFormClassName", "DetailFormClassName");
			detailForm.BeginGroup = true;
		}
	}
}
