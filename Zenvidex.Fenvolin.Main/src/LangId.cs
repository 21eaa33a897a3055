/*
 * Holds only string constants, each naming one entry in the translated text resources, so code
 * asks for interface text through a shared identifier instead of a literal. The outer class
 * carries the keys for the main module's forms, dialogs, grid bands, columns, commands and
 * messages. The nested classes each gather the keys of one plug-in menu, form or settings group.
 * Nothing is computed or stored at run time: there are no methods, no shared state and no required
 * call order. Because C# copies const values into every assembly that reads them, a changed key
 * takes effect there only after that assembly is rebuilt.
 */
using System;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// Идентификаторы ресурсных строк
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class LangId
	{
		/// <summary>
		/// The key text ends in SessionProperties while the constant is SessionViewForm; the lookup
		/// uses only the string. Renaming the constant affects only the code that refers to it, but
		/// editing the string changes which resource entry is requested.
		/// </summary>
		public const String SessionViewForm = "Fenvolin_SessionViewForm_SessionProperties";

		/// <summary>
		/// Unlike most keys below, this key and its session and event neighbours have no Main
		/// segment, and some carry a Forms segment. No prefix can be assumed when searching for or
		/// adding keys; each string is requested exactly as written.
		/// </summary>
		public const String SessionEventsForm_Events = "Fenvolin_SessionEventsForm_Events";

		/// <summary>
		/// Keeps the Forms segment and names the EmployeeEventsForm, so it is a separate entry from
		/// the plain event keys beside it, even though all of them caption event lists.
		/// </summary>
		public const String EmployeeEventsForm_Activity = "Fenvolin_Forms_EmployeeEventsForm_Activity";

		public const String EventSessionsForm = "Fenvolin_EventSessionsForm_Sessions";

		public const String EventViewForm_EventProperties = "Fenvolin_Forms_EventViewForm_EventProperties";

		public const String EventXMLData = "Fenvolin_Forms_EventXmlData_EventXMLData";

		public const String Events = "Fenvolin_Forms_ObjectEventsForm_Events";

		/// <summary>
		/// The keys from here on mostly follow Fenvolin, Main, form or class name, item. A new key
		/// that keeps this shape stays next to its form's other entries when the resources are
		/// sorted by key.
		/// </summary>
		public const String EmployeeProperties = "Fenvolin_Main_EmployeeEditForm_EmployeeProperties";

		/// <summary>
		/// Employees and Employee come from the same form, giving a plural caption for the list and
		/// a singular one for a single row. Each is its own resource entry.
		/// </summary>
		public const String Employees = "Fenvolin_Main_EmployeesForm_Employees";

		public const String Employee = "Fenvolin_Main_EmployeesForm_Employee";

		public const String EventsGridForm = "Fenvolin_Main_EventsGridForm_EventsGridForm";

		public const String EventTypeProperties = "Fenvolin_Main_EventTypeEditForm_EventTypeProperties";

		/// <summary>
		/// The LangId segment is used for keys not tied to one form, as with EventTypes and
		/// EventType here. The entry name reflects where the key lives rather than where it is
		/// shown.
		/// </summary>
		public const String EventTypes = "Fenvolin_Main_LangId_EventTypes";

		public const String EventType = "Fenvolin_Main_LangId_EventType";

		public const String RoleProperties = "Fenvolin_Main_RoleEditForm_RoleProperties";

		public const String Roles = "Fenvolin_Main_RolesForm_Roles";

		public const String Sessions = "Fenvolin_Main_SessionsForm_Sessions";

		public const String Files = "Fenvolin_Main_DocFilesForm_Files";

		public const String FileProperties = "Fenvolin_Main_FileEditForm_FileProperties";

		public const String LinkedFileProperties = "Fenvolin_Main_LinkedFileEditForm_LinkedFileProperties";

		public const String FilesForm = "Fenvolin_Main_FilesForm_Files";

		public const String FileForm = "Fenvolin_Main_FileForm_File";

		public const String DivisionProperties = "Fenvolin_Main_DivisionDlg_DivisionProperties";

		public const String Divisions = "Fenvolin_Main_DivisionGridForm_Divisions";

		/// <summary>
		/// The Status constants point at DocflowState and WorkflowState keys. The words in the
		/// constant name and in the key differ, and only the key string decides which resource
		/// entry is found.
		/// </summary>
		public const String StatusProperties = "Fenvolin_Main_DocflowStateEditForm_WorkflowStateProperties";

		public const String Statuses = "Fenvolin_Main_DocflowStatesForm_WorkflowStates";

		/// <summary>
		/// The singular Status key comes from DocflowStatesForm, the same form as the plural
		/// Statuses key, not from the edit form used by StatusProperties.
		/// </summary>
		public const String Status = "Fenvolin_Main_DocflowStatesForm_WorkflowState";

		/// <summary>
		/// The constant ends in Properties but its key ends in MeasureConverting. Callers receive
		/// whatever text that entry holds.
		/// </summary>
		public const String MeasureConvertingProperties = "Fenvolin_Main_MeasureConvertingDlg_MeasureConverting";

		public const String TranslationCoefficients = "Fenvolin_Main_MeasureConvertingsForm_TranslationCoefficients";

		/// <summary>
		/// The singular coefficient key names MeasureConvertingForm, while the plural above names
		/// MeasureConvertingsForm. The two differ by one letter and must both stay exactly as
		/// written.
		/// </summary>
		public const String TranslationCoefficient = "Fenvolin_Main_MeasureConvertingForm_TranslationCoefficient";

		public const String MeasureProperties = "Fenvolin_Main_MeasureEditForm_MeasureProperties";

		public const String Measures = "Fenvolin_Main_MeasuresForm_Measures";

		/// <summary>
		/// The key keeps the form and item segments exactly as written, including
		/// NomenclatureBatchsProperties. A resource entry is reached only through these exact
		/// characters.
		/// </summary>
		public const String NomenclatureBatchProperties = "Fenvolin_Main_NomenclatureBatchEditForm_NomenclatureBatchsProperties";

		public const String NomenclatureBatchs = "Fenvolin_Main_NomenclatureBatchsForm_NomenclatureBatchs";

		public const String Nomenclature = "Fenvolin_Main_NomenclatureForm_Nomenclature";

		public const String NomenclatureProperties = "Fenvolin_Main_NomenclatureItemEditForm_NomenclatureProperties";

		public const String NomenclatureSerialNumberProperties = "Fenvolin_Main_NomenclatureSerialNumberEditForm_NomenclatureSerialNumberProperties";

		/// <summary>
		/// The constant name and its key spell the item differently. Code must refer to the
		/// constant by its declared name, while the lookup uses only the string.
		/// </summary>
		public const String SingleNomenclatuireItem = "Fenvolin_Main_SingleNomenclatureForm_NomenclatureItem";

		public const String SerialNumbers = "Fenvolin_Main_NomenclatureSerialNumbersForm_SerialNumbers";

		public const String NomenclatureSerialNumbers = "Fenvolin_Main_NomenclatureSerialNumbersGridForm_NomenclatureSerialNumbers";

		public const String ComponentCollectionProperties = "Fenvolin_Main_ComponentCollectionEditForm_CollectionProperties";

		public const String ComponentCollections = "Fenvolin_Main_ComponentCollectionsForm_Collections";

		/// <summary>
		/// Parameter and Parameters come from two different forms, the dialog and the list form.
		/// They are independent entries that only share a word.
		/// </summary>
		public const String Parameter = "Fenvolin_Main_ObjectParameterDlg_Parameter";

		public const String Parameters = "Fenvolin_Main_ObjectParametersForm_Parameters";

		public const String TableParameters = "Fenvolin_Main_ObjectParametersPivotForm_TableParameters";

		/// <summary>
		/// TableParameters and ParametersTable are two different keys from two different forms.
		/// Their constant names are close, so pick them by the key each returns.
		/// </summary>
		public const String ParametersTable = "Fenvolin_Main_ObjectParametersTableForm_ParametersTable";

		public const String ParameterProperties = "Fenvolin_Main_ParameterDlg_ParameterProperties";

		public const String ParameterItem = "Fenvolin_Main_ParameterItemDlg_ParameterItem";

		public const String ParameterItemProperties = "Fenvolin_Main_ParameterItemDlg_ParameterItemProperties";

		public const String ParameterItems = "Fenvolin_Main_ParameterItemsForm_ParameterItems";

		public const String ParameterTypes = "Fenvolin_Main_ParameterTypesForm_ParameterTypes";

		/// <summary>
		/// Uses the LangId segment, like the other keys not bound to one form. The plural
		/// AccountingDocuments below belongs to the list form instead.
		/// </summary>
		public const String AccountingDocument = "Fenvolin_Main_LangId_AccountingDocument";

		public const String AccountingDocuments = "Fenvolin_Main_AccountingDocumentsForm_AccountingDocuments";

		/// <summary>
		/// The constant says SpecificationItemProperties, but the key ends in
		/// AccountingSpecification from the specification dialog. The calculated-document
		/// counterpart below follows the same pattern.
		/// </summary>
		public const String AccountingDocumentSpecificationItemProperties = "Fenvolin_Main_AccountingSpecificationDlg_AccountingSpecification";

		public const String AccountingDocumentSpecification = "Fenvolin_Main_AccountingSpecificationForm_AccountingDocumentSpecification";

		/// <summary>
		/// CalculatedDocument and CalculatedDocumentProperties both come from the same dialog but
		/// are separate entries. One resource form can own several keys.
		/// </summary>
		public const String CalculatedDocument = "Fenvolin_Main_CalculatedDocumentDlg_CalculatedDocument";

		public const String CalculatedDocumentProperties = "Fenvolin_Main_CalculatedDocumentDlg_CalculatedDocumentProperties";

		public const String CalculatedDocumentsForm = "Fenvolin_Main_CalculatedDocumentsForm_CalculatedDocuments";

		public const String CalculatedDocumentSpecificationItemProperties = "Fenvolin_Main_CalculatedSpecificationDlg_CalculatedSpecification";

		public const String CalculatedDocumentSpecification = "Fenvolin_Main_CalculatedSpecificationForm_CalculatedDocumentSpecification";

		public const String CalculatedDocumentSpecificationItem = "Fenvolin_Main_CalculatedSpecificationForm_CalculatedDocumentSpecificationItem";

		/// <summary>
		/// CaptionCalculatedDocument is a distinct string from CalculatedDocument above, with no
		/// form segment. The two captions can carry different text.
		/// </summary>
		public const String CaptionCalculatedDocument = "Fenvolin_Main_CalculatedDocument";

		public const String CalculatedSpecificationItem = "Fenvolin_Main_CalcSpecItemBasedOnAccSpecItemForm_CalculatedSpecificationItem";

		/// <summary>
		/// A module-level key with no form segment, so it is not tied to any particular document
		/// form.
		/// </summary>
		public const String DocumentNumber = "Fenvolin_Main_DocumentNumber";

		public const String RegistrationCardProperties = "Fenvolin_Main_RegistrationCardDlg_NomenclatureRegistrationCardProperties";

		public const String RegistrationCards = "Fenvolin_Main_RegistrationCardsForm_RegistrationCards";

		public const String RegistrationCardsTurnover = "Fenvolin_Main_RegistrationCardTurnoverForm_RegistrationCardsTurnover";

		public const String DocumentSetBlanks = "Fenvolin_Main_DocumentSetBlanksForm_DocumentSetBlanks";

		/// <summary>
		/// The key ends in the singular DocumentSetProperty, and ReportTemplateProperties below
		/// also ends in Property. The resource entries must use these exact endings.
		/// </summary>
		public const String DocumentSetProperties = "Fenvolin_Main_DocumentSetEditForm_DocumentSetProperty";

		public const String DocumentSets = "Fenvolin_Main_DocumentSetsForm_DocumentSets";

		public const String MyReports = "Fenvolin_Main_EmployeeReportsForm_MyReports";

		public const String ListReports = "Fenvolin_Main_ReportsForm_ListReports";

		public const String Reports = "Fenvolin_Main_ReportsGridForm_Reports";

		public const String ReportTemplateProperties = "Fenvolin_Main_ReportTemplateEditForm_ReportTemplateProperty";

		public const String ReportTemplates = "Fenvolin_Main_ReportTemplatesForm_ReportTemplates";

		/// <summary>
		/// The constant Blank returns the key for Blanks from TemplateBlanksForm. BlankProperties,
		/// further down, is a separate key on the same form.
		/// </summary>
		public const String Blank = "Fenvolin_Main_TemplateBlanksForm_Blanks";

		public const String TransitionBlanks = "Fenvolin_Main_TransitionBlanksForm_TransitionBlanks";

		public const String MacrosProperties = "Fenvolin_Main_ScriptEditForm_MacrosProperties";

		public const String IconProperties = "Fenvolin_Main_IconEditForm_IconProperties";

		public const String Icons = "Fenvolin_Main_IconsForm_Icons";

		public const String LinkedObjectProperties = "Fenvolin_Main_LinkedObjectEditForm_LinkedObjectProperties";

		public const String LinkedObjects = "Fenvolin_Main_LinkedObjectsForm_LinkedObjects";

		public const String NewChildLinkedObject = "Fenvolin_Main_LinkedObjectsForm_NewChild";

		public const String LinkedObject = "Fenvolin_Main_LinkedObjectForm_LinkedObject";

		public const String LinkTypeProperties = "Fenvolin_Main_LinkTypeEditForm_LinkTypeProperties";

		public const String LinkTypes = "Fenvolin_Main_LinkTypesForm_LinkTypes";

		/// <summary>
		/// Code refers to the constant by its declared name, while the lookup goes by the
		/// CategoriesGridForm key on the right.
		/// </summary>
		public const String Categoties = "Fenvolin_Main_CategoriesGridForm_Categories";

		public const String ObjectTypeProperties = "Fenvolin_Main_ObjectTypeEditForm_ObjectTypeProperties";

		public const String ObjectTypes = "Fenvolin_Main_ObjectTypesForm_ObjectTypes";

		public const String Queries = "Fenvolin_Main_QueriesForm_Queries";

		public const String Query = "Fenvolin_Main_QueryForm_Query";

		public const String QueryDesigner = "Fenvolin_Main_QueryDesignerForm_QueryDesigner";

		public const String QueryProperties = "Fenvolin_Main_QueryEditForm_QueryProperties";

		public const String SQLText = "Fenvolin_Main_QuerySqlEditForm_SQLText";

		public const String MovementOfGoodsForRegistrationCard = "Fenvolin_Main_MovementOfGoodsForm_MovementOfGoodsForRegistrationCard";

		/// <summary>
		/// PermissionTypes returns the ObjectTypePermissions key. Its constant name and its key
		/// describe the list in different words.
		/// </summary>
		public const String PermissionTypes = "Fenvolin_Main_ObjectTypePermissionsForm_ObjectTypePermissions";

		public const String Permissions = "Fenvolin_Main_PermissionsForm_Permissions";

		public const String Permission = "Fenvolin_Main_PermissionForm_Permission";

		public const String PermissionProperties = "Fenvolin_Main_PermissionEditForm_PermissionProperties";

		public const String Activate = "Fenvolin_Main_FilesGridForm_Activate";

		/// <summary>
		/// The key text is MaskThisFileActive while the constant is MakeThisFileActive. The lookup
		/// follows the string, so the resource entry must carry this same text.
		/// </summary>
		public const String MakeThisFileActive = "Fenvolin_Main_FilesGridForm_MaskThisFileActive";

		public const String ShowAsCellMergeTable = "Fenvolin_Main_ObjectParametersTreeForm_ShowAsCellMergeTable";

		public const String NewChildParameter = "Fenvolin_Main_ObjectParametersTreeForm_NewChild";

		public const String ShowAllParams = "Fenvolin_Main_ObjectParametersPivotGridForm_ShowAllParams";

		public const String Report = "Fenvolin_Main_EmployeeReportsGridForm_Report";

		public const String ExecuteReport = "Fenvolin_Main_EmployeeReportsGridForm_ExecuteReport";

		public const String ObjectPermissions = "Fenvolin_Main_ObjectPermissionsForm_ObjectPermissions";

		public const String Principals = "Fenvolin_Main_PrincipalsForm_Principals";

		public const String FillAccountingSpecificationUsingCalulatedDocumentSpecification = "Fenvolin_Main_AccSpecItemsBasedCalcSpecItemForm_FillAccountingSpecificationUsingCalulatedDocumentSpecification";

		/// <summary>
		/// The BaseAccDocGridForm keys come in two kinds: names ending in Band caption grouped
		/// column headers, and names ending in Column caption single columns. All share one form
		/// prefix, so they sit together in the resources.
		/// </summary>
		public const String DocumentBand = "Fenvolin_Main_BaseAccDocGridForm_Document";

		public const String SupplierBand = "Fenvolin_Main_BaseAccDocGridForm_Supplier";

		public const String ConsumerBand = "Fenvolin_Main_BaseAccDocGridForm_Consumer";

		public const String SumBand = "Fenvolin_Main_BaseAccDocGridForm_Sum";

		/// <summary>
		/// The Number, Date, Type, Accept, Comment, Notation, Name and Total column keys all live
		/// under BaseAccDocGridForm. Any grid that uses them shows that form's wording.
		/// </summary>
		public const String NumberColumn = "Fenvolin_Main_BaseAccDocGridForm_Number";

		public const String DateColumn = "Fenvolin_Main_BaseAccDocGridForm_Date";

		public const String TypeColumn = "Fenvolin_Main_BaseAccDocGridForm_Type";

		public const String AcceptColumn = "Fenvolin_Main_BaseAccDocGridForm_Accept";

		public const String CommentColumn = "Fenvolin_Main_BaseAccDocGridForm_Comment";

		public const String NotationColumn = "Fenvolin_Main_BaseAccDocGridForm_Notation";

		public const String NameColumn = "Fenvolin_Main_BaseAccDocGridForm_Name";

		public const String TotalColumn = "Fenvolin_Main_BaseAccDocGridForm_Total";

		/// <summary>
		/// The specification grid has its own band and column keys. Its Sum and Quantity entries
		/// differ from the document grid's Sum band and Total column, so each can be translated
		/// separately.
		/// </summary>
		public const String NomenclatureBand = "Fenvolin_Main_BaseAccountingSpecificationGridForm_Nomenclatures";

		public const String SpecificationBand = "Fenvolin_Main_BaseAccountingSpecificationGridForm_Specification";

		/// <summary>
		/// RegistrationCard belongs to the specification grid. RegistrationCardBand further down
		/// belongs to the registration cards grid; the two are separate keys.
		/// </summary>
		public const String RegistrationCard = "Fenvolin_Main_BaseAccountingSpecificationGridForm_RegistrationCard";

		public const String QuantityColumn = "Fenvolin_Main_BaseAccountingSpecificationGridForm_Quantity";

		public const String SumColumn = "Fenvolin_Main_BaseAccountingSpecificationGridForm_Sum";

		public const String CostColumn = "Fenvolin_Main_BaseAccountingSpecificationGridForm_Cost";

		public const String BatchNumberColumn = "Fenvolin_Main_BaseAccountingSpecificationGridForm_BatchNumber";

		public const String SerialNumber = "Fenvolin_Main_BaseAccountingSpecificationGridForm_SerialNumber";

		public const String ComponentCollectionBand = "Fenvolin_Main_ComponentCollectionsGridForm_ComponentCollectionBand";

		/// <summary>
		/// StatusColumn's key ends in State under ComponentCollectionsGridForm.
		/// StatusNotationColumn, further down, has a similar ending under TasksGridForm, so the two
		/// stay separate entries.
		/// </summary>
		public const String StatusColumn = "Fenvolin_Main_ComponentCollectionsGridForm_State";

		public const String LockBand = "Fenvolin_Main_ComponentCollectionsGridForm_LockBand";

		public const String RegCodeColumn = "Fenvolin_Main_ComponentCollectionsGridForm_RegCode";

		/// <summary>
		/// CounteragentBand is the only BaseCalcDocGridForm band listed. The other
		/// calculated-document grid keys, such as Unaccept, share the same form prefix.
		/// </summary>
		public const String CounteragentBand = "Fenvolin_Main_BaseCalcDocGridForm_Counteragent";

		/// <summary>
		/// Principal and Grantor caption the parties of an object permission row and share the
		/// ObjectPermissionsGridForm prefix.
		/// </summary>
		public const String Principal = "Fenvolin_Main_ObjectPermissionsGridForm_Principal";

		public const String Grantor = "Fenvolin_Main_ObjectPermissionsGridForm_Grantor";

		/// <summary>
		/// The registration cards grid has its own Warehouse, RegistrationCard, NomenclatureBatch
		/// and SerialNumber keys. They stay distinct from the same-named items in the specification
		/// grid.
		/// </summary>
		public const String WarehouseBand = "Fenvolin_Main_BaseRegistrationCardsGridForm_Warehouse";

		public const String RegistrationCardBand = "Fenvolin_Main_BaseRegistrationCardsGridForm_RegistrationCard";

		public const String NomenclatureBatch = "Fenvolin_Main_BaseRegistrationCardsGridForm_NomenclatureBatch";

		public const String SerialNumberBand = "Fenvolin_Main_BaseRegistrationCardsGridForm_SerialNumber";

		/// <summary>
		/// The goods movement grid has bands for the document and for stock placement and removal,
		/// plus Supplier and Consumer column keys. These are separate from the Supplier and
		/// Consumer bands of the document grid.
		/// </summary>
		public const String AccountingDocumentBand = "Fenvolin_Main_MovementOfGoodsGridForm_AccountingDocument";

		public const String StockPlacementBand = "Fenvolin_Main_MovementOfGoodsGridForm_StockPlacement";

		public const String StockRemovalBand = "Fenvolin_Main_MovementOfGoodsGridForm_StockRemoval";

		public const String OperationColumn = "Fenvolin_Main_MovementOfGoodsGridForm_Operation";

		public const String SupplierColumn = "Fenvolin_Main_MovementOfGoodsGridForm_Supplier";

		public const String ConsumerColumn = "Fenvolin_Main_MovementOfGoodsGridForm_Consumer";

		/// <summary>
		/// The four turnover bands are opening balance, receipt, output and closing balance, in
		/// that order, all under RegistrationCardTurnoverGridForm.
		/// </summary>
		public const String OpeningBalanceBand = "Fenvolin_Main_RegistrationCardTurnoverGridForm_OpeningBalance";

		public const String ReceiptBand = "Fenvolin_Main_RegistrationCardTurnoverGridForm_Receipt";

		public const String OutputBand = "Fenvolin_Main_RegistrationCardTurnoverGridForm_Output";

		public const String ClosingBalanceBand = "Fenvolin_Main_RegistrationCardTurnoverGridForm_ClosingBalance";

		/// <summary>
		/// The key keeps its own WixardParValuesForm segment, which differs from the
		/// WizardParameterValues segment used by Value further down. Each string is requested
		/// exactly as written.
		/// </summary>
		public const String ParameterValues = "Fenvolin_Main_WixardParValuesForm_ParameterValues";

		/// <summary>
		/// The Plugin segment here sits in the outer class, not in the nested PlugIn class below.
		/// ObjectDependencies, WhereUsed, ObjectProperties, ObjectHierarchy, UsedInObject and
		/// ContainedInObject are all outer members.
		/// </summary>
		public const String ObjectDependencies = "Fenvolin_Main_Plugin_ObjectDependencies";

		public const String WhereUsed = "Fenvolin_Main_Plugin_WhereUsed";

		public const String ObjectProperties = "Fenvolin_Main_Plugin_ObjectProperties";

		public const String ObjectHierarchy = "Fenvolin_Main_Plugin_ObjectHierarchy";

		public const String UsedInObject = "Fenvolin_Main_Plugin_UsedInObject";

		public const String ContainedInObject = "Fenvolin_Main_Plugin_ContainedInObject";

		/// <summary>
		/// ComponentsCaption and Component share the Components segment with ComponentProperties.
		/// The Components nested class below uses the same segment for its own keys.
		/// </summary>
		public const String ComponentsCaption = "Fenvolin_Main_Components";

		public const String Component = "Fenvolin_Main_Components_Component";

		public const String ComponentProperties = "Fenvolin_Main_Components_ComponentProperties";

		public const String ComponentCollection = "Fenvolin_Main_ComponentCollection";

		/// <summary>
		/// Continue ends in lowercase continue under ObjectParametersTreeForm. ContinueQuestion,
		/// further down, is a different key under another form, so the two can carry different
		/// text.
		/// </summary>
		public const String Continue = "Fenvolin_Main_ObjectParametersTreeForm_continue";

		public const String MacrosCatalog = "Fenvolin_Main_MacrosForm_MacrosCatalog";

		public const String ScriptEditCategory = "Fenvolin_Main_MacrosGridForm_ScriptEditCategory";

		/// <summary>
		/// Unaccept and UnacceptDocument return keys that say Withdraw. The text shown comes from
		/// those entries, whatever the constant names say.
		/// </summary>
		public const String Unaccept = "Fenvolin_Main_BaseCalcDocGridForm_Withdraw";

		public const String UnacceptDocument = "Fenvolin_Main_LangId_WithdrawDocument";

		/// <summary>
		/// Accept and AcceptDocument use the LangId segment. AcceptColumn, above, is a separate
		/// grid column key.
		/// </summary>
		public const String Accept = "Fenvolin_Main_LangId_Accept";

		public const String AcceptDocument = "Fenvolin_Main_LangId_AcceptDocument";

		/// <summary>
		/// The ResourceConsumption constants return MaterialConsumption keys. Code says Resource
		/// while the resource entries say Material.
		/// </summary>
		public const String ResourceConsumptions = "Fenvolin_Main_LangId_MaterialConsumptions";

		public const String ResourceConsumption = "Fenvolin_Main_LangId_MaterialConsumption";

		public const String ResourceConsumptionProperties = "Fenvolin_Main_LangId_MaterialConsumptionProperties";

		public const String AccountingDocumentProperties = "Fenvolin_Main_LangId_AccountingDocumentProperties";

		public const String UsedFor = "Fenvolin_Main_LangId_UsedFor";

		public const String Resource = "Fenvolin_Main_LangId_Resource";

		public const String BatchNumber = "Fenvolin_Main_LangId_BatchNumber";

		/// <summary>
		/// FileCommands captions the group, and the four version commands after it have no form
		/// segment, so any file list can reuse them.
		/// </summary>
		public const String FileCommands = "Fenvolin_Main_FilesGridForm_FileCommands";

		public const String GetLatestVersion = "Fenvolin_Main_GetLatestVersion";

		public const String CheckOut = "Fenvolin_Main_CheckOut";

		public const String UndoCheckOut = "Fenvolin_Main_UndoCheckOut";

		public const String CheckIn = "Fenvolin_Main_CheckIn";

		public const String ThisDocumentDoesntHaveALinkedCalculatedDocument = "Fenvolin_Main_AccountingSpecificationGridForm_ThisDocumentDoesntHaveALinkedCalculatedDocument";

		/// <summary>
		/// SortNumber's value is the bare BaseAccountingSpecificationGridForm prefix, with no item
		/// segment. The resource entry must be named by exactly that prefix.
		/// </summary>
		public const String SortNumber = "Fenvolin_Main_BaseAccountingSpecificationGridForm";

		public const String LinkType = "Fenvolin_Main_LangId_LinkType";

		public const String UniqueIdentifier = "Fenvolin_Main_LangId_UniqueIdentifier";

		/// <summary>
		/// LinkedFiles and LinkedFile are also bare form names with no item segment, unlike the
		/// Files and FileProperties keys above.
		/// </summary>
		public const String LinkedFiles = "Fenvolin_Main_LinkedFilesForm";

		public const String LinkedFile = "Fenvolin_Main_LinkedFileForm";

		public const String RunWizard = "Fenvolin_Main_ObjectParametersTreeForm_RunWizard";

		/// <summary>
		/// The constant is ParametersCreationWizard, but the key names
		/// TablesFromParametersCreationWizard.
		/// </summary>
		public const String ParametersCreationWizard = "Fenvolin_Main_LangId_TablesFromParametersCreationWizard";

		/// <summary>
		/// ChooseControl and Version share the ChooseActiveX prefix. CreateNewManual between them
		/// belongs to ViewersGridForm.
		/// </summary>
		public const String ChooseControl = "Fenvolin_Main_ChooseActiveX_ChooseControl";

		public const String CreateNewManual = "Fenvolin_Main_ViewersGridForm_CreateNewManual";

		public const String Version = "Fenvolin_Main_ChooseActiveX_Version";

		public const String ViewerProperties = "Fenvolin_Main_ViewersEditForm_ViewerProperties";

		/// <summary>
		/// The linked collection keys come in a list, single and properties set, each from its own
		/// form: ComponentCollectionsForm, ComponentCollectionForm and
		/// LinkedComponentCollectionEditForm.
		/// </summary>
		public const String LinkedComponentCollections = "Fenvolin_Main_ComponentCollectionsForm_LinkedCollections";

		public const String LinkedComponentCollection = "Fenvolin_Main_ComponentCollectionForm_LinkedCollection";

		public const String LinkedCollectionProperties = "Fenvolin_Main_LinkedComponentCollectionEditForm_LinkedCollectionProperties";

		public const String ViewExtensions = "Fenvolin_Main_ExtensionsGridForm_ViewExtensions";

		public const String Viewers = "Fenvolin_Main_ExtViewersGridForm_Viewers";

		/// <summary>
		/// The constant ends in Properties but the key ends in ViewExtension.
		/// </summary>
		public const String ViewExtensionProperties = "Fenvolin_Main_ExtensionsEditForm_ViewExtension";

		public const String ChooseViewer = "Fenvolin_Main_ChooseViewer_ChooseViewer";

		public const String ComponentInheritance = "Fenvolin_Main_ComponentInheritance";

		public const String InheritedComponents = "Fenvolin_Main_InheritedComponents";

		public const String LinkedFilesViewer = "Fenvolin_Main_BaseNomenclatureGridForm_LinkedFilesViewer";

		public const String Viewer = "Fenvolin_Main_FilesGridForm_Viewer";

		/// <summary>
		/// The linked calculated document keys cover the documents list, the specification items
		/// list and the properties caption. Two of them share CalcDocsForLinkedCollectionGridForm.
		/// </summary>
		public const String LinkedCalculatedDocuments = "Fenvolin_Main_CalcDocsForLinkedCollectionGridForm_LinkedCalculatedDocuments";

		public const String LinkedCalculatedDocumentSpecificationItems = "Fenvolin_Main_CalcSpecForLinkedCollectionForm_LinkedCalculatedDocumentSpecificationItems";

		public const String LinkedCalculatedDocumentProperties = "Fenvolin_Main_CalcDocsForLinkedCollectionGridForm_LinkedCalculatedDocumentProperties";

		public const String UpdateActiveXInterops = "Fenvolin_Main_ViewersGridForm_UpdateActiveXInterops";

		/// <summary>
		/// The constant and key name a refusal to delete a viewer that file types still use.
		/// Whatever the entry holds is shown as is.
		/// </summary>
		public const String CanNotDeleteThisViewerIsUsedForViewThisFileTypes = "Fenvolin_Main_ViewersGridForm_CanNotDeleteThisViewerIsUsedForViewThisFileTypes";

		public const String SetPassword = "Fenvolin_Main_SetPassword";

		/// <summary>
		/// The TasksGridForm keys hold the list caption, the Executor band and the Task, date and
		/// state columns. TypeExecutorColumn uses TaskGridForm, without the s, which makes it a
		/// separate prefix.
		/// </summary>
		public const String Tasks = "Fenvolin_Main_TasksGridForm_Tasks";

		public const String ExecutorBand = "Fenvolin_Main_TasksGridForm_Executor";

		public const String Task = "Fenvolin_Main_TasksGridForm_Task";

		public const String StartDateColumn = "Fenvolin_Main_TasksGridForm_StartDate";

		public const String FinishDateColumn = "Fenvolin_Main_TasksGridForm_FinishDate";

		public const String StatusNotationColumn = "Fenvolin_Main_TasksGridForm_State";

		public const String TypeExecutorColumn = "Fenvolin_Main_TaskGridForm_Type";

		public const String TaskItemProperties = "Fenvolin_Main_BaseTasksForm_TaskItemProperties";

		/// <summary>
		/// The material and labour resource keys each come in plain, planned and finished forms for
		/// the list, the single item and the properties caption. Each variant is its own entry, so
		/// planned and finished views can be captioned differently.
		/// </summary>
		public const String MaterialResources = "Fenvolin_Main_MaterialResourcesForm_MaterialResources";

		public const String PlannedMaterialResources = "Fenvolin_Main_MaterialResourcesForm_PlannedMaterialResources";

		public const String FinishedMaterialResources = "Fenvolin_Main_MaterialResourcesForm_FinishedMaterialResources";

		public const String MaterialResource = "Fenvolin_Main_MaterialResourceForm_MaterialResource";

		public const String LabourResources = "Fenvolin_Main_LabourResourcesForm_LabourResources";

		public const String PlannedLabourResources = "Fenvolin_Main_LabourResourcesForm_PlannedLabourResources";

		public const String FinishedLabourResources = "Fenvolin_Main_LabourResourcesForm_FinishedLabourResources";

		public const String LabourResource = "Fenvolin_Main_LabourResourceForm_LabourResource";

		public const String LabourResourceProperties = "Fenvolin_Main_LabourResourceEditForm_LabourResourceProperties";

		public const String PlannedLabourResourceProperties = "Fenvolin_Main_LabourResourceEditForm_PlannedLabourResourceProperties";

		public const String FinishedLabourResourceProperties = "Fenvolin_Main_LabourResourceEditForm_FinishedLabourResourceProperties";

		public const String MaterialResourceProperties = "Fenvolin_Main_MaterialResourceEditForm_MaterialResourceProperties";

		public const String PlannedMaterialResourceProperties = "Fenvolin_Main_MaterialResourceEditForm_PlannedMaterialResourceProperties";

		public const String FinishedMaterialResourceProperties = "Fenvolin_Main_MaterialResourceEditForm_FinishedMaterialResourceProperties";

		/// <summary>
		/// Dependent finished and base planned resource keys name the two sides of the link between
		/// finished and planned resources, one form per side and resource kind.
		/// </summary>
		public const String DependentFinishedMaterialResources = "Fenvolin_Main_DependentFinishedMaterialResourceForm_DependentFinishedMaterialResources";

		public const String DependentFinishedLabourResources = "Fenvolin_Main_DependentFinishedLabourResourceForm_DependentFinishedLabourResources";

		public const String BasePlannedMaterialResources = "Fenvolin_Main_BasePlannedMaterialResourceForm_BasePlannedMaterialResources";

		public const String BasePlannedLabourResources = "Fenvolin_Main_BasePlannedLabourResourceForm_BasePlannedLabourResources";

		/// <summary>
		/// Measure lives under MaterialResourceEditForm, not under the measure forms. Other screens
		/// that reuse it show that form's wording.
		/// </summary>
		public const String Measure = "Fenvolin_Main_MaterialResourceEditForm_Measure";

		public const String Batch = "Fenvolin_Main_MaterialResourcesGridForm_Batch";

		/// <summary>
		/// NomenclatureNotation and NomenclatureName use StepsGridForm. The same-named members of
		/// the Explosion class below return different keys.
		/// </summary>
		public const String NomenclatureNotation = "Fenvolin_Main_StepsGridForm_NomenclatureNotation";

		public const String NomenclatureName = "Fenvolin_Main_StepsGridForm_NomenclatureName";

		public const String StepNomenclatureItem = "Fenvolin_Main_LangId_StepNomenclatureItem";

		public const String StepProperties = "Fenvolin_Main_LangId_StepProperties";

		/// <summary>
		/// Start and completion messages for saving assemblies come as a pair under
		/// AssemblyFilesDataForm, next to CustomAssemblies, AddAssemblyFile and the duplicate file
		/// message.
		/// </summary>
		public const String SaveAssembliesToDatabase = "Fenvolin_Main_AssemblyFilesDataForm_SaveAssembliesToDatabase";

		public const String SaveAssembliesToDatabaseDone = "Fenvolin_Main_AssemblyFilesDataForm_SaveAssembliesToDatabaseDone";

		public const String CustomAssemblies = "Fenvolin_Main_AssemblyFilesDataForm_CustomAssemblies";

		public const String AddAssemblyFile = "Fenvolin_Main_AssemblyFilesDataForm_AddAssemblyFile";

		public const String ThisFileAlreadyExists = "Fenvolin_Main_AssemblyFilesDataForm_ThisFileAlreadyExists";

		/// <summary>
		/// Description, Caption and Procedures caption the macro procedures grid. The generic
		/// constant names return keys bound to that form only.
		/// </summary>
		public const String Description = "Fenvolin_Main_MacroProceduresGridForm_Description";

		public const String Caption = "Fenvolin_Main_MacroProceduresGridForm_Caption";

		public const String Procedures = "Fenvolin_Main_MacroProceduresGridForm_Procedures";

		/// <summary>
		/// The outer ClipboardViewer returns a Main_Plugin key. Clipboard.ClipboardViewer below
		/// returns a different key, so the qualified name decides which text appears.
		/// </summary>
		public const String ClipboardViewer = "Fenvolin_Main_Plugin_ClipboardViewer";

		public const String ViewLinkedFile = "Fenvolin_Main_LinkedFilesViewerForm_ViewLinkedFile";

		public const String ViewFile = "Fenvolin_Main_FilesViewerForm_ViewFile";

		public const String LicenseProperties = "Fenvolin_Main_LicenseForm_LicenseProperties";

		public const String MyObjectPermissions = "Fenvolin_Main_MyObjectPermissions";

		public const String ComponentBand = "Fenvolin_Main_ArrangedComponentsGridForm_ComponentBand";

		public const String AddFromComponentCollection = "Fenvolin_Main_AddFromComponentCollection";

		/// <summary>
		/// A module-level message key with no form segment, so any password form can use it.
		/// </summary>
		public const String EnterAndConfirmValidPassword = "Fenvolin_Main_EnterAndConfirmValidPassword";

		/// <summary>
		/// Object, ObjectName, ObjectNotation, ObjectType and Inheritance form a set of generic,
		/// module-level captions with no form segment.
		/// </summary>
		public const String Object = "Fenvolin_Main_Object";

		public const String ObjectName = "Fenvolin_Main_ObjectName";

		public const String ObjectNotation = "Fenvolin_Main_ObjectNotation";

		public const String ObjectType = "Fenvolin_Main_ObjectType";

		public const String Inheritance = "Fenvolin_Main_Inheritance";

		/// <summary>
		/// Each AlreadyExists key belongs to the grid that raises the matching message, such as
		/// ObjectTasksGridForm here and CalculatedSpecificationGridForm and StepsGridForm further
		/// down.
		/// </summary>
		public const String WorkNotationAlreadyExistsInThisObject = "Fenvolin_Main_ObjectTasksGridForm_WorkNotationAlreadyExistsInThisObject";

		/// <summary>
		/// The ComponentsTreeForm keys cover the source-info toggle, the source column, the
		/// inherited values toggle and two ways to add a child row.
		/// </summary>
		public const String ShowHideSourceComponentInfo = "Fenvolin_Main_ComponentsTreeForm_ShowHideSourceComponentInfo";

		public const String SourceComponent = "Fenvolin_Main_ComponentsTreeForm_SourceComponent";

		public const String ShowActualinheritedValues = "Fenvolin_Main_ComponentsTreeForm_ShowActualinheritedValues";

		public const String AddChildFromComponentCollection = "Fenvolin_Main_ComponentsTreeForm_AddChildFromComponentCollection";

		public const String CreateNewChild = "Fenvolin_Main_ComponentsTreeForm_CreateNewChild";

		public const String ContinueQuestion = "Fenvolin_Main_TaskCalculatedDocumentsGridForm_Continue";

		public const String NomenclatureNotationNameAlreadyExistsInThisSpecification = "Fenvolin_Main_CalculatedSpecificationGridForm_NomenclatureNotationNameAlreadyExistsInThisSpecification";

		public const String ComponentAlreadyExistsInThisTask = "Fenvolin_Main_StepsGridForm_ComponentAlreadyExistsInThisTask";

		public const String AddingItemsToSteps = "Fenvolin_Main_StepsGridForm_AddingItemsToSteps";

		/// <summary>
		/// The key's form segment is CounteragentLookupEditCtrl, a control rather than a form. The
		/// segment names any owner of the text.
		/// </summary>
		public const String TypePropertyNotSet = "Fenvolin_Main_CounteragentLookupEditCtrl_TypePropertyNotSet";

		/// <summary>
		/// Value returns the wizard parameter values key. EventDetails.Value below returns a
		/// separate event grid key.
		/// </summary>
		public const String Value = "Fenvolin_Main_WizardParameterValues_Value";

		public const String SavingChanges = "Fenvolin_Main_LangId_SavingChanges";

		/// <summary>
		/// AddingOf returns a StepsGridForm key ending in Adding. AddingItemsToSteps above is
		/// another key from the same form.
		/// </summary>
		public const String AddingOf = "Fenvolin_Main_StepsGridForm_Adding";

		/// <summary>
		/// The Excel workbook keys split between the blank editor, the workbook edit control and
		/// the report template editor. Save, load and the message about a closed workbook all
		/// belong to ExcelWorkBookEditCtrl.
		/// </summary>
		public const String BlankWorkBookMSExcel = "Fenvolin_Main_TemplateBlankEditForm_BlankWorkBookMSExcel";

		public const String SaveToMicrosoftExcelDocument = "Fenvolin_Main_ExcelWorkBookEditCtrl_SaveToMicrosoftExcelDocument";

		public const String LoadFromMicrosoftExcelDocument = "Fenvolin_Main_ExcelWorkBookEditCtrl_LoadFromMicrosoftExcelDocument";

		public const String ExcelWorkbookMustBeClosedBeforeSaving = "Fenvolin_Main_ExcelWorkBookEditCtrl_ExcelWorkbookMustBeClosedBeforeSaving";

		public const String ParameterValueNotSet = "Fenvolin_Main_WizardParameterValues_ParameterValueNotSet";

		public const String BaseWorkBookMSExcel = "Fenvolin_Main_ReportTemplateEditForm_BaseWorkBookMSExcel";

		public const String BlankProperties = "Fenvolin_Main_TemplateBlanksForm_BlankProperties";

		/// <summary>
		/// The key's form segment is AccountingDocumenteEditForm exactly as written; the entry is
		/// reached only through those characters.
		/// </summary>
		public const String SupplierNotBeEqualConsumer = "Fenvolin_Main_AccountingDocumenteEditForm_SupplierNotBeEqualConsumer";

		public const String QueryAlreadyExistsInThisReportTemplate = "Fenvolin_Main_TemplateQueriesGridForm_QueryAlreadyExistsInThisReportTemplate";

		/// <summary>
		/// The ShowActualInherited toggles for linked objects and parameters are module-level keys.
		/// The files and linked collections versions sit in the Archive and LinkedCollections
		/// classes.
		/// </summary>
		public const String ShowActualInheritedLinkedObjects = "Fenvolin_Main_ShowActualInheritedLinkedObjects";

		public const String AddingItemsToComponents = "Fenvolin_Main_AddingItemsToComponents";

		public const String ShowActualInheritedParameters = "Fenvolin_Main_ShowActualInheritedParameters";

		public const String ParameterFormTypes = "Fenvolin_Main_ShowParameterFormTypesGridForm_ParameterFormTypes";

		/// <summary>
		/// The supplier and consumer specification keys form a pair, as do the linked item, item
		/// and item properties keys further down. Each side has its own entry.
		/// </summary>
		public const String SupplierAccountingSpecification = "Fenvolin_Main_LangId_SupplierAccountingSpecification";

		public const String ConsumerAccountingSpecification = "Fenvolin_Main_LangId_ConsumerAccountingSpecification";

		public const String AddingItemsToOtherItems = "Fenvolin_Main_AddingItemsToOtherItems";

		public const String AddNomenclatureComponentCollection = "Fenvolin_Main_AddNomenclatureComponentCollection";

		public const String AssemblyFiles = "Fenvolin_Main_AssemblyFiles";

		/// <summary>
		/// The base and dependent keys for accounting and calculated documents each come as a list
		/// caption and a single-link caption, the latter from the link editing form.
		/// </summary>
		public const String BaseAccountingDocuments = "Fenvolin_Main_BaseAccountingDocumentsGridForm_BaseAccountingDocuments";

		public const String DependentAccountingDocuments = "Fenvolin_Main_DependentAccountingDocuments_DependentAccountingDocuments";

		public const String BaseAccountingDocument = "Fenvolin_Main_LinkedAccountingDocEditForm_BaseAccountingDocument";

		public const String DependentAccountingDocument = "Fenvolin_Main_LinkedAccountingDocEditForm_DependentAccountingDocument";

		public const String BaseCalculatedDocuments = "Fenvolin_Main_BaseCalculatedDocumentsForm_BaseCalculatedDocuments";

		/// <summary>
		/// The key keeps its own capitalisation in DependenTCalculatedDocuments. Exact string
		/// matching would reach the entry only with that same text.
		/// </summary>
		public const String DependentCalculatedDocuments = "Fenvolin_Main_DependentCalculatedDocumentsForm_DependenTCalculatedDocuments";

		public const String BaseCalculatedDocument = "Fenvolin_Main_RelationCalculatedDocEditForm_BaseCalculatedDocument";

		public const String DependentCalculatedDocument = "Fenvolin_Main_RelationCalculatedDocEditForm_DependentCalculatedDocument";

		/// <summary>
		/// BarCodes and BarCode come from their list and single forms, while BarCodeProperties uses
		/// the LangId segment.
		/// </summary>
		public const String BarCodes = "Fenvolin_Main_BarCodesForm_BarCodes";

		public const String BarCode = "Fenvolin_Main_BarCodeForm_BarCode";

		public const String BarCodeProperties = "Fenvolin_Main_LangId_BarCodeProperties";

		public const String ItemProperty = "Fenvolin_Main_CustomObjectEditForm_ItemProperty";

		/// <summary>
		/// Planned and finished steps each have a list key and a single key. Dependent and base
		/// step keys further down describe how a finished step links to a planned one.
		/// </summary>
		public const String PlannedSteps = "Fenvolin_Main_PlannedStepsForm_PlannedSteps";

		public const String PlannedStep = "Fenvolin_Main_PlannedStepForm_PlannedStep";

		public const String FinishedSteps = "Fenvolin_Main_FinishedStepsForm_FinishedSteps";

		public const String FinishedStep = "Fenvolin_Main_FinishedStepForm_FinishedStep";

		/// <summary>
		/// The form segment here and in the two resource messages nearby is DependendFinished,
		/// spelled that way in all three keys.
		/// </summary>
		public const String FinishedStepAlreadyExistsInThisPlannedStep = "Fenvolin_Main_DependendFinishedStepsGridForm_FinishedStepAlreadyExistsInThisPlannedStep";

		public const String FinishedMaterialResourceInThisPlannedMaterialResources = "Fenvolin_Main_DependendFinishedMaterialResourcesGridForm_FinishedMaterialResourceInThisPlannedMaterialResources";

		public const String DependentFinishedSteps = "Fenvolin_Main_FinishedStepsGridForm_DependendFinishedSteps";

		public const String BasePlannedSteps = "Fenvolin_Main_BasePlannedStepsGridForm_BasePlannedSteps";

		public const String LinkedCalculatedDocument = "Fenvolin_Main_CalcDocForLinkedCollectionEditForm_LinkedCalculatedDocument";

		/// <summary>
		/// The constant ends in SpecificationItemProperties, but the key ends in
		/// LinkedItemOfCalculatedDocumentDpecification; only the string reaches the resource.
		/// </summary>
		public const String LinkedCalculatedDocumentSpecificationItemProperties = "Fenvolin_Main_CalcSpecForLinkedCollectionEditForm_LinkedItemOfCalculatedDocumentDpecification";

		public const String FinishedLabourResourceInThisPlannedLabourResources = "Fenvolin_Main_DependendFinishedLabourResourcesGridForm_FinishedLabourResourceInThisPlannedLabourResources";

		public const String LinkedAccountingDocuments = "Fenvolin_Main_AccDocsForLinkedCollectionForm_LinkedAccountingDocuments";

		public const String LinkedAccountingDocument = "Fenvolin_Main_AccDocForLinkedCollectionEditForm_LinkedAccountingDocument";

		/// <summary>
		/// Consumer and supplier linked specification items each have a singular and a plural key.
		/// All four share the AccDocsSpecForLinkedComponentCollection stem.
		/// </summary>
		public const String ConsumerLinkedItemOfAccountingDocumentSpecification = "Fenvolin_Main_ConsumerAccDocsSpecForLinkedComponentCollection_LinkedItemOfAccountingDocumentSpecification";

		public const String ConsumerLinkedItemsOfAccountingDocumentSpecifications = "Fenvolin_Main_ConsumerAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocumentSpecifications";

		public const String SupplierLinkedItemOfAccountingDocumentSpecification = "Fenvolin_Main_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemOfAccountingDocumentSpecification";

		public const String SupplierLinkedItemsOfAccountingDocumentSpecifications = "Fenvolin_Main_SupplierAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocumentSpecifications";

		public const String ConsumerAccountingDocumentSpecificationItem = "Fenvolin_Main_LangId_ConsumerAccountingSpecificationItem";

		public const String SupplierAccountingDocumentSpecificationItem = "Fenvolin_Main_LangId_SupplierAccountingDocumentSpecificationItem";

		/// <summary>
		/// The constant is singular LinkedStep but the key ends in LinkedSteps. TaskNotation,
		/// TaskComment, BasePlannedStep and DependentFinishedStep share the LinkedStepItemGridForm
		/// prefix.
		/// </summary>
		public const String LinkedStep = "Fenvolin_Main_LinkedStepItemGridForm_LinkedSteps";

		public const String TaskNotation = "Fenvolin_Main_LinkedStepItemGridForm_TaskNotation";

		public const String TaskComment = "Fenvolin_Main_LinkedStepItemGridForm_TaskComment";

		public const String BasePlannedStep = "Fenvolin_Main_LinkedStepItemGridForm_BasePlannedStep";

		public const String DependentFinishedStep = "Fenvolin_Main_LinkedStepItemGridForm_DependentFinishedStep";

		/// <summary>
		/// BaseObject returns the LinkedStockDocumentsGridForm key ending in ObjectDocument.
		/// DependentDocument and OwnerType come from the same form.
		/// </summary>
		public const String BaseObject = "Fenvolin_Main_LinkedStockDocumentsGridForm_ObjectDocument";

		public const String DependentDocument = "Fenvolin_Main_LinkedStockDocumentsGridForm_DependentDocument";

		public const String LinkedWarehouseDocuments = "Fenvolin_Main_LinkedStockDocumentsGridForm_LinkedWarehouseDocuments";

		public const String AttachedQueries = "Fenvolin_Main_AttachedQueriesGridForm_AttachedQueries";

		/// <summary>
		/// ParameterMappings returns a key written with Mapings in both the form and the item
		/// segment.
		/// </summary>
		public const String ParameterMappings = "Fenvolin_Main_ParamMapingsForm_ParameterMapings";

		public const String ParameterMapping = "Fenvolin_Main_LangId_ParameterMapping";

		public const String MasterField = "Fenvolin_Main_ParamMapingsGridForm_MasterField";

		/// <summary>
		/// The configuration keys cover the list, the employees of a configuration and the
		/// configurations of an employee. The last two are separate forms and separate entries.
		/// </summary>
		public const String Configurations = "Fenvolin_Main_ConfigurationsGridForm_Configurations";

		public const String EmployeeConfigurations = "Fenvolin_Main_EmployeeConfigurationsForm_EmployeeConfigurations";

		public const String ConfigurationEmployees = "Fenvolin_Main_ConfigurationEmployeesForm_ConfigurationEmployees";

		/// <summary>
		/// Both the constant and its key use DelailForms.
		/// </summary>
		public const String DelailForms = "Fenvolin_Main_ShowDetailFormsForm_DelailForms";

		public const String FormParams = "Fenvolin_Main_DetailFormParamsGridForm_FormParams";

		/// <summary>
		/// AttachedForms and AttachedQueries are list captions, AttachedForm and AttachedQuery are
		/// editor captions, and AttachForm and AttachQuery are grid commands.
		/// </summary>
		public const String AttachedForms = "Fenvolin_Main_AttachedPlugInFormsForm_AttachedForms";

		public const String AttachedQuery = "Fenvolin_Main_AttachedQueryEditForm_AttachedQuery";

		public const String AttachedForm = "Fenvolin_Main_AttachedPlugInFormEditForm_AttachedForm";

		public const String Configuration = "Fenvolin_Main_ConfigurationEditForm_Configuration";

		public const String AttachForm = "Fenvolin_Main_AttachedPlugInFormsGridForm_AttachForm";

		public const String AttachQuery = "Fenvolin_Main_AttachedPlugInFormsGridForm_AttachQuery";

		/// <summary>
		/// The ribbon keys come in tab, group and command pairs, each with a list and an editor
		/// caption. Their keys say MainForm, MainTab or Main instead of Ribbon.
		/// </summary>
		public const String RibbonTabs = "Fenvolin_Main_MainPagesGridForm_MainFormRibbonTabs";

		/// <summary>
		/// The key spells the item MianFormRibbonTab.
		/// </summary>
		public const String RibbonTab = "Fenvolin_Main_MainTabEditForm_MianFormRibbonTab";

		public const String RibbonTabGroups = "Fenvolin_Main_MainTabGroupsForm_MainTabGroups";

		public const String RibbonTabGroup = "Fenvolin_Main_MainTabGroupEditForm_MainTabGroup";

		public const String RibbonCommands = "Fenvolin_Main_MainCommandsForm_MainFormRibbonCommands";

		public const String RibbonCommand = "Fenvolin_Main_MainCommandEditForm_MainFormRibbonCommand";

		public const String MainFormsOfTheConfiguration = "Fenvolin_Main_ConfigurationMainFormsGridForm_MainFormsOfTheConfiguration";

		/// <summary>
		/// The braces and the final period are part of the key string itself. Any change to these
		/// characters changes which resource entry is requested.
		/// </summary>
		public const String TabAlreadyExistsInThisConfiguration = "Fenvolin_Main_ConfigurationMainTabsGridForm_Tab{0}AlreadyExistsInThisConfiguration.";

		public const String TabGroupAlreadyExistsInThisConfigurationTabMainForm = "Fenvolin_Main_ConfigurationMainTabGroupsGridForm_TabGroupAlreadyExistsInThisConfigurationTabMainForm";

		public const String TopForms = "Fenvolin_Main_ShowFormListForm_TopForms";

		public const String Catalog = "Fenvolin_Main_MainCommandsGridForm_Catalog";

		public const String CustomCatalog = "Fenvolin_Main_MainCommandsGridForm_CustomCatalog";

		public const String Form = "Fenvolin_Main_RibbonCommandsGridForm_Form";

		public const String RibbonCommandQuery = "Fenvolin_Main_RibbonCommandsGridForm_Query";

		public const String RibbonCommandUserObject = "Fenvolin_Main_RibbonCommandsGridForm_UserObject";

		public const String FinishedStepProperties = "Fenvolin_Main_FinishedStepEditForm_FinishedStepProperties";

		public const String PlannedStepProperties = "Fenvolin_Main_PlannedStepEditForm_PlannedStepProperties";

		public const String ConsumerAccountingDocumentSpecificationItemProperties = "Fenvolin_Main_ConsumerAccountingSpecificationEditForm_ConsumerAccountingDocumentSpecificationItemProperties";

		public const String SupplierAccountingDocumentSpecificationItemProperties = "Fenvolin_Main_SupplierAccountingSpecificationEditForm_SupplierAccountingDocumentSpecificationItemProperties";

		public const String ExecutorType = "Fenvolin_Main_ObjectTasksGridForm_ExecutorType";

		public const String ExecutorNotation = "Fenvolin_Main_ObjectTasksGridForm_ExecutorNotation";

		public const String ExecutorName = "Fenvolin_Main_ObjectTasksGridForm_ExecutorName";

		public const String GanttChart = "Fenvolin_Main_ObjectTasksGridForm_GanttChart";

		/// <summary>
		/// This key also carries braces and a final period inside the string. The entry name must
		/// include them exactly.
		/// </summary>
		public const String TheFormIsAlreadyIncludedInConfiguration = "Fenvolin_Main_DetailFormConfigurationsGridForm_TheFormIsAlreadyIncludedIn{0}Configuration.";

		/// <summary>
		/// The key contains an apostrophe and a final period, unlike almost every other key. Both
		/// belong to the lookup string.
		/// </summary>
		public const String CurrentUserDoesntHaveAnyConfigurations = "Fenvolin_Main_AttachedPlugInFormsGridForm_CurrentUserDoesn'tHaveAnyConfigurations.";

		/// <summary>
		/// ConsumedResourceProperties uses the LangId segment, while the singular and plural
		/// captions after it come from the edit and list forms.
		/// </summary>
		public const String ConsumedResourceProperties = "Fenvolin_Main_LangId_ConsumedResourceProperties";

		public const String ConsumedResourceCaption = "Fenvolin_Main_ConsumedResourceEditForm_ConsumedResource";

		public const String ConsumedResourcesCaption = "Fenvolin_Main_ConsumedResourcesForm_ConsumedResourcesCaption";

		/// <summary>
		/// Both usage keys belong to serial number forms, named by SNUsage, and list where a serial
		/// number appears.
		/// </summary>
		public const String UsageInCalculatedDocumentSpecificationItems = "Fenvolin_Main_SNUsageInClSpecificationForm_UsageInCalculatedDocumentSpecificationItems";

		public const String UsageInConsumedResources = "Fenvolin_Main_SNUsageInConsumedResourcesForm_UsageInConsumedResources";

		public const String OwnerType = "Fenvolin_Main_LinkedStockDocumentsGridForm_OwnerType";

		/// <summary>
		/// The closing module-level keys have no form segment apart from the category key.
		/// Document_Label is the only outer constant with an underscore in its name.
		/// </summary>
		public const String ChooseObject = "Fenvolin_Main_ChooseObject";

		public const String Document_Label = "Fenvolin_Main_Document_Label";

		public const String ObjectTypeCatalogFormNotSpecified = "Fenvolin_Main_ObjectTypeCatalogFormNotSpecified";

		public const String AdministrationCategoryCaption = "Fenvolin_Main_Category_Administration";

		public const String CreatorBand = "Fenvolin_Main_CreatorBand";

		/// <summary>
		/// Идентификаторы ресурсных строк оснастки Буфер обмена
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class Clipboard
		{
			/// <summary>
			/// The Clipboard keys use a Spy segment instead of Main. The verbatim @ strings hold no
			/// escape sequences, so they match the same text written without @.
			/// </summary>
			public const String NoDataAvailable         = @"Fenvolin_Spy_Clipboard_NoDataAvailable";

			public const String NoDataAvailableMessage  = @"Fenvolin_Spy_Clipboard_NoDataAvailableMessage";

			public const String ClipboardViewer         = @"Fenvolin_Spy_ClipboardViewer";
		}

		/// <summary>
		/// Keys for the menu and category entries the main plug-in adds. Several share member names
		/// with outer constants, such as Employees and Roles, but return different strings, so the
		/// qualified name decides the text.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class PlugIn
		{
			public const string CatalogsCategory = @"Fenvolin_Main_Plugin_CatalogsCategory";

			public const string CatalogsMenu = @"Fenvolin_Main_Plugin_CatalogsMenu";

			/// <summary>
			/// AdministrationMenu returns a key without a Menu suffix, unlike CatalogsMenu above.
			/// AdministrationCategoryCaption in the outer class is another, separate key.
			/// </summary>
			public const string AdministrationMenu  = "Fenvolin_Main_Plugin_Administration";

			public const string ObjectTypes = "Fenvolin_Main_Plugin_ObjectTypes";

			public const string LinkTypes = "Fenvolin_Main_Plugin_LinkTypes";

			public const string Employees = "Fenvolin_Main_Plugin_Employees";

			public const string Roles = "Fenvolin_Main_Plugin_Roles";

			public const string EventTypes = "Fenvolin_Main_Plugin_EventTypes";

			public const string Events = "Fenvolin_Main_Plugin_Events";

			public const string Sessions = "Fenvolin_Main_Plugin_Sessions";

			public const string Permissions = "Fenvolin_Main_Plugin_Permissions";

			public const string Icons = "Fenvolin_Main_Plugin_Icons";

			public const string Measures = "Fenvolin_Main_Plugin_Measures";

			public const string Parameters = "Fenvolin_Main_Plugin_Parameters";

			public const string Divisions = "Fenvolin_Main_Plugin_Divisions";

			public const string Queries = "Fenvolin_Main_Plugin_Queries";

			/// <summary>
			/// Statuses returns the Plugin key ending in States, matching neither the outer
			/// Statuses key nor the constant name.
			/// </summary>
			public const string Statuses = "Fenvolin_Main_Plugin_States";

			public const string Nomenclature = "Fenvolin_Main_Plugin_Nomenclature";

			public const string CalculatedDocuments = "Fenvolin_Main_Plugin_CalculatedDocuments";

			public const string AccountingDocuments = "Fenvolin_Main_Plugin_AccountingDocuments";

			/// <summary>
			/// The constant and its key both use NomenclatureRegistraionCards; the outer
			/// RegistrationCards key is a different entry.
			/// </summary>
			public const string NomenclatureRegistraionCards = "Fenvolin_Main_Plugin_NomenclatureRegistraionCards";

			public const string ReportTemplates = "Fenvolin_Main_Plugin_ReportTemplates";

			public const string Macros = "Fenvolin_Main_Plugin_Macros";

			public const string Viewers = "Fenvolin_Main_Plugin_Viewers";

			public const string ViewExtensions = "Fenvolin_Main_Plugin_ViewExtensions";

			/// <summary>
			/// Tasks is the only member here with a LangId segment instead of Plugin.
			/// </summary>
			public const string Tasks = "Fenvolin_Main_LangId_Tasks";

			public const string Workspace = "Fenvolin_Main_Plugin_Workspace";

			public const string Messages = "Fenvolin_Main_Plugin_Messages";

			public const string ImportLicenseFile = "Fenvolin_Main_Plugin_ImportLicenseFile";

			public const string CustomObjects = "Fenvolin_Main_Plugin_CustomObjects";

			public const string CustomObject = "Fenvolin_Main_Plugin_CustomObject";

			public const string SearchByBarCode = "Fenvolin_Main_Plugin_SearchByBarCode";

			public const string Import = "Fenvolin_Main_Plugin_Import";

			/// <summary>
			/// CustomObjectTypes returns a key from CustomObjectTypesForm, not the Plugin segment
			/// used by the rest of this class.
			/// </summary>
			public const string CustomObjectTypes = "Fenvolin_Main_CustomObjectTypesForm_CustomObjectTypes";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк формы QueriesGridForm
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class QueriesGridForm
		{
			/// <summary>
			/// The tabs only line up the columns; they have no effect on the strings.
			/// </summary>
			public const string QueryParameters									= "Fenvolin_Main_QueriesGridForm_QueryParameters";
			public const string QueryData										= "Fenvolin_Main_QueriesGridForm_QueryData";			
			public const string ExecuteQuery									= "Fenvolin_Main_QueriesGridForm_ExecuteQuery";
			/// <summary>
			/// Shown when a query cannot be loaded from the database, by its constant name. The key
			/// spells out the whole message in its item segment.
			/// </summary>
			public const string CannotLoadTheQueryFromTheDatabaseTheQueryHasProbablyBeenDeleted = "Fenvolin_Main_QueriesGridForm_CannotLoadTheQueryFromTheDatabaseTheQueryHasProbablyBeenDeleted";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк для модуля Сообщения
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		public class Messages
		{
			/// <summary>
			/// Attachments is the caption key; AddObjects, AddFiles and HowToAttachObjects extend
			/// it with the Attachments segment.
			/// </summary>
			public const String Attachments				= "Fenvolin_Main_Attachments";

			public const String AddObjects				= "Fenvolin_Main_Attachments_AddObjects";
			
			public const String AddFiles				=	"Fenvolin_Main_Attachments_AddFiles";
			
			public const String HowToAttachObjects		= "Fenvolin_Main_Attachments_HowToAttachObjects";

			/// <summary>
			/// Folders, the recipient keys and the message command keys form the messages module's
			/// set, under Main, Recipients or Messages segments.
			/// </summary>
			public const String Folders					= "Fenvolin_Main_Messages_Folders";

			public const String RecipientProperties		= "Fenvolin_Main_RecipientProperties";

			public const String Recipients				= "Fenvolin_Main_Recipients";

			public const String AddEmployee				= "Fenvolin_Main_Recipients_AddEmployee";

			public const String AddDivision				= "Fenvolin_Main_Recipients_AddDivision";
	
			/// <summary>
			/// AddWorker and AddRole use the Messages segment, while AddEmployee and AddDivision
			/// above use Recipients. They are separate entries despite being similar commands.
			/// </summary>
			public const String AddWorker				= "Fenvolin_Main_Messages_AddWorker";

			public const String AddRole					= "Fenvolin_Main_Messages_AddRole";

			/// <summary>
			/// string and String name the same type, so mixing the two spellings here changes
			/// nothing.
			/// </summary>
			public const string MessagesCaption			= "Fenvolin_Main_Messages";

			public const string MessageCaption			= "Fenvolin_Main_Message";

			/// <summary>
			/// Send, the reply and forward commands, read state, and folder copy and move keys are
			/// the command captions for the messages module.
			/// </summary>
			public const String Send					=	"Fenvolin_Main_Messages_Send";

			public const String ReplyToSender			= "Fenvolin_Main_Messages_ReplyToSender";

			public const String ReplyToAll				= "Fenvolin_Main_Messages_ReplyToAll";

			public const String Forward					= "Fenvolin_Main_Messages_Forward";

			public const String MarkAsRead				= "Fenvolin_Main_Messages_MarkAsRead";

			public const String MarkAsUnread				= "Fenvolin_Main_Messages_MarkAsUnread";

			public const String CopyToFolder				= "Fenvolin_Main_Messages_CopyToFolder";

			public const String MoveToFolder				= "Fenvolin_Main_Messages_MoveToFolder";

			public const String Re						= "Fenvolin_Main_Messages_Re";

			public const String Fw						= "Fenvolin_Main_Messages_Fw";

			/// <summary>
			/// SourceMessage and ToChooseRecipients complete the set, and MessageProperties
			/// captions the message editor.
			/// </summary>
			public const String SourceMessage			= "Fenvolin_Main_Messages_SourceMessage";

			public const String ToChooseRecipients		= "Fenvolin_Main_Messages_ToChooseRecipients";

			public const string MessageProperties		= "Fenvolin_Main_Messages_MessageProperties";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк формы ArchiveCtrl
		/// </summary>
		public class Archive
		{
			/// <summary>
			/// Archive has no ComVisible attribute, unlike the classes above. Its keys caption the
			/// archive and the inherited files toggle.
			/// </summary>
			public const String ArchiveCaption				= "Fenvolin_Main_Archive";

			public const String ShowActualInheritedFiles	= "Fenvolin_Main_Archive_ShowActualInheritedFiles";

			/// <summary>
			/// StoreFileAsExternal and StoreFileInDatabase name the two storage choices for a file.
			/// The UserFiles class below has its own separate keys for the same choice.
			/// </summary>
			public const String StoreFileAsExternal			= "Fenvolin_Main_Archive_StoreFileAsExternal";

			public const String StoreFileInDatabase			= "Fenvolin_Main_Archive_StoreFileInDatabase";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк формы LinkedCollections
		/// </summary>
		public class LinkedCollections
		{
			/// <summary>
			/// The key uses the Collections segment, not the class name LinkedCollections.
			/// </summary>
			public const String ShowActualInheritedLinkedCollections	= "Fenvolin_Main_Collections_ShowActualInheritedLinkedCollections";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк формы ExplosionGridForm
		/// </summary>
		public class Explosion
		{
			/// <summary>
			/// The Explosion keys caption the columns of an explosion grid: nomenclature and
			/// collection name and notation, the inherited flag and the component number.
			/// </summary>
			public const String NomenclatureName				= "Fenvolin_Main_Explosion_NomenclatureName";

			public const String NomenclatureNotation			= "Fenvolin_Main_Explosion_NomenclatureNotation";

			public const String CollectionName					= "Fenvolin_Main_Explosion_CollectionName";

			public const String CollectionNotation				= "Fenvolin_Main_Explosion_CollectionNotation";

			public const String Inherited						= "Fenvolin_Main_Explosion_Inherited";

			public const String ComponentNumber					= "Fenvolin_Main_Explosion_ComponentNumber";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк формы ComponentsTreeForm
		/// </summary>
		public class Components
		{
			/// <summary>
			/// The constant says Support, but the key ends in ThisClassDoesNotSuppotQuerySaving;
			/// the lookup uses the key.
			/// </summary>
			public const String ThisClassDoesNotSupportQuerySaving			= "Fenvolin_Main_Components_ThisClassDoesNotSuppotQuerySaving";

			/// <summary>
			/// Renumbering comes with and without hierarchy, plus a question and a progress key.
			/// </summary>
			public const String RenumerateComponents						= "Fenvolin_Main_Components_RenumerateComponents";

			public const String RenumerateComponentsWithHierarchy			= "Fenvolin_Main_Components_RenumerateComponentsWithHierarchy";

			public const String RenumerateItemsQuestion						= "Fenvolin_Main_Components_RenumerateItemsQuestion";

			public const String RenumeratingItemsProcess					= "Fenvolin_Main_Components_RenumeratingItemsProcess";

			/// <summary>
			/// Both the constant and the key use OwnerNomeclatureID.
			/// </summary>
			public const String OwnerNomeclatureID							= "Fenvolin_Main_Components_OwnerNomeclatureID";

			/// <summary>
			/// CancelInheritance and CancelInheritanceOfSelectedRows are separate entries, so the
			/// single and multi-row commands can be worded differently.
			/// </summary>
			public const String CancelInheritance							= "Fenvolin_Main_Components_CancelInheritance";

			public const String CancelInheritanceOfSelectedRows				= "Fenvolin_Main_Components_CancelInheritanceOfSelectedRows";
		}


		/// <summary>
		/// Идентификаторы ресурсных строк формы Security
		/// </summary>
		public class Security
		{
			/// <summary>
			/// The Security keys cover membership properties, roles, divisions, staff and
			/// permission rules, all under the Security segment.
			/// </summary>
			public const String EmployeeMembershipProperties			= "Fenvolin_Main_Security_EmployeeMembershipProperties";

			public const String DivisionMemberProperties				= "Fenvolin_Main_Security_DivisionMemberProperties";
			
			public const String Role									= "Fenvolin_Main_Security_Role";

			public const String Membership								= "Fenvolin_Main_Security_Membership";

			public const String Members									= "Fenvolin_Main_Security_Members";

			public const String Division								= "Fenvolin_Main_Security_Division";

			public const String Staff									= "Fenvolin_Main_Security_Staff";

			public const String PermissionRules							= "Fenvolin_Main_Security_PermissionRules";

			public const String PermissionRuleProperties				= "Fenvolin_Main_Security_PermissionRuleProperties";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк модуля Workflow
		/// </summary>
		public class Workflow
		{
			/// <summary>
			/// The signature commands use the Workflow segment, but the worker and signature list
			/// keys after them use Security even though they live in this class.
			/// </summary>
			public const String PutSignature = "Fenvolin_Main_Workflow_PutSignature";
			
			public const String CancelSignature = "Fenvolin_Main_Workflow_CancelSignature";

			public const String SignatureProperties = "Fenvolin_Main_Workflow_SignatureProperties";

			public const String WorkerProperties = "Fenvolin_Main_Security_WorkerProperties";

			public const String Worker = "Fenvolin_Main_Security_Worker";

			public const String Signatures = "Fenvolin_Main_Security_Signatures";

			public const String Signature = "Fenvolin_Main_Security_Signature";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк формы EventDetailsGridForm
		/// </summary>
		public class EventDetails
		{
			/// <summary>
			/// Old, New, Value, Type and Name caption the columns of the event details grid. Their
			/// short member names stay unique only inside this class.
			/// </summary>
			public const String Old									= @"Fenvolin_Main_EventDetailsGridForm_Old";
			
			public const String New									= @"Fenvolin_Main_EventDetailsGridForm_New";

			public const String Value								= @"Fenvolin_Main_EventDetailsGridForm_Value";

			public const String Type								= @"Fenvolin_Main_EventDetailsGridForm_Type";

			public const String Name								= @"Fenvolin_Main_EventDetailsGridForm_Name";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк формы QueryEditForm
		/// </summary>
		public class QueryEditForm
		{
			/// <summary>
			/// The message key belongs to the query editor alone, as its class name and key segment
			/// show.
			/// </summary>
			public const String ThisFeatureIsNotImplemented		= @"Fenvolin_Main_QueryEditForm_ThisFeatureIsNotImplemented";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк формы ObjectTypePermissionEditForm
		/// </summary>
		public class ObjectTypePermissionEditForm
		{
			/// <summary>
			/// The only key for the object type permission editor.
			/// </summary>
			public const String ObjectTypesPermissionProperties		= @"Fenvolin_Main_ObjectTypePermissionEditForm_ObjectTypesPermissionProperties";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк EmployeesGridForm
		/// </summary>
		public class EmployeesGridForm
		{
			/// <summary>
			/// The EmployeesGridForm commands cover restoring accounts and logins, the active-only
			/// filter and switching an employee between active and inactive.
			/// </summary>
			public const String RestoreInvalidDatabaseAccounts		= "Fenvolin_Main_EmployeesGridForm_RestoreInvalidDatabaseAccounts";
			
			public const String RestoreLogins						= "Fenvolin_Main_EmployeesGridForm_RestoreLogins";

			public const String ShowActiveOnly						= "Fenvolin_Main_EmployeesGridForm_ShowActiveOnly";

			public const String MakeActive							= "Fenvolin_Main_EmployeesGridForm_MakeActive";

			public const String MakeInactive						= "Fenvolin_Main_EmployeesGridForm_MakeInactive";
		}

		/// <summary>
		/// Logging is the one nested class with no summary comment. Its keys caption a
		/// logging-level menu and combo.
		/// </summary>
		public class Logging
		{
			/// <summary>
			/// The three levels have a caption and a description each: no logging, events only and
			/// full logging. The level menu and the combo have their own captions.
			/// </summary>
			public const String LoggingLevelMenuCaption				= "Fenvolin_Main_Logging_LoggingLevelMenuCaption";

			public const String NoLoggingMenuItemCaption			= "Fenvolin_Main_Logging_NoLoggingMenuItemCaption";
			
			public const String EventsOnlyMenuItemCaption			= "Fenvolin_Main_Logging_EventsOnlyMenuItemCaption";
			
			public const String FullLoggingMenuItemCaption			= "Fenvolin_Main_Logging_FullLoggingMenuItemCaption";
			
			public const String NoLoggingMenuItemDescription		= "Fenvolin_Main_Logging_NoLoggingMenuItemDescription";
			
			public const String EventsOnlyMenuItemDescription		= "Fenvolin_Main_Logging_EventsOnlyMenuItemDescription";

			public const String FullLoggingMenuItemDescription		= "Fenvolin_Main_Logging_FullLoggingMenuItemDescription";

			public const String LoggingLevelComboCaption			= "Fenvolin_Main_Logging_LoggingLevelComboCaption";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк формы SessionsGridForm
		/// </summary>
		public class SessionsGridForm
		{
			/// <summary>
			/// The class is named SessionsGridForm, but its key uses the Sessions segment.
			/// </summary>
			public const String CloseOrphanedSessionsCaption		= "Fenvolin_Main_Sessions_CloseOrphanedSessionsCaption";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк формы ReportingForm
		/// </summary>
		public class Reporting
		{
			/// <summary>
			/// This key has no Reporting segment, unlike the rest of the class.
			/// </summary>
			public const String NotSupoortedByOldReporter			= "Fenvolin_Main_NotSupoortedByOldReporter";

			/// <summary>
			/// The added, skipped and failed counts come as singular and plural pairs, plus a
			/// none-added key. The plural keys end in Template in their item segment, and callers
			/// pick the key for the case at hand.
			/// </summary>
			public const String NoReportsAdded						= "Fenvolin_Main_Reporting_NoReportsAdded";

			public const String AddedOneReport						= "Fenvolin_Main_Reporting_AddedOneReport";

			public const String AddedNumberOfReportsTemplate		= "Fenvolin_Main_Reporting_AddedNumberOfReportsTemplate";

			public const String SkippedNonReportFileTemplate		= "Fenvolin_Main_Reporting_SkippedNonReportFileTemplate";

			public const String SkippedNumberOfNonReportFilesTemplate = "Fenvolin_Main_Reporting_SkippedNumberOfNonReportFilesTemplate";

			public const String FailedFileTemplate					= "Fenvolin_Main_Reporting_FailedFileTemplate";

			public const String FailedNumberOfFilesTemplate			= "Fenvolin_Main_Reporting_FailedNumberOfFilesTemplate";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк формы DatabaseForm
		/// </summary>
		public class Database
		{
			/// <summary>
			/// The one key for the database management form.
			/// </summary>
			public const String DatabaseManagement			= "Fenvolin_Main_Database_DatabaseManagement";
		}

		/// <summary>
		/// Идентификаторы ресурсных строк параметров файлов
		/// </summary>
		public class UserFiles
		{
			/// <summary>
			/// The UserFiles keys caption the default drag-and-drop action combo. Each choice,
			/// linking or storing in the database, has a caption and a description key.
			/// </summary>
			public const String DragDropDefaultActionComboCaption = "Fenvolin_Main_UserFiles_DragDropDefaultActionComboCaption";

			public const String LinkFilesCaption = "Fenvolin_Main_UserFiles_LinkFilesCaption";

			public const String LinkFilesDescription = "Fenvolin_Main_UserFiles_LinkFilesDescription";

			public const String StoreToDatabaseCaption = "Fenvolin_Main_UserFiles_StoreToDatabaseCaption";

			public const String StoreToDatabaseDescription = "Fenvolin_Main_UserFiles_StoreToDatabaseDescription";

			/// <summary>
			/// LinkActionCaption and LinkActionTooltip are a caption and tooltip pair for the link
			/// action, separate from the LinkFiles pair above.
			/// </summary>
			public const String LinkActionCaption = "Fenvolin_Main_UserFiles_LinkActionCaption";

			public const String LinkActionTooltip = "Fenvolin_Main_UserFiles_LinkActionTooltip";
		}
	}
}
