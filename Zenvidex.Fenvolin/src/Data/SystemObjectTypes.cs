/*
 * Lists the system object kinds as fixed 64-bit values and tags most of them with attributes: a
 * Caption string, the type given to BizObjectListType for many objects and the type given to
 * SingleBizObjectListType for one. Code that reflects over these attributes can go from a kind to
 * its caption and its list types. Not every kind carries every attribute, so such code must handle
 * a missing one. The numbering has gaps and two negative members, so the values are fixed
 * identifiers rather than positions. The Guid and ComVisible attributes expose the enum to COM
 * under a fixed identity.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// System object kinds
	/// </summary>
	[Guid("07F97713-8D23-4cc5-8E14-EB8520486A73")]
	[ComVisible(true)]
	public enum SystemObjectTypes : long
	{
		/// <summary>
		/// Zero is the default of the enum, so an unset field or default(SystemObjectTypes) reads
		/// as Unknown; it carries no attributes.
		/// </summary>
		Unknown = 0L,

		/// <summary>
		/// A fully tagged kind: the Caption string plus the same type given to both
		/// BizObjectListType and SingleBizObjectListType, the pattern most members follow.
		/// </summary>
		[Caption("Fenvolin_Employees_Employee")]
		[BizObjectListType(typeof(Employees))]
		[SingleBizObjectListType(typeof(Employees))]
		Employees = 1L,

		[Caption("Fenvolin_Roles_Role")]
		[BizObjectListType(typeof(Roles))]
		[SingleBizObjectListType(typeof(Roles))]
		Roles = 2L,

		/// <summary>
		/// The values skip 3 and 4 here and 6 next, so the enum is not a dense range and a kind
		/// cannot be found by position or by counting members.
		/// </summary>
		[Caption("Fenvolin_Measures_Measure")]
		[BizObjectListType(typeof(Measures))]
		[SingleBizObjectListType(typeof(Measures))]
		Measures = 5L,

		/// <summary>
		/// The member and its list type are both Statuses, while its Caption string names workflow
		/// states.
		/// </summary>
		[Caption("Fenvolin_WorkflowStates_DocflowState")]
		[BizObjectListType(typeof(Statuses))]
		[SingleBizObjectListType(typeof(Statuses))]
		Statuses = 7L,

		[Caption("Fenvolin_Nomenclature_NomenclatureItem")]
		[BizObjectListType(typeof(Nomenclature))]
		[SingleBizObjectListType(typeof(Nomenclature))]
		Nomenclature = 8L,

		/// <summary>
		/// Carries no attributes, as LinkedMaterialResources below does, so a lookup of the Caption
		/// or of either list type finds nothing for it.
		/// </summary>
		LinkedLabourResources = 9L,

		LinkedMaterialResources = 10L,

		/// <summary>
		/// One of two kinds whose list types differ: Components for many objects and
		/// SingleComponents for one; MessageFolders is the other.
		/// </summary>
		[Caption("Fenvolin_Components_Component")]
		[BizObjectListType(typeof(Components))]
		[SingleBizObjectListType(typeof(SingleComponents))]
		Components = 11L,

		[Caption("Fenvolin_ParameterItems_ParameterItem")]
		[BizObjectListType(typeof(Parameters))]
		[SingleBizObjectListType(typeof(Parameters))]
		Parameters = 12L,

		/// <summary>
		/// Has a Caption but neither list type attribute, as DetailForms does later.
		/// </summary>
		[Caption("Fenvolin_ObjectTypeCategories_Categories")]
		Categories = 13L,

		[Caption("Fenvolin_FolderBase_Folders")]
		[BizObjectListType(typeof(Folders))]
		[SingleBizObjectListType(typeof(Folders))]
		Folders = 14L,

		/// <summary>
		/// The values jump from 14 to 19 here and from 19 to 22 next.
		/// </summary>
		[Caption("Fenvolin_MacrosName")]
		[BizObjectListType(typeof(Macros))]
		[SingleBizObjectListType(typeof(Macros))]
		Macros = 19L,

		[Caption("Fenvolin_Divisions_Divisions")]
		[BizObjectListType(typeof(Divisions))]
		[SingleBizObjectListType(typeof(Divisions))]
		Divisions = 22L,

		[Caption("Fenvolin_CalculatedDocuments_CalculatedDocuments")]
		[BizObjectListType(typeof(CalculatedDocuments))]
		[SingleBizObjectListType(typeof(CalculatedDocuments))]
		CalculatedDocuments = 25L,

		[Caption("Fenvolin_AccountingDocuments_AccountingDocuments")]
		[BizObjectListType(typeof(AccountingDocuments))]
		[SingleBizObjectListType(typeof(AccountingDocuments))]
		AccountingDocuments = 26L,

		[Caption("Fenvolin_LinkTypes_LinkTypes")]
		[BizObjectListType(typeof(LinkTypes))]
		[SingleBizObjectListType(typeof(LinkTypes))]
		LinkTypes = 27L,

		[Caption("Fenvolin_RegistrationCards_RegistrationCards")]
		[BizObjectListType(typeof(RegistrationCards))]
		[SingleBizObjectListType(typeof(RegistrationCards))]
		RegistrationCards = 28L,

		[Caption("Fenvolin_LinkedObjects_LinkedObjects")]
		[BizObjectListType(typeof(LinkedObjects))]
		[SingleBizObjectListType(typeof(LinkedObjects))]
		LinkedObjects = 29L,

		[Caption("Fenvolin_Queries_Queries")]
		[BizObjectListType(typeof(Queries))]
		[SingleBizObjectListType(typeof(Queries))]
		Queries = 32L,

		/// <summary>
		/// Has both list types but no Caption, as Files, MacroCustomizeForms, MacroEvents and
		/// CustomObjects also do.
		/// </summary>
		[BizObjectListType(typeof(ComponentCollections))]
		[SingleBizObjectListType(typeof(ComponentCollections))]
		ComponentCollections = 33L,

		[Caption("Fenvolin_SerialNumbers_SerialNumbers")]
		[BizObjectListType(typeof(SerialNumbers))]
		[SingleBizObjectListType(typeof(SerialNumbers))]
		SerialNumbers = 34L,

		[Caption("Fenvolin_NomenclatureBatchs_NomenclatureBatchs")]
		[BizObjectListType(typeof(NomenclatureBatches))]
		[SingleBizObjectListType(typeof(NomenclatureBatches))]
		NomenclatureBatches = 35L,

		[Caption("Fenvolin_ReportTemplates_ReportTemplates")]
		[BizObjectListType(typeof(ReportTemplates))]
		[SingleBizObjectListType(typeof(ReportTemplates))]
		ReportTemplates = 36L,

		/// <summary>
		/// The member is EventTypes, while its Caption string refers to events.
		/// </summary>
		[Caption("Fenvolin_Events_Events")]
		[BizObjectListType(typeof(EventTypes))]
		[SingleBizObjectListType(typeof(EventTypes))]
		EventTypes = 39L,

		[BizObjectListType(typeof(Files))]
		[SingleBizObjectListType(typeof(Files))]
		Files = 40L,

		[Caption("Fenvolin_CalculatedSpecifications_CalculatedDocumentSpecification")]
		[BizObjectListType(typeof(CalculatedSpecification))]
		[SingleBizObjectListType(typeof(CalculatedSpecification))]
		CalculatedSpecification = 43L,

		/// <summary>
		/// Carries no attributes.
		/// </summary>
		Forms = 44L,

		[Caption("Fenvolin_EmployeeReports_MyReports")]
		[BizObjectListType(typeof(EmployeeReports))]
		[SingleBizObjectListType(typeof(EmployeeReports))]
		EmployeeReports = 45L,

		/// <summary>
		/// Tagged only with BizObjectListType, so it has a list type for many objects but none for
		/// one and no Caption; Viewers, Extensions and ExtViewers follow the same pattern.
		/// </summary>
		[BizObjectListType(typeof(Filters))]
		Filters = 46L,

		[Caption("Fenvolin_LangId_MaterialConsumptions")]
		[BizObjectListType(typeof(CalculatedResourceConsumptions))]
		[SingleBizObjectListType(typeof(CalculatedResourceConsumptions))]
		CalculatedResourceConsumptions = 47L,

		/// <summary>
		/// Uses the same Caption string as CalculatedResourceConsumptions, so both kinds get the
		/// same caption.
		/// </summary>
		[Caption("Fenvolin_LangId_MaterialConsumptions")]
		[BizObjectListType(typeof(AccountingResourceConsumptions))]
		[SingleBizObjectListType(typeof(AccountingResourceConsumptions))]
		AccountingResourceConsumptions = 48L,

		[BizObjectListType(typeof(MacroCustomizeForms))]
		[SingleBizObjectListType(typeof(MacroCustomizeForms))]
		MacroCustomizeForms = 49L,

		/// <summary>
		/// Carries no attributes.
		/// </summary>
		MacroFormTypes = 50L,

		[BizObjectListType(typeof(MacroEvents))]
		[SingleBizObjectListType(typeof(MacroEvents))]
		MacroEvents = 51L,

		[Caption("Fenvolin_Files_LinkedFiles")]
		[BizObjectListType(typeof(LinkedFiles))]
		[SingleBizObjectListType(typeof(LinkedFiles))]
		LinkedFiles = 53L,

		[BizObjectListType(typeof(Viewers))]
		Viewers = 54L,

		[BizObjectListType(typeof(Extensions))]
		Extensions = 55L,

		/// <summary>
		/// Names Extensions as its list type, the same type the Extensions member uses.
		/// </summary>
		[BizObjectListType(typeof(Extensions))]
		ExtViewers = 56L,

		[Caption("Fenvolin_Task_Tasks")]
		[BizObjectListType(typeof(Tasks))]
		[SingleBizObjectListType(typeof(Tasks))]
		Tasks = 57L,

		/// <summary>
		/// Uses MessageFolders for many objects and SingleMessageFolders for one.
		/// </summary>
		[BizObjectListType(typeof(MessageFolders))]
		[SingleBizObjectListType(typeof(SingleMessageFolders))]
		MessageFolders = 58L,

		[Caption("Fenvolin_Messages_Messages")]
		[BizObjectListType(typeof(Messages))]
		[SingleBizObjectListType(typeof(Messages))]
		Messages = 59L,

		/// <summary>
		/// Tagged with Caption and SingleBizObjectListType only, so it has no list type for many
		/// objects; Members is the same.
		/// </summary>
		[Caption("Fenvolin_Security_Staff")]
		[SingleBizObjectListType(typeof(Staff))]
		Staff = 60L,

		/// <summary>
		/// The member name Members differs from its list type EmployeeMembership, so matching
		/// member names to type names would not connect them.
		/// </summary>
		[Caption("Fenvolin_Security_Membership")]
		[SingleBizObjectListType(typeof(EmployeeMembership))]
		Members = 61L,

		[Caption("Fenvolin_Workflow_Signatures")]
		[BizObjectListType(typeof(Signatures))]
		[SingleBizObjectListType(typeof(Signatures))]
		Signatures = 62L,

		[Caption("Fenvolin_MeasureConverting_MeasureConvertings")]
		[BizObjectListType(typeof(TranslationCoefficients))]
		[SingleBizObjectListType(typeof(TranslationCoefficients))]
		TranslationCoefficients = 63L,

		[Caption("Fenvolin_BarCodes_BarCodeList")]
		[BizObjectListType(typeof(BarCodes))]
		[SingleBizObjectListType(typeof(BarCodes))]
		BarCodes = 64L,

		[Caption("Fenvolin_Icons_Icons")]
		[BizObjectListType(typeof(Icons))]
		[SingleBizObjectListType(typeof(Icons))]
		Icons = 66L,

		[Caption("Fenvolin_LinkedComponentCollections_LinkedCollections")]
		[BizObjectListType(typeof(LinkedComponentCollections))]
		[SingleBizObjectListType(typeof(LinkedComponentCollections))]
		LinkedComponentCollections = 67L,

		[Caption("Fenvolin_AccountingSpecifications_ConsumerAccountingSpecification")]
		[BizObjectListType(typeof(ConsumerAccountingSpecification))]
		[SingleBizObjectListType(typeof(ConsumerAccountingSpecification))]
		ConsumerAccountingSpecification = 69L,

		[Caption("Fenvolin_AccountingSpecifications_SupplierAccountingSpecification")]
		[BizObjectListType(typeof(SupplierAccountingSpecification))]
		[SingleBizObjectListType(typeof(SupplierAccountingSpecification))]
		SupplierAccountingSpecification = 70L,

		[Caption("Fenvolin_ObjectTypes_PlannedStep")]
		[BizObjectListType(typeof(PlannedSteps))]
		[SingleBizObjectListType(typeof(PlannedSteps))]
		PlannedSteps = 71L,

		[Caption("Fenvolin_FinishedSteps_FinishedStep")]
		[BizObjectListType(typeof(FinishedSteps))]
		[SingleBizObjectListType(typeof(FinishedSteps))]
		FinishedSteps = 72L,

		[Caption("Fenvolin_Messages_Recipients")]
		[BizObjectListType(typeof(MessageRecipients))]
		[SingleBizObjectListType(typeof(MessageRecipients))]
		MessageRecipients = 73L,

		[Caption("Fenvolin_Messages_Attachments")]
		[BizObjectListType(typeof(MessageAttachments))]
		[SingleBizObjectListType(typeof(MessageAttachments))]
		MessageAttachments = 74L,

		[Caption("Fenvolin_ObjectTypes_ObjectParameter")]
		[BizObjectListType(typeof(ObjectParameters))]
		[SingleBizObjectListType(typeof(ObjectParameters))]
		ObjectParameters = 75L,

		[Caption("Fenvolin_TemplateQueries_ReportTemplateQuery")]
		[BizObjectListType(typeof(TemplateQueries))]
		[SingleBizObjectListType(typeof(TemplateQueries))]
		TemplateQueries = 76L,

		[Caption("Fenvolin_LabourResources_LabourResource")]
		[BizObjectListType(typeof(PlannedLabourResources))]
		[SingleBizObjectListType(typeof(PlannedLabourResources))]
		PlannedLabourResources = 77L,

		[Caption("Fenvolin_LangId_MateriaLResource")]
		[BizObjectListType(typeof(PlannedMaterialResources))]
		[SingleBizObjectListType(typeof(PlannedMaterialResources))]
		PlannedMaterialResources = 78L,

		[Caption("Fenvolin_ObjectTasks_ObjectTaskItem")]
		[BizObjectListType(typeof(ObjectTasks))]
		[SingleBizObjectListType(typeof(ObjectTasks))]
		ObjectTasks = 79L,

		/// <summary>
		/// LinkedSteps and LinkedStockDocuments carry no attributes, and value 82 between them and
		/// Configurations is unused.
		/// </summary>
		LinkedSteps = 80L,

		LinkedStockDocuments = 81L,

		[Caption("Fenvolin_Configurations_Configuration")]
		[BizObjectListType(typeof(Configurations))]
		[SingleBizObjectListType(typeof(Configurations))]
		Configurations = 83L,

		[Caption("Fenvolin_DetailForms_DetailForm")]
		DetailForms = 84L,

		[Caption("Fenvolin_LangId_Pages")]
		[BizObjectListType(typeof(RibbonTabs))]
		[SingleBizObjectListType(typeof(RibbonTabs))]
		RibbonTabs = 85L,

		[Caption("Fenvolin_LangId_Groups")]
		[BizObjectListType(typeof(RibbonTabGroups))]
		[SingleBizObjectListType(typeof(RibbonTabGroups))]
		RibbonTabGroups = 86L,

		[Caption("Fenvolin_MainCommands_Commands")]
		[BizObjectListType(typeof(RibbonCommands))]
		[SingleBizObjectListType(typeof(RibbonCommands))]
		RibbonCommands = 87L,

		[Caption("Fenvolin_ConfigurationMainTabs_MainTabConfigurations")]
		[BizObjectListType(typeof(RibbonTabConfigurations))]
		[SingleBizObjectListType(typeof(RibbonTabConfigurations))]
		RibbonTabConfigurations = 88L,

		[Caption("Fenvolin_ConfigurationMainTabGroups_MainFormTabGroupConfigurations")]
		[BizObjectListType(typeof(RibbonTabGroupConfigurations))]
		[SingleBizObjectListType(typeof(RibbonTabGroupConfigurations))]
		RibbonTabGroupConfigurations = 89L,

		[Caption("Fenvolin_ConfigurationMainCommands_ConfigurationMainFormRibbonTabGroupCommands")]
		[BizObjectListType(typeof(RibbonCommandConfigurations))]
		[SingleBizObjectListType(typeof(RibbonCommandConfigurations))]
		RibbonCommandConfigurations = 90L,

		/// <summary>
		/// PermissionTypes, DetailFormConfigurations and EmployeeConfigurations carry no
		/// attributes.
		/// </summary>
		PermissionTypes = 91L,

		[Caption("Fenvolin_ConsumedResources_ConsumedResources")]
		[BizObjectListType(typeof(ConsumedResources))]
		[SingleBizObjectListType(typeof(ConsumedResources))]
		ConsumedResources = 92L,

		DetailFormConfigurations = 93L,

		EmployeeConfigurations = 94L,

		[Caption("Fenvolin_MaterialResources_FinishedMaterialResourcesCaption")]
		[BizObjectListType(typeof(FinishedMaterialResources))]
		[SingleBizObjectListType(typeof(FinishedMaterialResources))]
		FinishedMaterialResources = 95L,

		[Caption("Fenvolin_LabourResources_FinishedLabourResourcesCaption")]
		[BizObjectListType(typeof(FinishedLabourResources))]
		[SingleBizObjectListType(typeof(FinishedLabourResources))]
		FinishedLabourResources = 96L,

		/// <summary>
		/// Value 97 is unused, and Objects carries no attributes.
		/// </summary>
		Objects = 98L,

		/// <summary>
		/// ObjectTypes, at 99, is the highest value in the enum.
		/// </summary>
		[Caption("Fenvolin_ObjectTypes_ObjectType")]
		[BizObjectListType(typeof(ObjectTypes))]
		[SingleBizObjectListType(typeof(ObjectTypes))]
		ObjectTypes = 99L,

		/// <summary>
		/// Negative, so it sorts below Unknown and every positive kind; it carries no attributes.
		/// </summary>
		NotObjects = -1L,

		/// <summary>
		/// Also negative, with both list types but no Caption.
		/// </summary>
		[BizObjectListType(typeof(CustomObjects))]
		[SingleBizObjectListType(typeof(CustomObjects))]
		CustomObjects = -2L
	}
}
