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
        private static readonly Guid UsedInCatalogsFormId;

        private static readonly Guid ObjectDependenciesFormId;

        private static readonly Guid ObjectEventsFormId;

        private static readonly Guid ObjectMessagesFormId;

        private static readonly Guid ObjectPermissionsFormId;

        private static readonly Guid ConfigurationEmployeesFormId;

        private static readonly Guid ConfigurationMainFormsFormId;

        private static readonly Guid ConfigurationRibbonTabsFormId;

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
                dependenciesDetailForm.Mappings.Add("ConfigurationID", "ID");
            }
            if (CommonRepository.ObjectEventsForm != null)
            {
                IPlugInDetailForm eventsDetailForm = AddDetailForm(CommonRepository.ObjectEventsForm.ToString(), null, ObjectEventsFormId);
                eventsDetailForm.Mappings.Clear();
                eventsDetailForm.Mappings.Add("ConfigurationID", "ID");
            }
            if (CommonRepository.ObjectPermissionsForm != null)
            {
                IPlugInDetailForm permissionsDetailForm = AddDetailForm(CommonRepository.ObjectPermissionsForm.ToString(), null, ObjectPermissionsFormId);
                permissionsDetailForm.Mappings.Clear();
                permissionsDetailForm.Mappings.Add("ConfigurationID", "ID");
            }
            if (CommonRepository.ObjectMessagesForm != null)
            {
                IPlugInDetailForm messagesDetailForm = AddDetailForm(CommonRepository.ObjectMessagesForm.ToString(), null, ObjectMessagesFormId);
                messagesDetailForm.Mappings.Clear();
                messagesDetailForm.Mappings.Add("ConfigurationID", "ID");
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
