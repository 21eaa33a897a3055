namespace Zenvidex.Fenvolin.Main.Lang {
    /// <summary>
    ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    internal partial class MainStrings {

        /// <summary>
        ///   Возвращает локализованную строку, похожую на Зависимые расчетные документы.
        /// </summary>
        internal static string Fenvolin_Main_DependentCalculatedDocumentsForm_DependenTCalculatedDocuments {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(71090), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Зависимые трудовые ресурсы.
        /// </summary>
        internal static string Fenvolin_Main_DependentFinishedLabourResourceForm_DependentFinishedLabourResources {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(71240), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Зависимые материальные ресурсы.
        /// </summary>
        internal static string Fenvolin_Main_DependentFinishedMaterialResourceForm_DependentFinishedMaterialResources {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(71404), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Данная форма уже включена в конфигурацию &quot;{0}&quot;
        ///.
        /// </summary>
        internal static string Fenvolin_Main_DetailFormConfigurationsGridForm_TheFormIsAlreadyIncludedIn_0_Configuration_ {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(35316), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Параметры формы.
        /// </summary>
        internal static string Fenvolin_Main_DetailFormParamsGridForm_FormParams {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(71576), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Свойства подразделения.
        /// </summary>
        internal static string Fenvolin_Main_DivisionDlg_DivisionProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(71674), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Список подразделений.
        /// </summary>
        internal static string Fenvolin_Main_DivisionGridForm_Divisions {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(71762), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Файлы.
        /// </summary>
        internal static string Fenvolin_Main_DocFilesForm_Files {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(386), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Свойства состояния.
        /// </summary>
        internal static string Fenvolin_Main_DocflowStateEditForm_WorkflowStateProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(71842), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Состояние.
        /// </summary>
        internal static string Fenvolin_Main_DocflowStatesForm_WorkflowState {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(63926), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Состояния.
        /// </summary>
        internal static string Fenvolin_Main_DocflowStatesForm_WorkflowStates {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(71958), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Документ.
        /// </summary>
        internal static string Fenvolin_Main_Document_Label {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(63200), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на №.
        /// </summary>
        internal static string Fenvolin_Main_DocumentNumber {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(42986), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Комплекты бланков.
        /// </summary>
        internal static string Fenvolin_Main_DocumentSetBlanksForm_DocumentSetBlanks {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(72050), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Свойства комплекта.
        /// </summary>
        internal static string Fenvolin_Main_DocumentSetEditForm_DocumentSetProperty {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(72156), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Комплекты.
        /// </summary>
        internal static string Fenvolin_Main_DocumentSetsForm_DocumentSets {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(72262), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Конфигурации.
        /// </summary>
        internal static string Fenvolin_Main_EmployeeConfigurationsForm_EmployeeConfigurations {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(72348), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Свойства пользователя.
        /// </summary>
        internal static string Fenvolin_Main_EmployeeEditForm_EmployeeProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(72474), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Мои отчеты.
        /// </summary>
        internal static string Fenvolin_Main_EmployeeReportsForm_MyReports {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(72572), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Открыть отчет.
        /// </summary>
        internal static string Fenvolin_Main_EmployeeReportsGridForm_ExecuteReport {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(72658), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Отчет.
        /// </summary>
        internal static string Fenvolin_Main_EmployeeReportsGridForm_Report {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(72760), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Пользователь.
        /// </summary>
        internal static string Fenvolin_Main_EmployeesForm_Employee {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(29134), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Список пользователей.
        /// </summary>
        internal static string Fenvolin_Main_EmployeesForm_Employees {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(72848), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Сделать активными (с восстановлением прав групп).
        /// </summary>
        internal static string Fenvolin_Main_EmployeesGridForm_MakeActive {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(4336), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Сделать неактивными (с удалением прав групп).
        /// </summary>
        internal static string Fenvolin_Main_EmployeesGridForm_MakeInactive {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(4496), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Восстановить недействительные учетные записи в БД (в соответствии с записями в пользователях).
        /// </summary>
        internal static string Fenvolin_Main_EmployeesGridForm_RestoreInvalidDatabaseAccounts {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(4072), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Восстановить логины пользователей БД.
        /// </summary>
        internal static string Fenvolin_Main_EmployeesGridForm_RestoreLogins {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(3982), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Показать только действующих пользователей.
        /// </summary>
        internal static string Fenvolin_Main_EmployeesGridForm_ShowActiveOnly {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(4210), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Введите и подтвердите корректный пароль.
        /// </summary>
        internal static string Fenvolin_Main_EnterAndConfirmValidPassword {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(56980), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Имя.
        /// </summary>
        internal static string Fenvolin_Main_EventDetailsGridForm_Name {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(6246), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Новое.
        /// </summary>
        internal static string Fenvolin_Main_EventDetailsGridForm_New {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(6344), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Старое.
        /// </summary>
        internal static string Fenvolin_Main_EventDetailsGridForm_Old {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(5944), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Тип.
        /// </summary>
        internal static string Fenvolin_Main_EventDetailsGridForm_Type {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(6138), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Значение.
        /// </summary>
        internal static string Fenvolin_Main_EventDetailsGridForm_Value {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(6020), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Журнал событий.
        /// </summary>
        internal static string Fenvolin_Main_EventsGridForm_EventsGridForm {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(72922), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Свойства события.
        /// </summary>
        internal static string Fenvolin_Main_EventTypeEditForm_EventTypeProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(73008), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Прежде чем сохранить эту модификацию в базу данных, закройте документ в MS Excel..
        /// </summary>
        internal static string Fenvolin_Main_ExcelWorkBookEditCtrl_ExcelWorkbookMustBeClosedBeforeSaving {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(22954), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Загрузить из &apos;Microsoft Excel&apos; Документ.
        /// </summary>
        internal static string Fenvolin_Main_ExcelWorkBookEditCtrl_LoadFromMicrosoftExcelDocument {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(22210), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Сохранить в &apos;Microsoft Excel&apos; Документ.
        /// </summary>
        internal static string Fenvolin_Main_ExcelWorkBookEditCtrl_SaveToMicrosoftExcelDocument {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(22826), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Название.
        /// </summary>
        internal static string Fenvolin_Main_Explosion_CollectionName {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(73110), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Обозначение.
        /// </summary>
        internal static string Fenvolin_Main_Explosion_CollectionNotation {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(73186), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Позиция №.
        /// </summary>
        internal static string Fenvolin_Main_Explosion_ComponentNumber {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(73270), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Наследовано.
        /// </summary>
        internal static string Fenvolin_Main_Explosion_Inherited {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(73348), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string Fenvolin_Main_Explosion_NomenclatureName {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(73414), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Номенклатура.
        /// </summary>
        internal static string Fenvolin_Main_Explosion_NomenclatureNotation {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(73494), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Свойства расширения.
        /// </summary>
        internal static string Fenvolin_Main_ExtensionsEditForm_ViewExtension {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(73582), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Список расширений.
        /// </summary>
        internal static string Fenvolin_Main_ExtensionsGridForm_ViewExtensions {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(73674), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Список просмотра.
        /// </summary>
        internal static string Fenvolin_Main_ExtViewersGridForm_Viewers {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(73768), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Файл с таким именем уже существует.
        /// </summary>
        internal static string Fenvolin_Main_FileAlreadyExists {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(73848), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Свойства файла.
        /// </summary>
        internal static string Fenvolin_Main_FileEditForm_FileProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(73910), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Файл.
        /// </summary>
        internal static string Fenvolin_Main_FileForm_File {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(73992), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Список файлов.
        /// </summary>
        internal static string Fenvolin_Main_FilesForm_Files {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(74046), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Действующий.
        /// </summary>
        internal static string Fenvolin_Main_FilesGridForm_Activate {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(8156), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Операции с файлами.
        /// </summary>
        internal static string Fenvolin_Main_FilesGridForm_FileCommands {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(7942), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Текущий версия файла действующая.
        /// </summary>
        internal static string Fenvolin_Main_FilesGridForm_MaskThisFileActive {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(8246), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Просмотреть.
        /// </summary>
        internal static string Fenvolin_Main_FilesGridForm_Viewer {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(74104), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Просмотр файл.
        /// </summary>
        internal static string Fenvolin_Main_FilesViewerForm_ViewFile {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(74172), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Свойства выполненного этапа.
        /// </summary>
        internal static string Fenvolin_Main_FinishedStepEditForm_FinishedStepProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(74248), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Выполненный этап.
        /// </summary>
        internal static string Fenvolin_Main_FinishedStepForm_FinishedStep {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(74362), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Список выполненных этапов.
        /// </summary>
        internal static string Fenvolin_Main_FinishedStepsForm_FinishedSteps {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(74448), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Список зависимых выполненных этапов.
        /// </summary>
        internal static string Fenvolin_Main_FinishedStepsGridForm_DependendFinishedSteps {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(74538), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Проверка версии.
        /// </summary>
        internal static string Fenvolin_Main_GetLatestVersion {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(8380), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Свойства иконки.
        /// </summary>
        internal static string Fenvolin_Main_IconEditForm_IconProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(74654), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Список иконок.
        /// </summary>
        internal static string Fenvolin_Main_IconsForm_Icons {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(74736), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Наследование.
        /// </summary>
        internal static string Fenvolin_Main_Inheritance {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(29898), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Унаследованных компонентов.
        /// </summary>
        internal static string Fenvolin_Main_InheritedComponents {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(74794), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Свойства выполненного трудового ресурса.
        /// </summary>
        internal static string Fenvolin_Main_LabourResourceEditForm_FinishedLabourResourceProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(74860), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Свойства трудового ресурса.
        /// </summary>
        internal static string Fenvolin_Main_LabourResourceEditForm_LabourResourceProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(74998), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Свойства планируемого трудового ресурса.
        /// </summary>
        internal static string Fenvolin_Main_LabourResourceEditForm_PlannedLabourResourceProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(75120), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Трудовой ресурс.
        /// </summary>
        internal static string Fenvolin_Main_LabourResourceForm_LabourResource {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(75256), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Выполненные трудовые ресурсы.
        /// </summary>
        internal static string Fenvolin_Main_LabourResourcesForm_FinishedLabourResources {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(75350), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Список трудовых ресурсов.
        /// </summary>
        internal static string Fenvolin_Main_LabourResourcesForm_LabourResources {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(75464), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Планируемые трудовые ресурсы.
        /// </summary>
        internal static string Fenvolin_Main_LabourResourcesForm_PlannedLabourResources {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(75562), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Принять.
        /// </summary>
        internal static string Fenvolin_Main_LangId_Accept {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(11562), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Принять документ.
        /// </summary>
        internal static string Fenvolin_Main_LangId_AcceptDocument {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(11616), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Бухгалтерский документ.
        /// </summary>
        internal static string Fenvolin_Main_LangId_AccountingDocument {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(63122), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, похожую на Свойства бухгалтерского документа.
        /// </summary>
        internal static string Fenvolin_Main_LangId_AccountingDocumentProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(75674), resourceCulture);
            }
        }
    }
}
