namespace Zenvidex.Fenvolin.Main.Lang {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан генератором классов StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект с помощью VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class MainStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MainStrings() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenvidex.Fenvolin.Main.Lang.MainStrings", typeof(MainStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Регистрационные карты.
        /// </summary>
        internal static string Fenvolin_EventSessionsForm_Sessions {
            get {
                return ResourceManager.GetString("Fenvolin_EventSessionsForm_Sessions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Активность.
        /// </summary>
        internal static string Fenvolin_Forms_EmployeeEventsForm_Activity {
            get {
                return ResourceManager.GetString("Fenvolin_Forms_EmployeeEventsForm_Activity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Свойства события.
        /// </summary>
        internal static string Fenvolin_Forms_EventViewForm_EventProperties {
            get {
                return ResourceManager.GetString("Fenvolin_Forms_EventViewForm_EventProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Данные XML.
        /// </summary>
        internal static string Fenvolin_Forms_EventXmlData_EventXMLData {
            get {
                return ResourceManager.GetString("Fenvolin_Forms_EventXmlData_EventXMLData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Очистить выделение.
        /// </summary>
        internal static string Fenvolin_Forms_MainForm_ClearSelection {
            get {
                return ResourceManager.GetString("Fenvolin_Forms_MainForm_ClearSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на События.
        /// </summary>
        internal static string Fenvolin_Forms_ObjectEventsForm_Events {
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ObjectEventsForm_Events", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Системные.
        /// </summary>
        internal static string Fenvolin_Icons_System {
            get {
                return ResourceManager.GetString("Fenvolin_Icons_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Связанный расчетный документ.
        /// </summary>
        internal static string Fenvolin_Main_AccDocForLinkedCollectionEditForm_LinkedAccountingDocument {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AccDocForLinkedCollectionEditForm_LinkedAccountingDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Связанные расчетные документы.
        /// </summary>
        internal static string Fenvolin_Main_AccDocsForLinkedCollectionForm_LinkedAccountingDocuments {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AccDocsForLinkedCollectionForm_LinkedAccountingDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Поставщик не может быть упрпотребителем.
        /// </summary>
        internal static string Fenvolin_Main_AccountingDocumenteEditForm_SupplierNotBeEqualConsumer {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AccountingDocumenteEditForm_SupplierNotBeEqualConsumer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Расчетные документы.
        /// </summary>
        internal static string Fenvolin_Main_AccountingDocumentsForm_AccountingDocuments {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AccountingDocumentsForm_AccountingDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Спецификация.
        /// </summary>
        internal static string Fenvolin_Main_AccountingSpecificationDlg_AccountingSpecification {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AccountingSpecificationDlg_AccountingSpecification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Спецификация расчетного документа.
        /// </summary>
        internal static string Fenvolin_Main_AccountingSpecificationForm_AccountingDocumentSpecification {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AccountingSpecificationForm_AccountingDocumentSpecification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на У этого документа нет связанных рассчитанных документов.
        /// </summary>
        internal static string Fenvolin_Main_AccountingSpecificationGridForm_ThisDocumentDoesntHaveALinkedCalculatedDocument {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AccountingSpecificationGridForm_ThisDocumentDoesntHaveALinkedCalculatedDoc" +
                        "ument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Заполнить спецификацию расчетного документа с использованием спецификации рассчетного документа.
        /// </summary>
        internal static string Fenvolin_Main_AccSpecItemsBasedCalcSpecItemForm_FillAccountingSpecificationUsingCalulatedDocumentSpecification {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AccSpecItemsBasedCalcSpecItemForm_FillAccountingSpecificationUsingCalulat" +
                        "edDocumentSpecification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавить из комплектаций.
        /// </summary>
        internal static string Fenvolin_Main_AddFromComponentCollection {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AddFromComponentCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавление позиций в комплектации.
        /// </summary>
        internal static string Fenvolin_Main_AddingItemsToComponents {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AddingItemsToComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавление позиций в размещённые номенклатурные позиции.
        /// </summary>
        internal static string Fenvolin_Main_AddingItemsToOtherItems {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AddingItemsToOtherItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Выбор номенклатурных позиций из комплектовочной ведомости.
        /// </summary>
        internal static string Fenvolin_Main_AddNomenclatureComponentCollection {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AddNomenclatureComponentCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Архив.
        /// </summary>
        internal static string Fenvolin_Main_Archive {
            get {
                return ResourceManager.GetString("Fenvolin_Main_Archive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Отображать фактически наследуемые из класса файлы.
        /// </summary>
        internal static string Fenvolin_Main_Archive_ShowActualInheritedFiles {
            get {
                return ResourceManager.GetString("Fenvolin_Main_Archive_ShowActualInheritedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Хранить данные в виде внешних файлов.
        /// </summary>
        internal static string Fenvolin_Main_Archive_StoreFileAsExternal {
            get {
                return ResourceManager.GetString("Fenvolin_Main_Archive_StoreFileAsExternal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Хранить данные в БД.
        /// </summary>
        internal static string Fenvolin_Main_Archive_StoreFileInDatabase {
            get {
                return ResourceManager.GetString("Fenvolin_Main_Archive_StoreFileInDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Комплектующие.
        /// </summary>
        internal static string Fenvolin_Main_ArrangedComponentsGridForm_ComponentBand {
            get {
                return ResourceManager.GetString("Fenvolin_Main_ArrangedComponentsGridForm_ComponentBand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Файлы сборок.
        /// </summary>
        internal static string Fenvolin_Main_AssemblyFiles {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AssemblyFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавить файл сборки.
        /// </summary>
        internal static string Fenvolin_Main_AssemblyFilesDataForm_AddAssemblyFile {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AssemblyFilesDataForm_AddAssemblyFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Файлы сборок.
        /// </summary>
        internal static string Fenvolin_Main_AssemblyFilesDataForm_CustomAssemblies {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AssemblyFilesDataForm_CustomAssemblies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Сохранить файлы сборок в БД.
        /// </summary>
        internal static string Fenvolin_Main_AssemblyFilesDataForm_SaveAssembliesToDatabase {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AssemblyFilesDataForm_SaveAssembliesToDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавление файлов завершено.
        /// </summary>
        internal static string Fenvolin_Main_AssemblyFilesDataForm_SaveAssembliesToDatabaseDone {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AssemblyFilesDataForm_SaveAssembliesToDatabaseDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Этот файл уже есть в колекции.
        /// </summary>
        internal static string Fenvolin_Main_AssemblyFilesDataForm_ThisFileAlreadyExists {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AssemblyFilesDataForm_ThisFileAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Присоединенная форма.
        /// </summary>
        internal static string Fenvolin_Main_AttachedPlugInFormEditForm_AttachedForm {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AttachedPlugInFormEditForm_AttachedForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Присоединенные формы.
        /// </summary>
        internal static string Fenvolin_Main_AttachedPlugInFormsForm_AttachedForms {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AttachedPlugInFormsForm_AttachedForms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Присоединение формы.
        /// </summary>
        internal static string Fenvolin_Main_AttachedPlugInFormsGridForm_AttachForm {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AttachedPlugInFormsGridForm_AttachForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Присоединение запроса.
        /// </summary>
        internal static string Fenvolin_Main_AttachedPlugInFormsGridForm_AttachQuery {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AttachedPlugInFormsGridForm_AttachQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на &quot;Текущий пользователь не имеет никакой конфигурации.&quot;.
        /// </summary>
        internal static string Fenvolin_Main_AttachedPlugInFormsGridForm_CurrentUserDoesn_tHaveAnyConfigurations_ {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AttachedPlugInFormsGridForm_CurrentUserDoesn_tHaveAnyConfigurations_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Присоединенные запросы.
        /// </summary>
        internal static string Fenvolin_Main_AttachedQueriesGridForm_AttachedQueries {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AttachedQueriesGridForm_AttachedQueries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Присоединенный запрос.
        /// </summary>
        internal static string Fenvolin_Main_AttachedQueryEditForm_AttachedQuery {
            get {
                return ResourceManager.GetString("Fenvolin_Main_AttachedQueryEditForm_AttachedQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Объекты.
        /// </summary>
        internal static string Fenvolin_Main_Attachments {
            get {
                return ResourceManager.GetString("Fenvolin_Main_Attachments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Файл(ы).
        /// </summary>
        internal static string Fenvolin_Main_Attachments_AddFiles {
            get {
                return ResourceManager.GetString("Fenvolin_Main_Attachments_AddFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Объекты.
        /// </summary>
        internal static string Fenvolin_Main_Attachments_AddObjects {
            get {
                return ResourceManager.GetString("Fenvolin_Main_Attachments_AddObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Пожалуйста, выберите, какие файлы будете использовать в присоединении:.
        /// </summary>
        internal static string Fenvolin_Main_Attachments_HowToAttachObjects {
            get {
                return ResourceManager.GetString("Fenvolin_Main_Attachments_HowToAttachObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Штрихкод.
        /// </summary>
        internal static string Fenvolin_Main_BarCodeForm_BarCode {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BarCodeForm_BarCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Штрихкоды.
        /// </summary>
        internal static string Fenvolin_Main_BarCodesForm_BarCodes {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BarCodesForm_BarCodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Принят.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccDocGridForm_Accept {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccDocGridForm_Accept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Комментарий.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccDocGridForm_Comment {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccDocGridForm_Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Потребитель.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccDocGridForm_Consumer {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccDocGridForm_Consumer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Дата.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccDocGridForm_Date {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccDocGridForm_Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Документ.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccDocGridForm_Document {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccDocGridForm_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Наименование.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccDocGridForm_Name {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccDocGridForm_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Основание.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccDocGridForm_Notation {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccDocGridForm_Notation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Номер.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccDocGridForm_Number {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccDocGridForm_Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Сумма.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccDocGridForm_Sum {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccDocGridForm_Sum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Поставщик.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccDocGridForm_Supplier {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccDocGridForm_Supplier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Итоговая сумма.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccDocGridForm_Total {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccDocGridForm_Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Вид.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccDocGridForm_Type {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccDocGridForm_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Базовые расчетные документы.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccountingDocumentsGridForm_BaseAccountingDocuments {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccountingDocumentsGridForm_BaseAccountingDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Спецификация расчетного документа.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccountingSpecificationGridForm {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccountingSpecificationGridForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Партионный номер.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccountingSpecificationGridForm_BatchNumber {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccountingSpecificationGridForm_BatchNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Стоимость.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccountingSpecificationGridForm_Cost {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccountingSpecificationGridForm_Cost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Номенклатура/Объекты.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccountingSpecificationGridForm_Nomenclatures {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccountingSpecificationGridForm_Nomenclatures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Количество.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccountingSpecificationGridForm_Quantity {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccountingSpecificationGridForm_Quantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Регистрационная карта.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccountingSpecificationGridForm_RegistrationCard {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccountingSpecificationGridForm_RegistrationCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Серийный номер.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccountingSpecificationGridForm_SerialNumber {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccountingSpecificationGridForm_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Назначение.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccountingSpecificationGridForm_Specification {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccountingSpecificationGridForm_Specification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Сумма.
        /// </summary>
        internal static string Fenvolin_Main_BaseAccountingSpecificationGridForm_Sum {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseAccountingSpecificationGridForm_Sum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Контрагент.
        /// </summary>
        internal static string Fenvolin_Main_BaseCalcDocGridForm_Counteragent {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseCalcDocGridForm_Counteragent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Снять.
        /// </summary>
        internal static string Fenvolin_Main_BaseCalcDocGridForm_Withdraw {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseCalcDocGridForm_Withdraw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Базовые расчетные документы.
        /// </summary>
        internal static string Fenvolin_Main_BaseCalculatedDocumentsForm_BaseCalculatedDocuments {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseCalculatedDocumentsForm_BaseCalculatedDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Присоединенные файлы.
        /// </summary>
        internal static string Fenvolin_Main_BaseNomenclatureGridForm_LinkedFilesViewer {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BaseNomenclatureGridForm_LinkedFilesViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Базовые ресурсы трудопотребления.
        /// </summary>
        internal static string Fenvolin_Main_BasePlannedLabourResourceForm_BasePlannedLabourResources {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BasePlannedLabourResourceForm_BasePlannedLabourResources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Базовые ресурсы потребления материалов.
        /// </summary>
        internal static string Fenvolin_Main_BasePlannedMaterialResourceForm_BasePlannedMaterialResources {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BasePlannedMaterialResourceForm_BasePlannedMaterialResources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Базовые этапы.
        /// </summary>
        internal static string Fenvolin_Main_BasePlannedStepsGridForm_BasePlannedSteps {
            get {
                return ResourceManager.GetString("Fenvolin_Main_BasePlannedStepsGridForm_BasePlannedSteps", resourceCulture);
            }
        }
    }
}
