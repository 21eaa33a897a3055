/*
 * Supplies localized captions and labels as read-only static properties of the internal partial
 * MainStrings class. Every getter follows the same path: it passes a fixed integer to
 * StringProtection.StringDecoder.Decode, uses the returned string as the resource name, and asks
 * ResourceManager for that entry in resourceCulture. The getters cache nothing, so each read is a
 * fresh lookup that reflects whatever resourceCulture holds at that moment. The properties share
 * only ResourceManager and resourceCulture, and they do not need to be called in any particular
 * order.
 */
namespace Zenvidex.Fenvolin.Main.Lang {
    internal partial class MainStrings {

        /// <summary>
        /// The integer passed to Decode is the only link between this property and its resource
        /// entry. Changing it points the property at a different entry. If the returned name
        /// matches no entry in the resolved culture or any of its fallbacks, GetString returns
        /// null, so a caller that assigns the result to a caption must be able to handle null.
        /// </summary>
        internal static string Fenvolin_Main_LangId_BarCodeProperties {
            get {
                // When resourceCulture is null, ResourceManager resolves against the current
                // thread's UI culture. Otherwise it walks from the given culture to its parent
                // cultures and then to the neutral resources. For example, with de-CH it tries
                // de-CH, then de, then the invariant set, and returns the first match.
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(75772), resourceCulture);
            }
        }

        /// <summary>
        /// Like every getter in this class, this one reads the string again on each access. A form
        /// that stores the value once keeps the old text after the culture changes, while a form
        /// that reads the property again gets the new text.
        /// </summary>
        internal static string Fenvolin_Main_LangId_BatchNumber {
            get {
                // GetString throws InvalidOperationException when the named entry exists but is
                // not a string. It throws MissingManifestResourceException when no resource set
                // can be found for the culture or the neutral fallback. Neither exception is
                // caught here, so both reach the code that reads the property.
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(55676), resourceCulture);
            }
        }

        /// <summary>
        /// The resource name comes from Decode, not from the property name. Renaming this property
        /// changes every caller but leaves the looked-up entry unchanged.
        /// </summary>
        internal static string Fenvolin_Main_LangId_ConsumedResourceProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(75848), resourceCulture);
            }
        }

        /// <summary>
        /// This specification caption and the item caption in the next property are separate
        /// entries. A translator must supply both, because one is never derived from the other.
        /// </summary>
        internal static string Fenvolin_Main_LangId_ConsumerAccountingSpecification {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(75942), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_ConsumerAccountingSpecificationItem {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(43200), resourceCulture);
            }
        }

        /// <summary>
        /// The singular caption here and the plural one in the next property are looked up
        /// independently. A culture that defines only one of them gets a translation for that one
        /// and the fallback text, or null, for the other.
        /// </summary>
        internal static string Fenvolin_Main_LangId_EventType {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(76046), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_EventTypes {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(76106), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_LinkType {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(9262), resourceCulture);
            }
        }

        /// <summary>
        /// Three related material consumption captions follow: a singular name, a properties title
        /// and a plural. Each has its own number and entry, so renaming one in the resources leaves
        /// the others unchanged.
        /// </summary>
        internal static string Fenvolin_Main_LangId_MaterialConsumption {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(76168), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_MaterialConsumptionProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(76248), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_MaterialConsumptions {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(76348), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_ParameterMapping {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(76430), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_Resource {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(55534), resourceCulture);
            }
        }

        /// <summary>
        /// The text is fetched at the moment the property is read, not when the class loads.
        /// Reading it while a save is in progress still performs an ordinary resource lookup on the
        /// calling thread.
        /// </summary>
        internal static string Fenvolin_Main_LangId_SavingChanges {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(40374), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_StepNomenclatureItem {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(76504), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_StepProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(76586), resourceCulture);
            }
        }

        /// <summary>
        /// The supplier item caption here and the consumer item caption above are independent
        /// entries. A shared wording in one language does not let one property reuse the other's
        /// key.
        /// </summary>
        internal static string Fenvolin_Main_LangId_SupplierAccountingDocumentSpecificationItem {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(43312), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_SupplierAccountingSpecification {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(76656), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_TablesFromParametersCreationWizard {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(76760), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_Tasks {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(76870), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_UniqueIdentifier {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(76922), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_UsedFor {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(55620), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LangId_WithdrawDocument {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(11878), resourceCulture);
            }
        }

        /// <summary>
        /// Property names follow the pattern Fenvolin_Main_ plus a group segment plus a text
        /// segment. The group segment only organizes the names and plays no part in the lookup.
        /// </summary>
        internal static string Fenvolin_Main_LicenseForm_LicenseProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(76996), resourceCulture);
            }
        }

        /// <summary>
        /// The base and dependent linked accounting document captions are two distinct entries.
        /// Swapping their numbers would swap the labels shown to the user without any compile-time
        /// error.
        /// </summary>
        internal static string Fenvolin_Main_LinkedAccountingDocEditForm_BaseAccountingDocument {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(56228), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedAccountingDocEditForm_DependentAccountingDocument {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(56356), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedComponentCollectionEditForm_LinkedCollectionProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(77082), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedFileEditForm_LinkedFileProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(77230), resourceCulture);
            }
        }

        /// <summary>
        /// The file captions, single and plural, are separate entries. The same holds for the
        /// viewer caption that follows, so a grid and its detail window can be translated
        /// independently.
        /// </summary>
        internal static string Fenvolin_Main_LinkedFileForm {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(77336), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedFilesForm {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(77392), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedFilesViewerForm_ViewLinkedFile {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(77450), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedObjectEditForm_LinkedObjectProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(77550), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedObjectForm_LinkedObject {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(77664), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedObjectsForm_LinkedObjects {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(77750), resourceCulture);
            }
        }

        /// <summary>
        /// The linked step grid uses five captions here. Each resolves on its own, so a missing
        /// translation for one column heading does not affect the other four.
        /// </summary>
        internal static string Fenvolin_Main_LinkedStepItemGridForm_BasePlannedStep {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(51884), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedStepItemGridForm_DependentFinishedStep {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(52032), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedStepItemGridForm_LinkedSteps {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(77840), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedStepItemGridForm_TaskComment {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(51746), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedStepItemGridForm_TaskNotation {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(51648), resourceCulture);
            }
        }

        /// <summary>
        /// The warehouse document grid captions use four separate keys. Reading all four costs four
        /// separate ResourceManager lookups, because nothing here keeps a resolved value between
        /// reads.
        /// </summary>
        internal static string Fenvolin_Main_LinkedStockDocumentsGridForm_DependentDocument {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(45194), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedStockDocumentsGridForm_LinkedWarehouseDocuments {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(77936), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedStockDocumentsGridForm_ObjectDocument {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(45050), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkedStockDocumentsGridForm_OwnerType {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(45344), resourceCulture);
            }
        }

        /// <summary>
        /// The edit form title and the list form title for link types are separate entries. Both
        /// fall back through the culture chain on their own.
        /// </summary>
        internal static string Fenvolin_Main_LinkTypeEditForm_LinkTypeProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(78070), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_LinkTypesForm_LinkTypes {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(78168), resourceCulture);
            }
        }

        /// <summary>
        /// The logging entries come in caption and description pairs for three menu items. Updating
        /// a caption in the resources does not update its description, because each half of a pair
        /// has its own key.
        /// </summary>
        internal static string Fenvolin_Main_Logging_EventsOnlyMenuItemCaption {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1796), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_Logging_EventsOnlyMenuItemDescription {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1890), resourceCulture);
            }
        }

        /// <summary>
        /// The full logging caption and description in this property and the next are read the same
        /// way as the events only pair above. A missing description yields null or fallback text
        /// even when the caption is present.
        /// </summary>
        internal static string Fenvolin_Main_Logging_FullLoggingMenuItemCaption {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1992), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_Logging_FullLoggingMenuItemDescription {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(2088), resourceCulture);
            }
        }

        /// <summary>
        /// The combo caption here and the menu caption in the next property are distinct entries. A
        /// combo box and a menu that offer the same choice can therefore show different wording.
        /// </summary>
        internal static string Fenvolin_Main_Logging_LoggingLevelComboCaption {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(2192), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_Logging_LoggingLevelMenuCaption {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(296), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_Logging_NoLoggingMenuItemCaption {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1604), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_Logging_NoLoggingMenuItemDescription {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(1696), resourceCulture);
            }
        }

        /// <summary>
        /// The macro procedure grid has a caption, a description and a procedures label, each with
        /// its own key. Any one of them can be retranslated without touching the other two.
        /// </summary>
        internal static string Fenvolin_Main_MacroProceduresGridForm_Caption {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(31980), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_MacroProceduresGridForm_Description {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(78242), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_MacroProceduresGridForm_Procedures {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(78340), resourceCulture);
            }
        }

        /// <summary>
        /// The catalog title and the script editing category for macros are resolved separately. A
        /// caller that builds a property grid category reads the value at the time it builds the
        /// grid.
        /// </summary>
        internal static string Fenvolin_Main_MacrosForm_MacrosCatalog {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(78436), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_MacrosGridForm_ScriptEditCategory {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(78512), resourceCulture);
            }
        }

        /// <summary>
        /// The singular edit form caption for ribbon commands and the plural list caption in the
        /// next property are independent. A caller that needs both must read both.
        /// </summary>
        internal static string Fenvolin_Main_MainCommandEditForm_MainFormRibbonCommand {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(78606), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_MainCommandsForm_MainFormRibbonCommands {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(78716), resourceCulture);
            }
        }

        /// <summary>
        /// Catalog and CustomCatalog are separate entries. A caller that shows both labels reads
        /// each one, and either can be null without affecting the other.
        /// </summary>
        internal static string Fenvolin_Main_MainCommandsGridForm_Catalog {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(78822), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_MainCommandsGridForm_CustomCatalog {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(37862), resourceCulture);
            }
        }

        /// <summary>
        /// The ribbon tab list caption here and the tab and group captions that follow each resolve
        /// their own key. A form that shows several of them triggers one lookup per property read.
        /// </summary>
        internal static string Fenvolin_Main_MainPagesGridForm_MainFormRibbonTabs {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(78906), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_MainTabEditForm_MianFormRibbonTab {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(79006), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_MainTabGroupEditForm_MainTabGroup {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(79100), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_MainTabGroupsForm_MainTabGroups {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(79194), resourceCulture);
            }
        }

        /// <summary>
        /// Finished, plain and planned material resource properties titles are three separate
        /// entries. The property the caller reads decides which title appears, because this class
        /// does not choose among them.
        /// </summary>
        internal static string Fenvolin_Main_MaterialResourceEditForm_FinishedMaterialResourceProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(79284), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_MaterialResourceEditForm_MaterialResourceProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(79430), resourceCulture);
            }
        }

        /// <summary>
        /// The measure label is an independent entry even though it belongs to the same editor as
        /// the properties titles. Reading it does not depend on which of those titles was read
        /// before.
        /// </summary>
        internal static string Fenvolin_Main_MaterialResourceEditForm_Measure {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(9374), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_MaterialResourceEditForm_PlannedMaterialResourceProperties {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(79560), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_MaterialResourceForm_MaterialResource {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(79704), resourceCulture);
            }
        }

        /// <summary>
        /// The finished, plain and planned material resource list captions mirror the three editor
        /// titles above, each with its own key. A form showing a planned list reads only the
        /// planned caption.
        /// </summary>
        internal static string Fenvolin_Main_MaterialResourcesForm_FinishedMaterialResources {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(79806), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_MaterialResourcesForm_MaterialResources {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(79928), resourceCulture);
            }
        }

        internal static string Fenvolin_Main_MaterialResourcesForm_PlannedMaterialResources {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(80034), resourceCulture);
            }
        }

        /// <summary>
        /// The batch column label for the material resources grid is a separate entry from the
        /// batch number caption near the top of the class. Each can be translated on its own.
        /// </summary>
        internal static string Fenvolin_Main_MaterialResourcesGridForm_Batch {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(49822), resourceCulture);
            }
        }

        /// <summary>
        /// The measure conversion dialog title is resolved like every other caption here. It uses a
        /// fresh lookup with resourceCulture on each read and returns null when no entry matches.
        /// </summary>
        internal static string Fenvolin_Main_MeasureConvertingDlg_MeasureConverting {
            get {
                return ResourceManager.GetString(StringProtection.StringDecoder.Decode(80154), resourceCulture);
            }
        }
    }
}
