namespace Zenvidex.Fenvolin.Forms.Lang {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class FormsStrings {
        
        internal static string Vogbit_Forms_ImageViewer_BuildinImageViewer {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(74816), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_IndexOutOfRange {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(56474), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_Initialized {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(34356), resourceCulture);
            }
        }

        internal static string Vogbit_Forms_Initializing {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(34302), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_Interop_CantUpgradeInteropsRequiredRestartApplication {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(75404), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_Interop_CouldNotFindVersionKeyIn {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(75268), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_ItemAlreadyExists {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(49652), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_ItemCanNotBeParentOfItsOwnRecursively {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(56370), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_ItemNotExists {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(49396), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_JoinTypesGridForm_JoinTypes {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(87494), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_JoinTypesGridForm_SomeFormsDoNotSupportQuerySaving {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(50308), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_JoinTypesGridForm_ViewResults {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(50514), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_JoinTypesGridForm_ViewResultsOfTheQueryWithTheChosenJoinTypes {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(50638), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LangId_Edit {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(29294), resourceCulture);
            }
        }

        internal static string Vogbit_Forms_LangId_EditInPlace {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(37230), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LangId_Folders {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(87578), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LangId_HideColumn {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(3492), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LangId_HTMLDocuments {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(43928), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LangId_ManageAttachedForms {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(68786), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LangId_MyReports {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(62616), resourceCulture);
            }
        }

        internal static string Vogbit_Forms_LangId_MyReportsSelected {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(40396), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LangId_Name {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(68580), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LangId_QuickFind {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(57244), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LangId_ReportTemplates {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(87636), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LangId_SearchByBarCode {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(87710), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LangId_UseInCategories {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(87784), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LicenseExpiresFullDescription {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(31730), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LicenseExpiresShort {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(31662), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LicenseValidationFailed {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(87858), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_Licensing_FinalGuideLines {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(87934), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LoadingPlugInExtensions {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(35294), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LoadingRibbonConfiguration {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(35212), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LoginDlg_Connected {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88014), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LoginDlg_ConnectingToDatabase {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(27758), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LoginDlg_Disconnected {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(27896), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LoginDlg_UseSQLServerAuthentication {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(11372), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LoginDlg_UseWindowsAuthentication {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(11276), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_LogSize {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(25794), resourceCulture);
            }
        }

        internal static string Vogbit_Forms_MainForm_About {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(19190), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_ChooseFileConnectMenuItemToConnectToVogbitDatabase {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(14882), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_ClearSelection {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88080), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_ClipBoard {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88156), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_CloseAll {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(21590), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_CloseAllButThis {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(21440), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_CloseWindow {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(21688), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Common {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(29234), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Connect {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(24976), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Connected {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(28968), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_ConnectingToDatabase {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(28880), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_ConnectToDatabaseServer {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(25078), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Copy {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(22338), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Cut {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(22548), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Delete {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(61760), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Disconnect {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(25248), resourceCulture);
            }
        }

        internal static string Vogbit_Forms_MainForm_Disconnected {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(29132), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_DisconnectFromDatabaseServer {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(25368), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_DisconnectingFromDatabase {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(29034), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Dockable {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88222), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_DuplicateWindow {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(21784), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Edit {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88286), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_EditMenu {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88342), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Exit {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(25548), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_File {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88406), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_FileMenu {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88462), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Floating {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88526), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Help {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88590), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_HelpFileNotFound {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88646), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_HelpMenu {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88726), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_MainMenu {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88790), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_MakeFloat {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(21934), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_OpenHelp {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88854), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Paste {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(22754), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_SelectAllCaption {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(22990), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Settings {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(21256), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_TabbedDocument {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88918), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_TechnologicsSettingsFileVersion {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(88994), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_Tools {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(89104), resourceCulture);
            }
        }
        
        internal static string Vogbit_Forms_MainForm_ToolsMenu {
            get {
                return ResourceManager.GetString(global::StringProtection.StringTable.Get(89162), resourceCulture);
            }
        }
    }
}
