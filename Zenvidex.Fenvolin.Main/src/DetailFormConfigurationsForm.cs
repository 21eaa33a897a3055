/*
 * Dialog shell that shows a form's configurations through DetailFormConfigurationsGridForm, with
 * the current employee's configurations as a detail tab.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [MasterForm(typeof(DetailFormConfigurationsGridForm))]
    [Caption("Fenvolin_Main_ConfigurationsGridForm_Configurations")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Configuration32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Configuration")]
    public class DetailFormConfigurationsForm : PlugInForm
    {
        protected override bool CanOk
        {
            get
            {
                // OK is enabled only while the master grid holds at least one row, so an empty
                // list keeps it disabled.
                return ((IPlugInDataForm)base.MasterForm).DataSource?.Count > 0;
            }
        }

        public DetailFormConfigurationsForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitDetailForms()
        {
            base.InitDetailForms();
            IPlugInDetailForm plugInDetailForm = AddDetailForm(typeof(EmployeeConfigurationsTreeForm).ToString());
            // Replaces the default mappings, so the tab's only link pairs ID with ConfigurationID.
            plugInDetailForm.Mappings.Clear();
            plugInDetailForm.Mappings.Add("ID", "ConfigurationID");
        }
    }
}
