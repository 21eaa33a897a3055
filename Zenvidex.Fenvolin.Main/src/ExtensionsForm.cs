/*
 * The main plug-in form for viewable file extensions, with ExtensionsGridForm as its master.
 * InitDetailForms attaches the detail views: the shared usage, dependency, event, permission and
 * message forms come first, and each is added only if CommonRepository supplies it. Each of those
 * forms gets a single mapping from the extension's ID to ObjectID. After them the extensions grid
 * and the edit form are added, and each one opens a new group.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Main;

namespace Zenvidex.Fenvolin.Main
{
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ViewableFileExtension32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ViewableFileExtension")]
    [MasterForm(typeof(ExtensionsGridForm))]
    [ObjectType(SystemObjectTypes.Extensions)]
    [Caption("Fenvolin_Main_ExtensionsGridForm_ViewExtensions")]	
    [MainForm]
    public class ExtensionsForm : ObjectPlugInForm
    {
        public ExtensionsForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitDetailForms()
        {
            // Base detail forms are set up before any of the forms below are added.
            base.InitDetailForms();

            // A shared form that CommonRepository doesn't supply is skipped, so it adds no empty
            // tab.
            if (CommonRepository.UsedInCatalogsForm != null)
            {
                IPlugInDetailForm formUsedInCatalogs = AddDetailForm(CommonRepository.UsedInCatalogsForm.ToString());
                // Clearing first leaves ID to ObjectID as the only mapping, so no default mapping
                // survives.
                formUsedInCatalogs.Mappings.Clear();
                formUsedInCatalogs.Mappings.Add("ID", "ObjectID");
            }

            if (CommonRepository.ObjectDependenciesForm != null)
            {
                IPlugInDetailForm formObjectDependencies = AddDetailForm(CommonRepository.ObjectDependenciesForm.ToString());
                formObjectDependencies.Mappings.Clear();
                formObjectDependencies.Mappings.Add("ID", "ObjectID");
            }

            if (CommonRepository.ObjectEventsForm != null)
            {
                IPlugInDetailForm formObjectEvents = AddDetailForm(CommonRepository.ObjectEventsForm.ToString());
                formObjectEvents.Mappings.Clear();
                formObjectEvents.Mappings.Add("ID", "ObjectID");
            }

            if (CommonRepository.ObjectPermissionsForm != null)
            {
                IPlugInDetailForm formObjectPermissions = AddDetailForm(CommonRepository.ObjectPermissionsForm.ToString());
                formObjectPermissions.Mappings.Clear();
                formObjectPermissions.Mappings.Add("ID", "ObjectID");
            }

            if (CommonRepository.ObjectMessagesForm != null)
            {
                IPlugInDetailForm formObjectMessages = AddDetailForm(CommonRepository.ObjectMessagesForm.ToString());
                formObjectMessages.Mappings.Clear();
                formObjectMessages.Mappings.Add("ID", "ObjectID");
            }

            // The grid is also added as a detail form, with ObjGuid mapped to ExtensionGuid
            // instead of ObjectID.
            IPlugInDetailForm grid = AddDetailForm(typeof(ExtensionsGridForm).ToString());
            grid.Mappings.Clear();
            grid.Mappings.Add("ObjGuid", "ExtensionGuid");
            // BeginGroup separates the extension views from the shared detail forms above them.
            grid.BeginGroup = true;
            // The edit form keeps its default mappings, since they aren't cleared, and it starts a
            // group of its own.
            IPlugInDetailForm edit = AddDetailForm(typeof(ExtensionsEditForm).ToString());
            edit.BeginGroup = true;
        }
    }
}
