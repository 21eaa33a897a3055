namespace Zenvidex.Fenvolin.Forms.Lang {
    internal partial class FormsStrings {
        
        internal static string Fenvolin_Forms_ProgressInfo_ProgressInfoHasBeenClosedAndCannotOpen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ProgressInfo_ProgressInfoHasBeenClosedAndCannotOpen", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Proxy_Automatic {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Proxy_Automatic", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Proxy_DialogWarning {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Proxy_DialogWarning", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Proxy_DialogWarningSourceError {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Proxy_DialogWarningSourceError", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Proxy_LoginCaption {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Proxy_LoginCaption", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Proxy_Manual {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Proxy_Manual", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Proxy_ModeCaption {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Proxy_ModeCaption", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Proxy_NoProxy {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Proxy_NoProxy", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Proxy_OptionsCaption {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Proxy_OptionsCaption", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Proxy_PasswordCaption {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Proxy_PasswordCaption", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Proxy_TestConnectionButton {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Proxy_TestConnectionButton", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Proxy_UrlCaption {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Proxy_UrlCaption", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Proxy_UseAuthenticationCaption {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Proxy_UseAuthenticationCaption", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryDataForm_ErrorOpeningQueryDataFormCannotLoadTheQuery {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryDataForm_ErrorOpeningQueryDataFormCannotLoadTheQuery", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryDataForm_QueryResults {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryDataForm_QueryResults", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryDataForm_QueryResults1 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryDataForm_QueryResults1", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryMappingObjects_MasterField {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryMappingObjects_MasterField", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryMappingObjects_Name {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryMappingObjects_Name", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryMappingObjects_ParameterName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryMappingObjects_ParameterName", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryMappingObjects_ParameterType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryMappingObjects_ParameterType", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryMappingObjects_PropertyTypeNotSupported {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryMappingObjects_PropertyTypeNotSupported", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryMappingObjects_TheFieldInTheParentDataSourceToMapToTheParameter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryMappingObjects_TheFieldInTheParentDataSourceToMapToTheParameter", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryMappingObjects_Type {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryMappingObjects_Type", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryParameters_ParameterName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryParameters_ParameterName", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryParameters_ParameterNameDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryParameters_ParameterNameDescription", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryParameters_ParameterTypeDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryParameters_ParameterTypeDescription", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryParameters_ParameterTypeNotSupported {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryParameters_ParameterTypeNotSupported", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryParameters_ParameterValue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryParameters_ParameterValue", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryParameters_ParameterValueDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryParameters_ParameterValueDescription", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryParameters_Type {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryParameters_Type", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_QueryParametersGridForm_QueryParameters {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_QueryParametersGridForm_QueryParameters", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ReadyToUse {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ReadyToUse", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Reporting_CreateReport {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Reporting_CreateReport", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Reporting_CreateReportTooltip {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Reporting_CreateReportTooltip", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Reporting_LoadFromFenvolinReportFile {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Reporting_LoadFromFenvolinReportFile", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Reporting_SaveToFenvolinReportFile {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Reporting_SaveToFenvolinReportFile", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_Reporting_FenvolinReportFileTypeName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_Reporting_FenvolinReportFileTypeName", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_RestoringSettings {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_RestoringSettings", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_RibbonFavorites_AddToGroup {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_RibbonFavorites_AddToGroup", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_RibbonFavorites_AddToNewGroup {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_RibbonFavorites_AddToNewGroup", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_RibbonFavorites_EmptyPageMessageText {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_RibbonFavorites_EmptyPageMessageText", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_RibbonFavorites_EnterNewGroupName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_RibbonFavorites_EnterNewGroupName", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_RibbonFavorites_MinimizeRibbon {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_RibbonFavorites_MinimizeRibbon", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_RibbonFavorites_MoveToGroup {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_RibbonFavorites_MoveToGroup", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_RibbonFavorites_MoveToNewGroup {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_RibbonFavorites_MoveToNewGroup", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_RibbonFavorites_NewGroup {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_RibbonFavorites_NewGroup", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_RibbonFavorites_RemoveButton {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_RibbonFavorites_RemoveButton", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_RibbonFavorites_RemovePageGroup {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_RibbonFavorites_RemovePageGroup", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_RibbonFavorites_RenamePageGroup {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_RibbonFavorites_RenamePageGroup", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_RuntimeTranslation {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_RuntimeTranslation", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ScriptCustomizeEditForm_EditBarItem {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ScriptCustomizeEditForm_EditBarItem", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ScriptCustomizeEditMenuForm_SubMenu {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ScriptCustomizeEditMenuForm_SubMenu", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ScriptCustomizeSettings_ScriptCustomize {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ScriptCustomizeSettings_ScriptCustomize", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ScriptCustomizeTreeForm_CreateChildSubMenu {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ScriptCustomizeTreeForm_CreateChildSubMenu", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ScriptCustomizeTreeForm_CreateNewChild {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ScriptCustomizeTreeForm_CreateNewChild", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ScriptCustomizeTreeForm_CreateSubMenu {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ScriptCustomizeTreeForm_CreateSubMenu", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ScriptEventErrorDialog_ScriptRunTimeException {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ScriptEventErrorDialog_ScriptRunTimeException", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ScriptEventsEditForm_EditEvent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ScriptEventsEditForm_EditEvent", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ScriptEventsGridForm_ScriptEvents {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ScriptEventsGridForm_ScriptEvents", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ScriptEventsSettings_Events {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ScriptEventsSettings_Events", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_SearchBarCodeForm_ObjectWithThisBarCodeWasNotFound {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_SearchBarCodeForm_ObjectWithThisBarCodeWasNotFound", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_SearchFor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_SearchFor", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_SearchResults {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_SearchResults", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_SettingsRestored {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_SettingsRestored", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ShowColumns {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ShowColumns", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ShowFindPanel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ShowFindPanel", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ShowGridLines {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ShowGridLines", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ShowIndicator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ShowIndicator", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_ShowObjectHierarchy {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_ShowObjectHierarchy", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_SkinThemes_Black {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_SkinThemes_Black", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_SkinThemes_BlackTheme {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_SkinThemes_BlackTheme", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_SkinThemes_Blue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_SkinThemes_Blue", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_SkinThemes_BlueTheme {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_SkinThemes_BlueTheme", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_SkinThemes_Caramel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_SkinThemes_Caramel", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_SkinThemes_CaramelTheme {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_SkinThemes_CaramelTheme", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_SkinThemes_iMaginary {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_SkinThemes_iMaginary", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Forms_SkinThemes_iMaginaryTheme {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Fenvolin_Forms_SkinThemes_iMaginaryTheme", resourceCulture);
            }
        }
    }
}
