/*
 * Ribbon tab configuration screen: its master grid lists the tabs of a configuration, and a detail
 * grid shows the tab groups of the selected tab.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[Caption("Fenvolin_Main_MainPagesGridForm_MainFormRibbonTabs")]
	[MasterForm(typeof(ConfigurationRibbonTabsGridForm))]
	public class ConfigurationRibbonTabsForm : PlugInForm
	{
		public ConfigurationRibbonTabsForm(IExtensibleApplication app) : base(app)
		{
		}
		
		private static readonly Guid ConfigurationRibbonTabGroupsFormId = new Guid("{5360DBB3-61C8-4500-8C9E-F7959E11DEA1}");

		protected override void InitDetailForms()
		{
			base.InitDetailForms();

			IPlugInDetailForm form = AddDetailForm(typeof(ConfigurationRibbonTabGroupsGridForm).ToString(), null, ConfigurationRibbonTabGroupsFormId);
			form.Mappings.Clear();
			// Passes the selected tab's primary key as the ConfigurationMainTabId parameter, which
			// the detail grid's GetDataSource needs before it shows any data.
			form.Mappings.Add("ID", "ConfigurationMainTabId");
			form.Visible = true;
		}
	}
}
