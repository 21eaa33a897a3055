/*
 * Defines the multi-tab editor for a single configuration, with ConfigurationsGridForm as its
 * master list. When its detail forms are set up, the base class adds its own first. Then the
 * shared catalog-usage, dependency, event, permission and message forms are attached, each only if
 * the common repository supplies it. Finally the employees, main-forms and ribbon-tabs forms are
 * always attached. Each detail form has its field mappings replaced by a single pair that links it
 * to the configuration.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [MainForm]
    [Caption("Fenvolin_Main_ConfigurationsGridForm_Configurations")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Configuration32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Configuration")]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [MasterForm(typeof(ConfigurationsGridForm))]
    [ObjectType(SystemObjectTypes.Configurations)]
    public class ConfigurationsForm: ObjectPlugInForm
    {
        /// <summary>
        /// Per-tab ids passed to AddDetailForm, one for each detail form added in InitDetailForms.
        /// </summary>
        private static readonly Guid UsedInCatalogsFormId = new Guid("{6977A75D-47A7-42DC-B08F-728267416EED}");

        private static readonly Guid ObjectDependenciesFormId = new Guid("{76E1D440-5B28-47AB-AB00-91D41C259276}");

        private static readonly Guid ObjectEventsFormId = new Guid("{E7CEE8E7-6260-4C3D-A2FC-402999B4BBE5}");

        private static readonly Guid ObjectMessagesFormId = new Guid("{2FAD85C2-FF75-48CB-B470-262615BC6145}");

        private static readonly Guid ObjectPermissionsFormId = new Guid("{4BB1A5C3-CF8F-44DD-82F4-B443ED28C089}");

        private static readonly Guid ConfigurationEmployeesFormId = new Guid("{F47673F9-89CB-4FD1-A921-2B414D72193F}");

        private static readonly Guid ConfigurationMainFormsFormId = new Guid("{E68C32D2-5A17-4EA8-80EF-F5964B9D7C23}");

        private static readonly Guid ConfigurationRibbonTabsFormId = new Guid("{EA8A65F6-831A-4FF0-8114-210C6E14161C}");

        public ConfigurationsForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitDetailForms()
        {
            // Because this call comes first, the base class's detail forms are added before any of
            // the forms below.
            base.InitDetailForms();
            // The shared forms are optional: each one is added only when the repository holds a
            // form type for it, so a missing type drops just that tab.
            if (CommonRepository.UsedInCatalogsForm != null)
            {
                IPlugInDetailForm plugInDetailForm = AddDetailForm(CommonRepository.UsedInCatalogsForm.ToString(), null, UsedInCatalogsFormId);
                // Clearing first discards whatever mappings AddDetailForm set up, which leaves
                // ConfigurationID paired with ID as the only link.
                plugInDetailForm.Mappings.Clear();
                plugInDetailForm.Mappings.Add("ConfigurationID", "ID");
            }
            if (CommonRepository.ObjectDependenciesForm != null)
            {
                IPlugInDetailForm dependenciesDetailForm = AddDetailForm(CommonRepository.ObjectDependenciesForm.ToString(), null, ObjectDependenciesFormId);
                dependenciesDetailForm.Mappings.Clear();
                dependenciesDetailForm.Mappings.Add("ConfigurationID", "ObjectID");
            }
            if (CommonRepository.ObjectEventsForm != null)
            {
                IPlugInDetailForm eventsDetailForm = AddDetailForm(CommonRepository.ObjectEventsForm.ToString(), null, ObjectEventsFormId);
                eventsDetailForm.Mappings.Clear();
                eventsDetailForm.Mappings.Add("ConfigurationID", "ObjectID");
            }
            if (CommonRepository.ObjectPermissionsForm != null)
            {
                IPlugInDetailForm permissionsDetailForm = AddDetailForm(CommonRepository.ObjectPermissionsForm.ToString(), null, ObjectPermissionsFormId);
                permissionsDetailForm.Mappings.Clear();
                permissionsDetailForm.Mappings.Add("ConfigurationID", "ObjectID");
            }
            if (CommonRepository.ObjectMessagesForm != null)
            {
                IPlugInDetailForm messagesDetailForm = AddDetailForm(CommonRepository.ObjectMessagesForm.ToString(), null, ObjectMessagesFormId);
                messagesDetailForm.Mappings.Clear();
                messagesDetailForm.Mappings.Add("ConfigurationID", "ObjectID");
            }
            // The configuration-specific forms are always added. Their mappings give the pair in
            // the reverse order to the shared forms above, with ID first and ConfigurationID
            // second.
            IPlugInDetailForm detailForm = AddDetailForm(typeof(EmployeeConfigurationsTreeForm).ToString(), null, ConfigurationEmployeesFormId);
            detailForm.Mappings.Clear();
            detailForm.Mappings.Add("ID", "ConfigurationID");
            // Starts a new group at the first configuration-specific tab, which sets these tabs
            // apart from the shared ones.
            detailForm.BeginGroup = true;

            IPlugInDetailForm mainFormsDetailForm = AddDetailForm(typeof(ConfigurationMainFormsForm).ToString(), null, ConfigurationMainFormsFormId);
            mainFormsDetailForm.Mappings.Clear();
            mainFormsDetailForm.Mappings.Add("ID", "ConfigurationID");

            IPlugInDetailForm ribbonTabsDetailForm = AddDetailForm(typeof(ConfigurationRibbonTabsForm).ToString(), null, ConfigurationRibbonTabsFormId);
            ribbonTabsDetailForm.Mappings.Clear();
            ribbonTabsDetailForm.Mappings.Add("ID", "ConfigurationID");
        }
    }
}
