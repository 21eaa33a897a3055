/*
 * Shows ribbon tab groups as the master grid, with a detail grid of ribbon commands that is filled
 * from the selected group.
 */
namespace Zenvidex.Fenvolin.Main
{
    using System;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Forms;
    using Zenvidex.Fenvolin.Data;

    [MasterForm(typeof(ConfigurationRibbonTabGroupsGridForm))]
    [CaptionAttribute("Fenvolin_Main_MainTabGroupsForm_MainTabGroups")]
    public class ConfigurationRibbonTabGroupsForm : PlugInForm
    {
        public ConfigurationRibbonTabGroupsForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitDetailForms()
        {
            base.InitDetailForms();

            // The detail form is registered by its grid type name together with a fixed id, so it
            // gets the same id on every run.
            IPlugInDetailForm detailForm = this.AddDetailForm(typeof(ConfigurationRibbonCommandsGridForm).ToString(), null, ConfigurationRibbonCommandsFormId);

            // Existing mappings are cleared so that only the RibbonTabGroup-to-CustomObjectID link
            // applies.
            detailForm.Mappings.Clear();
            detailForm.Mappings.Add("RibbonTabGroup", "CustomObjectID");
            detailForm.Visible = true;
        }

        private static readonly Guid ConfigurationRibbonCommandsFormId = new Guid("{106427cb-b56b-4a31-8ac9-0c7c933f19ec}");
    }
}
