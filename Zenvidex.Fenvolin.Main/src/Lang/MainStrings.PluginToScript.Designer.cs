namespace Zenvidex.Fenvolin.Main.Lang {
    internal partial class MainStrings {
        
        internal static string Fenvolin_Main_Plugin_Administration {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(84138), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_CalculatedDocuments {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(84208), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_CatalogsCategory {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(84288), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_CatalogsMenu {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(84362), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_ClipboardViewer {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(84428), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_ContainedInObject {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(61032), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_CustomObject {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(84500), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_CustomObjects {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(84566), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Divisions {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(84634), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Employees {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(84694), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Events {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(84754), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_EventTypes {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(84808), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Icons {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(84870), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Import {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(84922), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_ImportLicenseFile {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(84976), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_LinkTypes {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85052), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Macros {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85112), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Measures {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85166), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Messages {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85224), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Nomenclature {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85282), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_NomenclatureRegistraionCards {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85348), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_ObjectDependencies {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85446), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_ObjectHierarchy {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(60894), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_ObjectProperties {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(60710), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_ObjectTypes {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85524), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Parameters {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85588), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Permissions {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85650), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Queries {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85714), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_ReportTemplates {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85770), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Roles {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85842), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_SearchByBarCode {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85894), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Sessions {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(85966), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_States {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(86024), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_UsedInObject {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(60966), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Viewers {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(86078), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_ViewExtensions {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(86134), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_WhereUsed {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(86204), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Plugin_Workspace {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(86264), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_PrincipalsForm_Principals {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(86324), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_QueriesForm_Queries {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(86402), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_QueriesGridForm_CannotLoadTheQueryFromTheDatabaseTheQueryHasProbablyBeenDeleted {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(23830), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_QueriesGridForm_ExecuteQuery {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(23718), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_QueriesGridForm_QueryData {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(86468), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_QueriesGridForm_QueryParameters {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(21194), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_QueryDesignerForm_QueryDesigner {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(86546), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_QueryEditForm_QueryProperties {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(86636), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_QueryEditForm_ThisFeatureIsNotImplemented {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(86722), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_QueryForm_Query {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(37804), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_QuerySqlEditForm_SQLText {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(86832), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_RecipientProperties {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(86908), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Recipients {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(86974), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Recipients_AddDivision {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(47698), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Recipients_AddEmployee {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(47626), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_RegistrationCardDlg_NomenclatureRegistrationCardProperties {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(87022), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_RegistrationCardsForm_RegistrationCards {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(87166), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_RegistrationCardTurnoverForm_RegistrationCardsTurnover {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(87272), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_RegistrationCardTurnoverGridForm_ClosingBalance {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(19700), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_RegistrationCardTurnoverGridForm_OpeningBalance {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(19298), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_RegistrationCardTurnoverGridForm_Output {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(19562), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_RegistrationCardTurnoverGridForm_Receipt {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(19438), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_RelationCalculatedDocEditForm_BaseCalculatedDocument {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(56552), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_RelationCalculatedDocEditForm_DependentCalculatedDocument {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(56684), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Reporting_AddedNumberOfReportsTemplate {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(57560), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Reporting_AddedOneReport {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(57484), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Reporting_FailedFileTemplate {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(57912), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Reporting_FailedNumberOfFilesTemplate {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(57996), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Reporting_NoReportsAdded {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(57408), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Reporting_SkippedNonReportFileTemplate {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(57664), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_Reporting_SkippedNumberOfNonReportFilesTemplate {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(57768), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_ReportsForm_ListReports {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(87408), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_ReportsGridForm_Reports {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(87482), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_ReportTemplateEditForm_BaseWorkBookMSExcel {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(23100), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_ReportTemplateEditForm_ReportTemplateProperty {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(87556), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_ReportTemplatesForm_ReportTemplates {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(87674), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_RibbonCommandsGridForm_Form {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(37722), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_RoleEditForm_RoleProperties {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(87772), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_RolesForm_Roles {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(87854), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Main_ScriptEditForm_MacrosProperties {
            get {
                return ResourceManager.GetString(ProtectedStrings.Decoder.Get(87912), resourceCulture);
            }
        }
    }
}
