namespace Zenvidex.Fenvolin.DragDrop.Lang
{
    /// <summary>
    ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DragDropStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DragDropStrings() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenvidex.Fenvolin.DragDrop.Lang.DragDropStrings", typeof(DragDropStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурсов со строгой типизацией.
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
        ///   Ищет локализованную строку, похожую на Нельзя вставить элементы. Они не являются объектами.
        /// </summary>
        internal static string Fenvolin_DragDrop_CannotInsertItemsTheyAreNotObjects {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_CannotInsertItemsTheyAreNotObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Привязать элемент справочника к текущей папке?.
        /// </summary>
        internal static string Fenvolin_DragDrop_CatalogIntoCatalog_LinkCatalogItemToCurrentFolder {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_CatalogIntoCatalog_LinkCatalogItemToCurrentFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Общий алгоритм по перетаскиванию данных между объектами, которые могут быть расширены полями VGBase..
        /// </summary>
        internal static string Fenvolin_DragDrop_CommonDragMethod_CommonGeneralAlgorithmToCopyDataBetweenSimilarObjects {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_CommonDragMethod_CommonGeneralAlgorithmToCopyDataBetweenSimilarObjects" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Копирование данных между похожими объектами.
        /// </summary>
        internal static string Fenvolin_DragDrop_CommonDragMethod_CopyingDataBetweenSimilarObjects {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_CommonDragMethod_CopyingDataBetweenSimilarObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить коллекцию компонентов.
        /// </summary>
        internal static string Fenvolin_DragDrop_ComponentCollectionIntoLinkedCollections_PasteCollection {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_ComponentCollectionIntoLinkedCollections_PasteCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Копирование данных из буфера.
        /// </summary>
        internal static string Fenvolin_DragDrop_CopyingFromClipboard {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_CopyingFromClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы хотите вставить записи из буфера в текущую строку или на корневой уровень?.
        /// </summary>
        internal static string Fenvolin_DragDrop_DoYouWantToInsertRecordsFromClipboardIntoCurrentRowOrAtTheRootLevel {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_DoYouWantToInsertRecordsFromClipboardIntoCurrentRowOrAtTheRootLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Копирование файлов.
        /// </summary>
        internal static string Fenvolin_DragDrop_FilesDragMethod_CopyingFiles {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_FilesDragMethod_CopyingFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить плановые работы.
        /// </summary>
        internal static string Fenvolin_DragDrop_IntoBasePlannedSteps_PastePlannedSteps {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_IntoBasePlannedSteps_PastePlannedSteps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Хотите ли вы вставить параметры из спецификации?.
        /// </summary>
        internal static string Fenvolin_DragDrop_IntoComponents_DoYouWantToInsertNomenclatureParameters {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_IntoComponents_DoYouWantToInsertNomenclatureParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить компоненты с параметрами.
        /// </summary>
        internal static string Fenvolin_DragDrop_IntoComponentsFromComponentsWithProperties_PasteComponentsWithProperties {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_IntoComponentsFromComponentsWithProperties_PasteComponentsWithProperties" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить работы, выполненные за предыдущий период.
        /// </summary>
        internal static string Fenvolin_DragDrop_IntoDependentFinishedSteps_PasteFinishedSteps {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_IntoDependentFinishedSteps_PasteFinishedSteps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить объекты.
        /// </summary>
        internal static string Fenvolin_DragDrop_IntoLinkedFilesFromFiles_PasteFromFiles {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_IntoLinkedFilesFromFiles_PasteFromFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить объекты.
        /// </summary>
        internal static string Fenvolin_DragDrop_IntoLinkedFilesFromLinkedFiles_PasteFromLinkedFiles {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_IntoLinkedFilesFromLinkedFiles_PasteFromLinkedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить работы из строк спецификации.
        /// </summary>
        internal static string Fenvolin_DragDrop_IntoStepsFromComponents_PasteFromComponents {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_IntoStepsFromComponents_PasteFromComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить работы.
        /// </summary>
        internal static string Fenvolin_DragDrop_IntoStepsFromSteps_PasteSteps {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_IntoStepsFromSteps_PasteSteps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перетащить объекты справочника в папку?.
        /// </summary>
        internal static string Fenvolin_DragDrop_ItemsIntoFolder_CatalogItemsToFolder {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_ItemsIntoFolder_CatalogItemsToFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перетащить перетащенные объекты справочника в папку?.
        /// </summary>
        internal static string Fenvolin_DragDrop_ItemsIntoFolder_CatalogItemsToFolderDescription {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_ItemsIntoFolder_CatalogItemsToFolderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить детализирующие формы.
        /// </summary>
        internal static string Fenvolin_DragDrop_LangId_PasteDetailForms {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_LangId_PasteDetailForms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить пакетный номенклатурный номер.
        /// </summary>
        internal static string Fenvolin_DragDrop_LangId_PasteNomenclatureBatch {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_LangId_PasteNomenclatureBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить серийный номенклатурный номер.
        /// </summary>
        internal static string Fenvolin_DragDrop_LangId_PasteSerialNumber {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_LangId_PasteSerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вложить объекты.
        /// </summary>
        internal static string Fenvolin_DragDrop_Messaging_AttachObjectsToAMessage {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_Messaging_AttachObjectsToAMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перетащить объекты в сообщение?.
        /// </summary>
        internal static string Fenvolin_DragDrop_Messaging_AttachObjectsToAMessageDesccription {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_Messaging_AttachObjectsToAMessageDesccription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить спецификацию.
        /// </summary>
        internal static string Fenvolin_DragDrop_PriteriaIntoAccSpecification_PasteNomenclatureItemsWithQuantities {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PriteriaIntoAccSpecification_PasteNomenclatureItemsWithQuantities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Привязать номенклатуру?.
        /// </summary>
        internal static string Fenvolin_DragDrop_PriteriaIntoPriteriaCatalog_LinkNomenclature {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PriteriaIntoPriteriaCatalog_LinkNomenclature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Привязать номенклатуру к текущей папке?.
        /// </summary>
        internal static string Fenvolin_DragDrop_PriteriaIntoPriteriaCatalog_LinkNomenclatureToCurrentFolder {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PriteriaIntoPriteriaCatalog_LinkNomenclatureToCurrentFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить объекты.
        /// </summary>
        internal static string Fenvolin_DragDrop_ObjectsIntoLinkedObjects_PasteObjects {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_ObjectsIntoLinkedObjects_PasteObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменить родителя для объектов.
        /// </summary>
        internal static string Fenvolin_DragDrop_OneFormTreeDragMethod_ChangeParentOfTreeObjects {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_OneFormTreeDragMethod_ChangeParentOfTreeObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить фактические трудовые ресурсы из спецификации?.
        /// </summary>
        internal static string Fenvolin_DragDrop_PasteActualLabourResources {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PasteActualLabourResources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить фактические материальные ресурсы из спецификации?.
        /// </summary>
        internal static string Fenvolin_DragDrop_PasteActualMaterialResources {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PasteActualMaterialResources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить коллекции компонентов в текущую папку?.
        /// </summary>
        internal static string Fenvolin_DragDrop_PasteComponentCollectionsToTheCurrentFolder {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PasteComponentCollectionsToTheCurrentFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить коллекции компонентов.
        /// </summary>
        internal static string Fenvolin_DragDrop_PasteComponentsOverridingLinkTypes {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PasteComponentsOverridingLinkTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить сотрудников.
        /// </summary>
        internal static string Fenvolin_DragDrop_PasteEmployees {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PasteEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить номенклатуру.
        /// </summary>
        internal static string Fenvolin_DragDrop_PasteNomenclature {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PasteNomenclature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить номенклатуру с параметрами.
        /// </summary>
        internal static string Fenvolin_DragDrop_PasteNomenclatureItemsWithParameters {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PasteNomenclatureItemsWithParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить номенклатуру с количествами и мерами.
        /// </summary>
        internal static string Fenvolin_DragDrop_PasteNomenclatureItemsWithQuantitiesAndMeasures {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PasteNomenclatureItemsWithQuantitiesAndMeasures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить параметры.
        /// </summary>
        internal static string Fenvolin_DragDrop_PasteParameterItems {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PasteParameterItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить параметры?.
        /// </summary>
        internal static string Fenvolin_DragDrop_PasteParameters {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PasteParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить плановые трудовые ресурсы из спецификации?.
        /// </summary>
        internal static string Fenvolin_DragDrop_PastePlannedLabourResources {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PastePlannedLabourResources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить плановые материальные ресурсы из спецификации?.
        /// </summary>
        internal static string Fenvolin_DragDrop_PastePlannedMaterialResources {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_PastePlannedMaterialResources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вопрос.
        /// </summary>
        internal static string Fenvolin_DragDrop_Question {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить задачи.
        /// </summary>
        internal static string Fenvolin_DragDrop_TasksIntoObjectTasks_PasteTasks {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_TasksIntoObjectTasks_PasteTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Общий алгоритм по перетаскиванию иерархического списка данных между объектами, которые могут быть расширены полями VGBase..
        /// </summary>
        internal static string Fenvolin_DragDrop_TreeDragMethod_CommonGeneralAlgorithmToCopyDataBetweenSimilarObjectsWithKeepingHierarchyForInsertedObjects {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_TreeDragMethod_CommonGeneralAlgorithmToCopyDataBetweenSimilarObjectsWit" +
                        "hKeepingHierarchyForInsertedObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Копирование данных между похожими объектами с сохранением иерархии объекта.
        /// </summary>
        internal static string Fenvolin_DragDrop_TreeDragMethod_CopyingDataBetweenSimilarObjectsWithKeepingObjectHierarchy {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_TreeDragMethod_CopyingDataBetweenSimilarObjectsWithKeepingObjectHierarch" +
                        "y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавить представление в расширение.
        /// </summary>
        internal static string Fenvolin_DragDrop_ViewerToViewerExtension_AddViewerToViewExtension {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_ViewerToViewerExtension_AddViewerToViewExtension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить представления в расширение?.
        /// </summary>
        internal static string Fenvolin_DragDrop_ViewerToViewerExtension_ViewersIntoExtension {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_ViewerToViewerExtension_ViewersIntoExtension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Куда вставлять?.
        /// </summary>
        internal static string Fenvolin_DragDrop_WhereToInsert {
            get {
                return ResourceManager.GetString("Fenvolin_DragDrop_WhereToInsert", resourceCulture);
            }
        }
    }
}
