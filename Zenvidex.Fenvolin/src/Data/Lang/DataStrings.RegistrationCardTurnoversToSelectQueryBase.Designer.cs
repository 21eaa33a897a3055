namespace Zenvidex.Fenvolin.Data.Lang {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    internal partial class DataStrings {
        
        /// <summary>
        ///   Поиск локализованной строки.
        /// </summary>
        internal static string Fenvolin_RegistrationCardTurnovers_RegistrationCardIdentifier {
            get {
                return ResourceManager.GetString("Fenvolin_RegistrationCardTurnovers_RegistrationCardIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Уникальный идентификатор карточки регистрации.
        /// </summary>
        internal static string Fenvolin_RegistrationCardTurnovers_RegistrationCardIdentifierDescription {
            get {
                return ResourceManager.GetString("Fenvolin_RegistrationCardTurnovers_RegistrationCardIdentifierDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Название.
        /// </summary>
        internal static string Fenvolin_ReportFolder_FolderName {
            get {
                return ResourceManager.GetString("Fenvolin_ReportFolder_FolderName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Идентификатор.
        /// </summary>
        internal static string Fenvolin_ReportFolders_FolderIdentifier {
            get {
                return ResourceManager.GetString("Fenvolin_ReportFolders_FolderIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Глобально уникальный идентификатор.
        /// </summary>
        internal static string Fenvolin_ReportFolders_FolderIdentifierDescription {
            get {
                return ResourceManager.GetString("Fenvolin_ReportFolders_FolderIdentifierDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Уровень.
        /// </summary>
        internal static string Fenvolin_ReportFolders_FolderLevel {
            get {
                return ResourceManager.GetString("Fenvolin_ReportFolders_FolderLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Уровень папки.
        /// </summary>
        internal static string Fenvolin_ReportFolders_FolderLevelDescription {
            get {
                return ResourceManager.GetString("Fenvolin_ReportFolders_FolderLevelDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Название папки.
        /// </summary>
        internal static string Fenvolin_ReportFolders_FolderNameDescription {
            get {
                return ResourceManager.GetString("Fenvolin_ReportFolders_FolderNameDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Идентификатор родителя.
        /// </summary>
        internal static string Fenvolin_ReportFolders_FolderParentIdentifier {
            get {
                return ResourceManager.GetString("Fenvolin_ReportFolders_FolderParentIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Идентификатор папки родителя.
        /// </summary>
        internal static string Fenvolin_ReportFolders_FolderParentIdentifierDescription {
            get {
                return ResourceManager.GetString("Fenvolin_ReportFolders_FolderParentIdentifierDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Тип папки.
        /// </summary>
        internal static string Fenvolin_ReportFolders_FoldersType {
            get {
                return ResourceManager.GetString("Fenvolin_ReportFolders_FoldersType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Тип папки.
        /// </summary>
        internal static string Fenvolin_ReportFolderss_FolderTypeDescription {
            get {
                return ResourceManager.GetString("Fenvolin_ReportFolderss_FolderTypeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Несовместимый формат шаблона отчета &apos;{0}&apos;. Отчет не может быть сохранен, пожалуйста, обратитесь к администратору.
        /// </summary>
        internal static string Fenvolin_Reporting_InvalidReporterTemplateFormat {
            get {
                return ResourceManager.GetString("Fenvolin_Reporting_InvalidReporterTemplateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Новый формат отчетов.
        /// </summary>
        internal static string Fenvolin_Reporting_NewFormatCaption {
            get {
                return ResourceManager.GetString("Fenvolin_Reporting_NewFormatCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Комментарий.
        /// </summary>
        internal static string Fenvolin_Reports_ReportComment {
            get {
                return ResourceManager.GetString("Fenvolin_Reports_ReportComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Комментарий к составленному отчету.
        /// </summary>
        internal static string Fenvolin_Reports_ReportCommentDescription {
            get {
                return ResourceManager.GetString("Fenvolin_Reports_ReportCommentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Идентификатор.
        /// </summary>
        internal static string Fenvolin_Reports_ReportIdentifier {
            get {
                return ResourceManager.GetString("Fenvolin_Reports_ReportIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Глобально уникальный идентификатор.
        /// </summary>
        internal static string Fenvolin_Reports_ReportIdentifierDescription {
            get {
                return ResourceManager.GetString("Fenvolin_Reports_ReportIdentifierDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Название.
        /// </summary>
        internal static string Fenvolin_Reports_ReportName {
            get {
                return ResourceManager.GetString("Fenvolin_Reports_ReportName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Название составленного отчета.
        /// </summary>
        internal static string Fenvolin_Reports_ReportNameDescription {
            get {
                return ResourceManager.GetString("Fenvolin_Reports_ReportNameDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Тип.
        /// </summary>
        internal static string Fenvolin_Reports_ReportType {
            get {
                return ResourceManager.GetString("Fenvolin_Reports_ReportType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Тип составленного отчета.
        /// </summary>
        internal static string Fenvolin_Reports_ReportTypeDescription {
            get {
                return ResourceManager.GetString("Fenvolin_Reports_ReportTypeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Бланки.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_BlankCategory {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_BlankCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на 3A4CE5BF-D810-41BC-BC90-4076D784AA8F.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_CategoryIdentifierForBlanks {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_CategoryIdentifierForBlanks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Идентификатор бланка.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_CategoryIdentifierForBlanksDescription {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_CategoryIdentifierForBlanksDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на 57325447-5A5B-4545-9887-272C4810C529.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_CategoryIdentifierForDocumentSet {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_CategoryIdentifierForDocumentSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Идентификатор входящего в комплект бланка.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_CategoryIdentifierForDocumentSetDescription {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_CategoryIdentifierForDocumentSetDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Бланки.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_CategoryNameForBlanks {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_CategoryNameForBlanks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Название бланка.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_CategoryNameForBlanksDescription {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_CategoryNameForBlanksDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Комплекты бланков.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_CategoryNameForDocumentSet {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_CategoryNameForDocumentSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Название входящиего в комплект бланка.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_CategoryNameForDocumentSetDescription {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_CategoryNameForDocumentSetDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Комментарий к бланку.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_CommentDescription {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_CommentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Данные.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_Data {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Файл бланка.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_DataDescription {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_DataDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Категория бланка.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_DocumentSetCategory {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_DocumentSetCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Excel шаблон не задан.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_ExcelTemplateNotSet {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_ExcelTemplateNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Идентификатор.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_FormIdentifier {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_FormIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Обозначение.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_FormNotation {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_FormNotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Название бланка.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_NameDescription {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_NameDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Бланки параметров.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_ParameterFormType {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_ParameterFormType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Шаблон отчета.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_ReportTemplate {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_ReportTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Шаблоны отчетов.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_ReportTemplates {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_ReportTemplates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Уникальный идентификатор модели.
        /// </summary>
        internal static string Fenvolin_ReportTemplates_UIDDescription {
            get {
                return ResourceManager.GetString("Fenvolin_ReportTemplates_UIDDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Подразделение.
        /// </summary>
        internal static string Fenvolin_ResidenceTypeFieldProperty_Division {
            get {
                return ResourceManager.GetString("Fenvolin_ResidenceTypeFieldProperty_Division", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Сотрудник.
        /// </summary>
        internal static string Fenvolin_ResidenceTypeFieldProperty_Employee {
            get {
                return ResourceManager.GetString("Fenvolin_ResidenceTypeFieldProperty_Employee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Уже существует компонент с именем &apos;{0}&apos;.
        /// </summary>
        internal static string Fenvolin_ResourceHolder_IdentificatorAlreadyExists {
            get {
                return ResourceManager.GetString("Fenvolin_ResourceHolder_IdentificatorAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Использовать в условиях отбора при выборке автоматического режима совместной работы с данными системы.
        /// </summary>
        internal static string Fenvolin_RibbonCommands_UseInSystemConfiguration {
            get {
                return ResourceManager.GetString("Fenvolin_RibbonCommands_UseInSystemConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Наименование.
        /// </summary>
        internal static string Fenvolin_RibbonPages_PageName {
            get {
                return ResourceManager.GetString("Fenvolin_RibbonPages_PageName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Назначенные пользователи будут иметь именно те права, которые определены для роли (используется стандартный механизм). Создавая роль с правами доступа к ресурсам, необходимо помнить, что к системе равно как и к отдельным ее компонентам уже могут иметь права доступа отдельные пользователи. В этом случае работу ранее назначенных пользователей можно сделать недоступной. Например если пользователь входит в группу администраторов и для роли явным образом отсутствует право на подсистему администрирования, то после того  [остаток строки не уместился].
        /// </summary>
        internal static string Fenvolin_Roles_CommentDescription {
            get {
                return ResourceManager.GetString("Fenvolin_Roles_CommentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Роль.
        /// </summary>
        internal static string Fenvolin_Roles_Role {
            get {
                return ResourceManager.GetString("Fenvolin_Roles_Role", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Роли.
        /// </summary>
        internal static string Fenvolin_Roles_Roles {
            get {
                return ResourceManager.GetString("Fenvolin_Roles_Roles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Системная.
        /// </summary>
        internal static string Fenvolin_Roles_System {
            get {
                return ResourceManager.GetString("Fenvolin_Roles_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Признак системной роли (устанавливаемой разработчиком).
        /// </summary>
        internal static string Fenvolin_Roles_SystemRoleDescription {
            get {
                return ResourceManager.GetString("Fenvolin_Roles_SystemRoleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Начало группы.
        /// </summary>
        internal static string Fenvolin_ScriptCustomizeForms_BeginGroup {
            get {
                return ResourceManager.GetString("Fenvolin_ScriptCustomizeForms_BeginGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Идентификатор подразделения.
        /// </summary>
        internal static string Fenvolin_Security_DivisionID {
            get {
                return ResourceManager.GetString("Fenvolin_Security_DivisionID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Наименование подразделения.
        /// </summary>
        internal static string Fenvolin_Security_DivisionName {
            get {
                return ResourceManager.GetString("Fenvolin_Security_DivisionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Примечание подразделения.
        /// </summary>
        internal static string Fenvolin_Security_DivisionNotation {
            get {
                return ResourceManager.GetString("Fenvolin_Security_DivisionNotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Идентификатор сотрудника.
        /// </summary>
        internal static string Fenvolin_Security_EmployeeID {
            get {
                return ResourceManager.GetString("Fenvolin_Security_EmployeeID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Наименование сотрудника.
        /// </summary>
        internal static string Fenvolin_Security_EmployeeName {
            get {
                return ResourceManager.GetString("Fenvolin_Security_EmployeeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Код регистрации сотрудника.
        /// </summary>
        internal static string Fenvolin_Security_EmployeeRegCode {
            get {
                return ResourceManager.GetString("Fenvolin_Security_EmployeeRegCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Участник.
        /// </summary>
        internal static string Fenvolin_Security_Member {
            get {
                return ResourceManager.GetString("Fenvolin_Security_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Участник.
        /// </summary>
        internal static string Fenvolin_Security_Membership {
            get {
                return ResourceManager.GetString("Fenvolin_Security_Membership", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Пользователю, который не входит в группу Администраторы, доступ к выполнению операции запрещен..
        /// </summary>
        internal static string Fenvolin_Security_NonAdminUserAccessDenied {
            get {
                return ResourceManager.GetString("Fenvolin_Security_NonAdminUserAccessDenied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Пользователю, который не имеет прав на работу с разделом администрирование, запрещено закрывать сеанс текущего пользователя..
        /// </summary>
        internal static string Fenvolin_Security_NonSecurityAdminAccessDenied {
            get {
                return ResourceManager.GetString("Fenvolin_Security_NonSecurityAdminAccessDenied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Идентификатор роли.
        /// </summary>
        internal static string Fenvolin_Security_RoleID {
            get {
                return ResourceManager.GetString("Fenvolin_Security_RoleID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Название роли.
        /// </summary>
        internal static string Fenvolin_Security_RoleName {
            get {
                return ResourceManager.GetString("Fenvolin_Security_RoleName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Глобально Уникальный Идентификатор.
        /// </summary>
        internal static string Fenvolin_Security_RoleUID {
            get {
                return ResourceManager.GetString("Fenvolin_Security_RoleUID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Сотрудник.
        /// </summary>
        internal static string Fenvolin_Security_Staff {
            get {
                return ResourceManager.GetString("Fenvolin_Security_Staff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Пользователь.
        /// </summary>
        internal static string Fenvolin_Security_Worker {
            get {
                return ResourceManager.GetString("Fenvolin_Security_Worker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Комментарий.
        /// </summary>
        internal static string Fenvolin_Security_WorkerComment {
            get {
                return ResourceManager.GetString("Fenvolin_Security_WorkerComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Идентификатор.
        /// </summary>
        internal static string Fenvolin_Security_WorkerID {
            get {
                return ResourceManager.GetString("Fenvolin_Security_WorkerID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Имя.
        /// </summary>
        internal static string Fenvolin_Security_WorkerName {
            get {
                return ResourceManager.GetString("Fenvolin_Security_WorkerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на AggregateExpressionsAreNotValidInTheGroupByCollection.
        /// </summary>
        internal static string Fenvolin_SelectQueryBase_AggregateExpressionsAreNotValidInTheGroupByCollection {
            get {
                return ResourceManager.GetString("Fenvolin_SelectQueryBase_AggregateExpressionsAreNotValidInTheGroupByCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на CannotAddExpressionToQuerySomeSourceColumnsDoNotBelongToAnySource.
        /// </summary>
        internal static string Fenvolin_SelectQueryBase_CannotAddExpressionToQuerySomeSourceColumnsDoNotBelongToAnySource {
            get {
                return ResourceManager.GetString("Fenvolin_SelectQueryBase_CannotAddExpressionToQuerySomeSourceColumnsDoNotBelongToAnySource" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на CannotAddTempTableSourceSourceMustReferTableThatExistsInMainQuery.
        /// </summary>
        internal static string Fenvolin_SelectQueryBase_CannotAddTempTableSourceSourceMustReferTableThatExistsInMainQuery {
            get {
                return ResourceManager.GetString("Fenvolin_SelectQueryBase_CannotAddTempTableSourceSourceMustReferTableThatExistsInMainQuery" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на CannotClearTheSourceCollectionBecauseSomeSourcesCannotBeRemoved.
        /// </summary>
        internal static string Fenvolin_SelectQueryBase_CannotClearTheSourceCollectionBecauseSomeSourcesCannotBeRemoved {
            get {
                return ResourceManager.GetString("Fenvolin_SelectQueryBase_CannotClearTheSourceCollectionBecauseSomeSourcesCannotBeRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на CannotRemoveSourceBecauseItsColumnsUsedOwnerQuery.
        /// </summary>
        internal static string Fenvolin_SelectQueryBase_CannotRemoveSourceBecauseItsColumnsUsedOwnerQuery {
            get {
                return ResourceManager.GetString("Fenvolin_SelectQueryBase_CannotRemoveSourceBecauseItsColumnsUsedOwnerQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на CannotRemoveThisSourceBecauseItIsUsedInAJoinContainedInTheOwnerQuery.
        /// </summary>
        internal static string Fenvolin_SelectQueryBase_CannotRemoveThisSourceBecauseItIsUsedInAJoinContainedInTheOwnerQuery {
            get {
                return ResourceManager.GetString("Fenvolin_SelectQueryBase_CannotRemoveThisSourceBecauseItIsUsedInAJoinContainedInTheOwnerQu" +
                        "ery", resourceCulture);
            }
        }
    }
}
