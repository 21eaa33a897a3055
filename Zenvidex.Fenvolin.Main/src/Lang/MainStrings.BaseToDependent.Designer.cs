namespace Zenvidex.Fenvolin.Main.Lang {
    using System;
    
    
    internal partial class MainStrings {
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Номенклатурная партия.
        /// </summary>
        internal static string Vogbit_Main_BaseRegistrationCardsGridForm_NomenclatureBatch {
            get {
                return ResourceManager.GetString("Vogbit_Main_BaseRegistrationCardsGridForm_NomenclatureBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Регистрационные карты.
        /// </summary>
        internal static string Vogbit_Main_BaseRegistrationCardsGridForm_RegistrationCard {
            get {
                return ResourceManager.GetString("Vogbit_Main_BaseRegistrationCardsGridForm_RegistrationCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Серия и дата производства.
        /// </summary>
        internal static string Vogbit_Main_BaseRegistrationCardsGridForm_SerialNumber {
            get {
                return ResourceManager.GetString("Vogbit_Main_BaseRegistrationCardsGridForm_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Склад.
        /// </summary>
        internal static string Vogbit_Main_BaseRegistrationCardsGridForm_Warehouse {
            get {
                return ResourceManager.GetString("Vogbit_Main_BaseRegistrationCardsGridForm_Warehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Свойства задачи.
        /// </summary>
        internal static string Vogbit_Main_BaseTasksForm_TaskItemProperties {
            get {
                return ResourceManager.GetString("Vogbit_Main_BaseTasksForm_TaskItemProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Связанный расчетный документ.
        /// </summary>
        internal static string Vogbit_Main_CalcDocForLinkedCollectionEditForm_LinkedCalculatedDocument {
            get {
                return ResourceManager.GetString("Vogbit_Main_CalcDocForLinkedCollectionEditForm_LinkedCalculatedDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Свойства связанного расчетного документа.
        /// </summary>
        internal static string Vogbit_Main_CalcDocsForLinkedCollectionGridForm_LinkedCalculatedDocumentProperties {
            get {
                return ResourceManager.GetString("Vogbit_Main_CalcDocsForLinkedCollectionGridForm_LinkedCalculatedDocumentProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Связанные расчетные документы.
        /// </summary>
        internal static string Vogbit_Main_CalcDocsForLinkedCollectionGridForm_LinkedCalculatedDocuments {
            get {
                return ResourceManager.GetString("Vogbit_Main_CalcDocsForLinkedCollectionGridForm_LinkedCalculatedDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Связанная позиция спецификации расчетного документа.
        /// </summary>
        internal static string Vogbit_Main_CalcSpecForLinkedCollectionEditForm_LinkedItemOfCalculatedDocumentDpecification {
            get {
                return ResourceManager.GetString("Vogbit_Main_CalcSpecForLinkedCollectionEditForm_LinkedItemOfCalculatedDocumentDpecifica" +
                        "tion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Связанные позиции спецификации расчетного документа.
        /// </summary>
        internal static string Vogbit_Main_CalcSpecForLinkedCollectionForm_LinkedCalculatedDocumentSpecificationItems {
            get {
                return ResourceManager.GetString("Vogbit_Main_CalcSpecForLinkedCollectionForm_LinkedCalculatedDocumentSpecificationItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Позиция спецификации расчетного документа.
        /// </summary>
        internal static string Vogbit_Main_CalcSpecItemBasedOnAccSpecItemForm_CalculatedSpecificationItem {
            get {
                return ResourceManager.GetString("Vogbit_Main_CalcSpecItemBasedOnAccSpecItemForm_CalculatedSpecificationItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Расчетный документ.
        /// </summary>
        internal static string Vogbit_Main_CalculatedDocument {
            get {
                return ResourceManager.GetString("Vogbit_Main_CalculatedDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Расчетный документ.
        /// </summary>
        internal static string Vogbit_Main_CalculatedDocumentDlg_CalculatedDocument {
            get {
                return ResourceManager.GetString("Vogbit_Main_CalculatedDocumentDlg_CalculatedDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Свойства расчетного документа.
        /// </summary>
        internal static string Vogbit_Main_CalculatedDocumentDlg_CalculatedDocumentProperties {
            get {
                return ResourceManager.GetString("Vogbit_Main_CalculatedDocumentDlg_CalculatedDocumentProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Расчетные документы.
        /// </summary>
        internal static string Vogbit_Main_CalculatedDocumentsForm_CalculatedDocuments {
            get {
                return ResourceManager.GetString("Vogbit_Main_CalculatedDocumentsForm_CalculatedDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Расчетная спецификация.
        /// </summary>
        internal static string Vogbit_Main_CalculatedSpecificationDlg_CalculatedSpecification {
            get {
                return ResourceManager.GetString("Vogbit_Main_CalculatedSpecificationDlg_CalculatedSpecification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Спецификация расчетного документа.
        /// </summary>
        internal static string Vogbit_Main_CalculatedSpecificationForm_CalculatedDocumentSpecification {
            get {
                return ResourceManager.GetString("Vogbit_Main_CalculatedSpecificationForm_CalculatedDocumentSpecification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Позиция спецификации расчетного документа.
        /// </summary>
        internal static string Vogbit_Main_CalculatedSpecificationForm_CalculatedDocumentSpecificationItem {
            get {
                return ResourceManager.GetString("Vogbit_Main_CalculatedSpecificationForm_CalculatedDocumentSpecificationItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Наименование номенклатуры уже существует в этой спецификации!.
        /// </summary>
        internal static string Vogbit_Main_CalculatedSpecificationGridForm_NomenclatureNotationNameAlreadyExistsInThisSpecification {
            get {
                return ResourceManager.GetString("Vogbit_Main_CalculatedSpecificationGridForm_NomenclatureNotationNameAlreadyExistsInThi" +
                        "sSpecification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Категории.
        /// </summary>
        internal static string Vogbit_Main_CategoriesGridForm_Categories {
            get {
                return ResourceManager.GetString("Vogbit_Main_CategoriesGridForm_Categories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Администрирование.
        /// </summary>
        internal static string Vogbit_Main_Category_Administration {
            get {
                return ResourceManager.GetString("Vogbit_Main_Category_Administration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Вернуть.
        /// </summary>
        internal static string Vogbit_Main_CheckIn {
            get {
                return ResourceManager.GetString("Vogbit_Main_CheckIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Забрать.
        /// </summary>
        internal static string Vogbit_Main_CheckOut {
            get {
                return ResourceManager.GetString("Vogbit_Main_CheckOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Выбор ActiveX компоненты.
        /// </summary>
        internal static string Vogbit_Main_ChooseActiveX_ChooseControl {
            get {
                return ResourceManager.GetString("Vogbit_Main_ChooseActiveX_ChooseControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Версия.
        /// </summary>
        internal static string Vogbit_Main_ChooseActiveX_Version {
            get {
                return ResourceManager.GetString("Vogbit_Main_ChooseActiveX_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Выбор объекта.
        /// </summary>
        internal static string Vogbit_Main_ChooseObject {
            get {
                return ResourceManager.GetString("Vogbit_Main_ChooseObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Выбор просмоторщика.
        /// </summary>
        internal static string Vogbit_Main_ChooseViewer_ChooseViewer {
            get {
                return ResourceManager.GetString("Vogbit_Main_ChooseViewer_ChooseViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Показать фактически унаследованные связанные коллекции.
        /// </summary>
        internal static string Vogbit_Main_Collections_ShowActualInheritedLinkedCollections {
            get {
                return ResourceManager.GetString("Vogbit_Main_Collections_ShowActualInheritedLinkedCollections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Составляющая коллекция.
        /// </summary>
        internal static string Vogbit_Main_ComponentCollection {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Свойства коллекции.
        /// </summary>
        internal static string Vogbit_Main_ComponentCollectionEditForm_CollectionProperties {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentCollectionEditForm_CollectionProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Связанная коллекция.
        /// </summary>
        internal static string Vogbit_Main_ComponentCollectionForm_LinkedCollection {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentCollectionForm_LinkedCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Коллекции.
        /// </summary>
        internal static string Vogbit_Main_ComponentCollectionsForm_Collections {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentCollectionsForm_Collections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Связанные коллекции.
        /// </summary>
        internal static string Vogbit_Main_ComponentCollectionsForm_LinkedCollections {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentCollectionsForm_LinkedCollections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на КР:составляющая.
        /// </summary>
        internal static string Vogbit_Main_ComponentCollectionsGridForm_ComponentCollectionBand {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentCollectionsGridForm_ComponentCollectionBand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Блок-ка.
        /// </summary>
        internal static string Vogbit_Main_ComponentCollectionsGridForm_LockBand {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentCollectionsGridForm_LockBand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Рег.код.
        /// </summary>
        internal static string Vogbit_Main_ComponentCollectionsGridForm_RegCode {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentCollectionsGridForm_RegCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Сост-е.
        /// </summary>
        internal static string Vogbit_Main_ComponentCollectionsGridForm_State {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentCollectionsGridForm_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Наследование составляющей.
        /// </summary>
        internal static string Vogbit_Main_ComponentInheritance {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentInheritance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Составляющие.
        /// </summary>
        internal static string Vogbit_Main_Components {
            get {
                return ResourceManager.GetString("Vogbit_Main_Components", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Отменить наследование.
        /// </summary>
        internal static string Vogbit_Main_Components_CancelInheritance {
            get {
                return ResourceManager.GetString("Vogbit_Main_Components_CancelInheritance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Вы действительно хотите отменить наследование выделенных строк?.
        /// </summary>
        internal static string Vogbit_Main_Components_CancelInheritanceOfSelectedRows {
            get {
                return ResourceManager.GetString("Vogbit_Main_Components_CancelInheritanceOfSelectedRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Составляющая.
        /// </summary>
        internal static string Vogbit_Main_Components_Component {
            get {
                return ResourceManager.GetString("Vogbit_Main_Components_Component", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Свойства составляющей.
        /// </summary>
        internal static string Vogbit_Main_Components_ComponentProperties {
            get {
                return ResourceManager.GetString("Vogbit_Main_Components_ComponentProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Номенклатура владелец.
        /// </summary>
        internal static string Vogbit_Main_Components_OwnerNomeclatureID {
            get {
                return ResourceManager.GetString("Vogbit_Main_Components_OwnerNomeclatureID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Перенумеровать составляющие.
        /// </summary>
        internal static string Vogbit_Main_Components_RenumerateComponents {
            get {
                return ResourceManager.GetString("Vogbit_Main_Components_RenumerateComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Перенумеровать составляющие, учитывая иерархию.
        /// </summary>
        internal static string Vogbit_Main_Components_RenumerateComponentsWithHierarchy {
            get {
                return ResourceManager.GetString("Vogbit_Main_Components_RenumerateComponentsWithHierarchy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Вы действительно хотите перенумеровать составляющие из раздела : 
        ///            &apos;{0}&apos;?.
        /// </summary>
        internal static string Vogbit_Main_Components_RenumerateItemsQuestion {
            get {
                return ResourceManager.GetString("Vogbit_Main_Components_RenumerateItemsQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Выполняется перенумерация составляющих.
        /// </summary>
        internal static string Vogbit_Main_Components_RenumeratingItemsProcess {
            get {
                return ResourceManager.GetString("Vogbit_Main_Components_RenumeratingItemsProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Данный класс не поддерживает сохранение запросов.
        /// </summary>
        internal static string Vogbit_Main_Components_ThisClassDoesNotSuppotQuerySaving {
            get {
                return ResourceManager.GetString("Vogbit_Main_Components_ThisClassDoesNotSuppotQuerySaving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавить потомка из существующей коллекции.
        /// </summary>
        internal static string Vogbit_Main_ComponentsTreeForm_AddChildFromComponentCollection {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentsTreeForm_AddChildFromComponentCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Создать нового потомка.
        /// </summary>
        internal static string Vogbit_Main_ComponentsTreeForm_CreateNewChild {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentsTreeForm_CreateNewChild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Показать фактически унаследованные значения.
        /// </summary>
        internal static string Vogbit_Main_ComponentsTreeForm_ShowActualinheritedValues {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentsTreeForm_ShowActualinheritedValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Показать/скрыть информацию об исходной составляющей.
        /// </summary>
        internal static string Vogbit_Main_ComponentsTreeForm_ShowHideSourceComponentInfo {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentsTreeForm_ShowHideSourceComponentInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Составляющая источник.
        /// </summary>
        internal static string Vogbit_Main_ComponentsTreeForm_SourceComponent {
            get {
                return ResourceManager.GetString("Vogbit_Main_ComponentsTreeForm_SourceComponent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Конфигурация.
        /// </summary>
        internal static string Vogbit_Main_ConfigurationEditForm_Configuration {
            get {
                return ResourceManager.GetString("Vogbit_Main_ConfigurationEditForm_Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Конфигурация(сотрудники).
        /// </summary>
        internal static string Vogbit_Main_ConfigurationEmployeesForm_ConfigurationEmployees {
            get {
                return ResourceManager.GetString("Vogbit_Main_ConfigurationEmployeesForm_ConfigurationEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Главные формы конфигурации.
        /// </summary>
        internal static string Vogbit_Main_ConfigurationMainFormsGridForm_MainFormsOfTheConfiguration {
            get {
                return ResourceManager.GetString("Vogbit_Main_ConfigurationMainFormsGridForm_MainFormsOfTheConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Закладка : &apos;{0}&apos; -&gt; &apos;{1}&apos; уже существует в этой конфигурации!.
        /// </summary>
        internal static string Vogbit_Main_ConfigurationMainTabGroupsGridForm_TabGroupAlreadyExistsInThisConfigurationTabMainForm {
            get {
                return ResourceManager.GetString("Vogbit_Main_ConfigurationMainTabGroupsGridForm_TabGroupAlreadyExistsInThisConfiguratio" +
                        "nTabMainForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Закладка : &apos;{0}-{1}&apos; уже существует в этой конфигурации!.
        /// </summary>
        internal static string Vogbit_Main_ConfigurationMainTabsGridForm_Tab_0_AlreadyExistsInThisConfiguration_ {
            get {
                return ResourceManager.GetString("Vogbit_Main_ConfigurationMainTabsGridForm_Tab_0_AlreadyExistsInThisConfiguration_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Конфигурации.
        /// </summary>
        internal static string Vogbit_Main_ConfigurationsGridForm_Configurations {
            get {
                return ResourceManager.GetString("Vogbit_Main_ConfigurationsGridForm_Configurations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Потребляемый ресурс.
        /// </summary>
        internal static string Vogbit_Main_ConsumedResourceEditForm_ConsumedResource {
            get {
                return ResourceManager.GetString("Vogbit_Main_ConsumedResourceEditForm_ConsumedResource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Потребляемые ресурсы.
        /// </summary>
        internal static string Vogbit_Main_ConsumedResourcesForm_ConsumedResourcesCaption {
            get {
                return ResourceManager.GetString("Vogbit_Main_ConsumedResourcesForm_ConsumedResourcesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Связанная позиция спецификации бухгалтерского документа.
        /// </summary>
        internal static string Vogbit_Main_ConsumerAccDocsSpecForLinkedComponentCollection_LinkedItemOfAccountingDocumentSpecification {
            get {
                return ResourceManager.GetString("Vogbit_Main_ConsumerAccDocsSpecForLinkedComponentCollection_LinkedItemOfAccountingDocu" +
                        "mentSpecification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Связанные позиции спецификации бухгалтерского документа.
        /// </summary>
        internal static string Vogbit_Main_ConsumerAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocumentSpecifications {
            get {
                return ResourceManager.GetString("Vogbit_Main_ConsumerAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDoc" +
                        "umentSpecifications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Потребитель бухгалтерской позиции.
        /// </summary>
        internal static string Vogbit_Main_ConsumerAccountingSpecificationEditForm_ConsumerAccountingDocumentSpecificationItemProperties {
            get {
                return ResourceManager.GetString("Vogbit_Main_ConsumerAccountingSpecificationEditForm_ConsumerAccountingDocumentSpecific" +
                        "ationItemProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Свойство Type не установлено!.
        /// </summary>
        internal static string Vogbit_Main_CounteragentLookupEditCtrl_TypePropertyNotSet {
            get {
                return ResourceManager.GetString("Vogbit_Main_CounteragentLookupEditCtrl_TypePropertyNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Архитектор.
        /// </summary>
        internal static string Vogbit_Main_CreatorBand {
            get {
                return ResourceManager.GetString("Vogbit_Main_CreatorBand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Свойства элемента.
        /// </summary>
        internal static string Vogbit_Main_CustomObjectEditForm_ItemProperty {
            get {
                return ResourceManager.GetString("Vogbit_Main_CustomObjectEditForm_ItemProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Типы произвольных объектов.
        /// </summary>
        internal static string Vogbit_Main_CustomObjectTypesForm_CustomObjectTypes {
            get {
                return ResourceManager.GetString("Vogbit_Main_CustomObjectTypesForm_CustomObjectTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Управление базой данных.
        /// </summary>
        internal static string Vogbit_Main_Database_DatabaseManagement {
            get {
                return ResourceManager.GetString("Vogbit_Main_Database_DatabaseManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Зависимый  законченный ресурс &apos;труд&apos; в этом планируемом ресурсе &apos;труд&apos; уже существует!.
        /// </summary>
        internal static string Vogbit_Main_DependendFinishedLabourResourcesGridForm_FinishedLabourResourceInThisPlannedLabourResources {
            get {
                return ResourceManager.GetString("Vogbit_Main_DependendFinishedLabourResourcesGridForm_FinishedLabourResourceInThisPlanne" +
                        "dLabourResources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Зависимый  законченный ресурс &apos;материал&apos; в этом планируемом ресурсе &apos;материал&apos; уже существует!.
        /// </summary>
        internal static string Vogbit_Main_DependendFinishedMaterialResourcesGridForm_FinishedMaterialResourceInThisPlannedMaterialResources {
            get {
                return ResourceManager.GetString("Vogbit_Main_DependendFinishedMaterialResourcesGridForm_FinishedMaterialResourceInThisPl" +
                        "annedMaterialResources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Зависимый законченный этап &apos;{0}&apos; в этом планируемом этапе &apos;{1}&apos; уже существует!.
        /// </summary>
        internal static string Vogbit_Main_DependendFinishedStepsGridForm_FinishedStepAlreadyExistsInThisPlannedStep {
            get {
                return ResourceManager.GetString("Vogbit_Main_DependendFinishedStepsGridForm_FinishedStepAlreadyExistsInThisPlannedStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Зависимые бухгалтерские документы.
        /// </summary>
        internal static string Vogbit_Main_DependentAccountingDocuments_DependentAccountingDocuments {
            get {
                return ResourceManager.GetString("Vogbit_Main_DependentAccountingDocuments_DependentAccountingDocuments", resourceCulture);
            }
        }
    }
}
