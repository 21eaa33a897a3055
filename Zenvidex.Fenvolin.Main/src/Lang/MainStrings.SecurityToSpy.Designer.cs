#pragma warning disable 1591

namespace Zenvidex.Fenvolin.Main.Lang {
    internal partial class MainStrings {
        
        internal static string Vogbit_Main_Security_Division {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(38538), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Security_DivisionMemberProperties {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(88002), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Security_EmployeeMembershipProperties {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(88096), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Security_Members {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(88198), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Security_Membership {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(88258), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Security_PermissionRuleProperties {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(88324), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Security_PermissionRules {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(88418), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Security_Role {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(27658), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Security_Signature {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(88494), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Security_Signatures {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(88558), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Security_Staff {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(88624), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Security_Worker {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(29230), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Security_WorkerProperties {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(88680), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Sessions_CloseOrphanedSessionsCaption {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(14132), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_SessionsForm_Sessions {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(88758), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_SetPassword {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(3932), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_ShowActualInheritedLinkedObjects {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(54236), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_ShowActualInheritedParameters {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(55308), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_ShowDetailFormsForm_DelailForms {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(38036), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_ShowFormListForm_TopForms {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(38126), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_ShowParameterFormTypesGridForm_ParameterFormTypes {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(88828), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_SingleNomenclatureForm_NomenclatureItem {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(44644), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_SNUsageInClSpecificationForm_UsageInCalculatedDocumentSpecificationItems {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(88954), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_SNUsageInConsumedResourcesForm_UsageInConsumedResources {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89126), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_StepsGridForm_Adding {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(53946), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_StepsGridForm_AddingItemsToSteps {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(53854), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_StepsGridForm_ComponentAlreadyExistsInThisTask {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(54044), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_StepsGridForm_NomenclatureName {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(42108), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_StepsGridForm_NomenclatureNotation {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(41972), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemOfAccountingDocumentSpecification {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(43440), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocumentSpecifications {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89264), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_SupplierAccountingSpecificationEditForm_SupplierAccountingDocumentSpecificationItemProperties {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89478), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_TaskCalculatedDocumentsGridForm_Continue {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(35496), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_TaskGridForm_Type {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(51148), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_TasksGridForm_Executor {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(51076), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_TasksGridForm_FinishDate {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(50972), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_TasksGridForm_StartDate {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(50898), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_TasksGridForm_State {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(12254), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_TasksGridForm_Task {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(50834), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_TasksGridForm_Tasks {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89692), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_TemplateBlankEditForm_BlankWorkBookMSExcel {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89758), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_TemplateBlanksForm_BlankProperties {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89870), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_TemplateBlanksForm_Blanks {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(89966), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_TemplateQueriesGridForm_QueryAlreadyExistsInThisReportTemplate {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(58202), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_TransitionBlanksForm_TransitionBlanks {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90044), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_UndoCheckOut {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(8484), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_UserFiles_DragDropDefaultActionComboCaption {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(1490), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_UserFiles_LinkActionCaption {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7324), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_UserFiles_LinkActionTooltip {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(7406), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_UserFiles_LinkFilesCaption {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(1130), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_UserFiles_LinkFilesDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(1210), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_UserFiles_StoreToDatabaseCaption {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(1298), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_UserFiles_StoreToDatabaseDescription {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(1390), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_ViewersEditForm_ViewerProperties {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90146), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_ViewersGridForm_CanNotDeleteThisViewerIsUsedForViewThisFileTypes {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(62148), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_ViewersGridForm_CreateNewManual {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(61716), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_ViewersGridForm_UpdateActiveXInterops {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(61806), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_WixardParValuesForm_ParameterValues {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90238), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_WizardParameterValues_ParameterValueNotSet {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(55394), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_WizardParameterValues_Value {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90336), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Workflow_CancelSignature {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(62994), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Workflow_PutSignature {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(62822), resourceCulture);
            }
        }
        
        internal static string Vogbit_Main_Workflow_SignatureProperties {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90418), resourceCulture);
            }
        }
        
        internal static string Vogbit_SessionEventsForm_Events {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90502), resourceCulture);
            }
        }
        
        internal static string Vogbit_SessionViewForm_SessionProperties {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90568), resourceCulture);
            }
        }
        
        internal static string Vogbit_Spy_Clipboard_NoDataAvailable {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(30870), resourceCulture);
            }
        }
        
        internal static string Vogbit_Spy_Clipboard_NoDataAvailableMessage {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(30780), resourceCulture);
            }
        }
        
        internal static string Vogbit_Spy_ClipboardViewer {
            get {
                return ResourceManager.GetString(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(90652), resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
