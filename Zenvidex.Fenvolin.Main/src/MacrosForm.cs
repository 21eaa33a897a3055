/*
 * Defines the macro catalog window. The window shows MacrosGridForm as its master list, with a set
 * of detail views under it for the selected macro. InitDetailForms registers the detail views
 * once, in display order. Shared optional views come from CommonRepository and are added only when
 * they exist, and the property view is always added last.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [ObjectType(SystemObjectTypes.Macros)]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Macros32")]
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [MasterForm(typeof(MacrosGridForm))]
    [Caption("Fenvolin_Main_MacrosForm_MacrosCatalog")]
    [MainForm()]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Macros")]
    public class MacrosForm : ObjectPlugInForm
    {
        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        /// <param name="app">Приложение, которому принадлежит данный объект.</param>
        public MacrosForm(IExtensibleApplication app) : base(app)
        {
        }

        /// <summary>
        /// Инициализация предметных форм.
        /// </summary>
        protected override void InitDetailForms()
        {
            // The base detail forms come first, and every view added below follows them.
            base.InitDetailForms();

            // Вносим в список подчиненных справочники, на которые есть ссылки в объектах, отображаемых в предметной форме.
            if (CommonRepository.UsedInCatalogsForm != null)
            {
                // Each optional detail view is added only when CommonRepository provides it, so a
                // missing one is simply skipped.
                IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.UsedInCatalogsForm.ToString());
                // The default mappings are dropped so the view receives exactly one value: the
                // macro's ID as ObjectID. The same three steps repeat for each view below.
                detailForm.Mappings.Clear();
                detailForm.Mappings.Add(FormMappingFields.ObjectType, FormMappingValues.CatalogCaption);
            }

            // Вносим в список подчиненных справочников объекты, зависимые от текущего и детализацию состава объекта.
            if (CommonRepository.ObjectDependenciesForm != null)
            {
                IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.ObjectDependenciesForm.ToString());
                detailForm.Mappings.Clear();
                detailForm.Mappings.Add(FormMappingFields.ObjectType, ParamConsts.ObjectID);
            }

            // Вносим в список подчиненных справочников события, связанные с данным объектом.
            if (CommonRepository.ObjectEventsForm != null)
            {
                IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.ObjectEventsForm.ToString());
                detailForm.Mappings.Clear();
                detailForm.Mappings.Add(FormMappingFields.ObjectType, ParamConsts.ObjectID);
            }

            // The permissions and messages views follow the same rule: they are added only if
            // registered, with the single ObjectType mapping.
            if (CommonRepository.ObjectPermissionsForm != null)
            {
                IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.ObjectPermissionsForm.ToString());
                detailForm.Mappings.Clear();
                detailForm.Mappings.Add(FormMappingFields.ObjectType, ParamConsts.ObjectID);
            }

            if (CommonRepository.ObjectMessagesForm != null)
            {
                IPlugInDetailForm detailForm = AddDetailForm(CommonRepository.ObjectMessagesForm.ToString());
                detailForm.Mappings.Clear();
                detailForm.Mappings.Add(FormMappingFields.ObjectType, ParamConsts.ObjectID);
            }

            // Подчиненная форма свойств - последняя.
            IPlugInDetailForm detailFormProps = AddDetailForm(typeof(ObjectPropertiesForm).ToString());
            // Because this call comes last, the property view ends the list, and BeginGroup sets
            // it apart from the views above it.
            detailFormProps.BeginGroup = true;
        }
    }
}
