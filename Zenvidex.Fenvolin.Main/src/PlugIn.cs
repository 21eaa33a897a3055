/*
 * Registers, when the plug-in connects, which catalog form and which single-item form open for
 * each system object type, and the shared forms it holds in CommonRepository. Connect runs the
 * base connection step first and then AssignForms.
 * AssignObjectTypeForms writes both form types into the parameters that ObjectTypeParamList
 * returns for a given type.
 */
using System;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main.Properties;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Подключаемый модуль оболочки на базовых объектах.
    /// </summary>
    [LangResource("Zenvidex.Fenvolin.Main.Lang.MainStrings")]
    [Resources(typeof(Properties.Resources))]
	[ID("19F50A9A-2FFE-467e-8D8C-96734084412A")]
    public partial class PlugIn : PlugInBase
    {
        #region Методы

        /// <summary>
        /// Установка соединения с сервером.
        /// </summary>
        protected override void Connect()
        {
            // The base connection step runs first, so forms are assigned only after it completes;
            // if it throws, no forms are assigned.
            base.Connect();
            AssignForms();
        }

        /// <summary>
        /// Назначает формы каталога и отдельного объекта типам объектов.
        /// </summary>
        private static void AssignForms()
        {
            AssignObjectTypeForms(SystemObjectTypes.Components, typeof(ArrangedComponentsForm), typeof(SingleComponentForm));
            AssignObjectTypeForms(SystemObjectTypes.Nomenclature, typeof(NomenclatureForm), typeof(NomenclatureItemForm));
            AssignObjectTypeForms(SystemObjectTypes.NomenclatureBatches, typeof(ArrangedNomenclatureBatchesForm), typeof(NomenclatureBatchForm));
            AssignObjectTypeForms(SystemObjectTypes.SerialNumbers, typeof(ArrangedSerialNumbersForm), typeof(SerialNumberForm));
            AssignObjectTypeForms(SystemObjectTypes.RegistrationCards, typeof(ArrangedRegistrationCardsForm), typeof(RegistrationCardForm));
            AssignObjectTypeForms(SystemObjectTypes.CalculatedDocuments, typeof(CalculatedDocumentsForm), typeof(CalculatedDocumentForm));
            AssignObjectTypeForms(SystemObjectTypes.AccountingDocuments, typeof(AccountingDocumentsForm), typeof(AccountingDocumentForm));
            AssignObjectTypeForms(SystemObjectTypes.Employees, typeof(EmployeesForm), typeof(EmployeeForm));
            AssignObjectTypeForms(SystemObjectTypes.Divisions, typeof(DivisionsForm), typeof(DivisionForm));
            AssignObjectTypeForms(SystemObjectTypes.Roles, typeof(RolesForm), typeof(RoleForm));
            AssignObjectTypeForms(SystemObjectTypes.Statuses, typeof(StatusesForm), typeof(StatusForm));
            AssignObjectTypeForms(SystemObjectTypes.Parameters, typeof(ParametersForm), typeof(ParameterForm));
            AssignObjectTypeForms(SystemObjectTypes.Queries, typeof(QueriesForm), typeof(QueryForm));
            AssignObjectTypeForms(SystemObjectTypes.EventTypes, typeof(EventTypesForm), typeof(EventTypeForm));
            AssignObjectTypeForms(SystemObjectTypes.Tasks, typeof(TasksForm), typeof(TaskForm));
            AssignObjectTypeForms(SystemObjectTypes.Messages, typeof(MessagesForm), typeof(MessageForm));
            AssignObjectTypeForms(SystemObjectTypes.ObjectTypes, typeof(ObjectTypesForm), typeof(ObjectTypeForm));
            AssignObjectTypeForms(SystemObjectTypes.CustomObjects, typeof(CustomObjectsForm), typeof(CustomObjectForm));
            AssignObjectTypeForms(SystemObjectTypes.Measures, typeof(MeasuresForm), null);
            AssignObjectTypeForms(SystemObjectTypes.Macros, typeof(MacrosForm), null);
            AssignObjectTypeForms(SystemObjectTypes.Configurations, typeof(ConfigurationsForm), null);
            AssignObjectTypeForms(SystemObjectTypes.Extensions, typeof(ExtensionsForm), null);
            AssignObjectTypeForms(SystemObjectTypes.Viewers, typeof(ViewersForm), null);
            AssignObjectTypeForms(SystemObjectTypes.Icons, typeof(IconsForm), null);
            AssignObjectTypeForms(SystemObjectTypes.Files, null, typeof(FileForm));
            AssignObjectTypeForms(SystemObjectTypes.LinkTypes, null, typeof(LinkTypeForm));
            AssignObjectTypeForms(SystemObjectTypes.LinkedComponentCollections, null, typeof(LinkedComponentCollectionForm));
            AssignObjectTypeForms(SystemObjectTypes.Signatures, null, typeof(SignatureForm));
            AssignObjectTypeForms(SystemObjectTypes.Staff, null, typeof(WorkerForm));
            AssignObjectTypeForms(SystemObjectTypes.PlannedSteps, null, typeof(PlannedStepForm));
            AssignObjectTypeForms(SystemObjectTypes.FinishedSteps, null, typeof(FinishedStepForm));
            // The shared dialogs and detail forms that the shell and other forms open by type.
            CommonRepository.ObjectDependenciesForm = typeof(ObjectDependenciesForm);
            CommonRepository.ObjectEventsForm = typeof(ObjectEventsForm);
            CommonRepository.ObjectPermissionsForm = typeof(ObjectPermissionsForm);
            CommonRepository.ObjectMessagesForm = typeof(ObjectMessagesForm);
            CommonRepository.MacrosForm = typeof(MacrosForm);
            CommonRepository.OwnerHierarchyForm = typeof(OwnerHierarchyForm);
            CommonRepository.QueriesForm = typeof(QueriesForm);
            CommonRepository.QueryEditForm = typeof(QueryEditForm);
            CommonRepository.QueriesDialogForm = typeof(QueriesDialogForm);
            CommonRepository.MessageEditForm = typeof(MessageEditForm);
            CommonRepository.EmployeeReportsForm = typeof(EmployeeReportsForm);
            CommonRepository.UsedInCatalogsForm = typeof(UseInCategoriesForm);
            CommonRepository.AttachedFormsForm = typeof(AttachedPlugInFormsGridForm);
        }

        /// <summary>
        /// Устанавливает формы указанному типу объекта.
        /// </summary>
        private static void AssignObjectTypeForms(SystemObjectTypes objectTypeId, Type catalogForm, Type singleItemForm)
        {
            // Both form types are stored on the object returned for this type, so a later call for
            // the same type replaces the earlier pair.
            ObjectTypeParams objectTypeParams = ObjectTypeParamList.GetObjectTypeParams(objectTypeId);
            objectTypeParams.CatalogForm = catalogForm;
            objectTypeParams.SingleItemForm = singleItemForm;
        }

        #endregion
	}
}
