namespace Zenvidex.Fenvolin.Data.Lang {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class DataStrings {
        
        internal static string Fenvolin_CteQueryDef_CTEQueryDefinitionsDoNotSuppotSorting {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_CteQueryDef_CTEQueryDefinitionsDoNotSuppotSorting", resourceCulture);
            }
        }
        
        internal static string Fenvolin_CteQueryDefinition_ARecursiveCTEQueryDefinitionCanReferenceItsCTEOnlyOnce {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_CteQueryDefinition_ARecursiveCTEQueryDefinitionCanReferenceItsCTEOnlyO" +
                        "nce", resourceCulture);
            }
        }
        
        internal static string Fenvolin_CteQueryDefinitionCollection_CannotAddAnAnchorDefinitionAfterARecursiveDefinition {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_CteQueryDefinitionCollection_CannotAddAnAnchorDefinitionAfterARecursiv" +
                        "eDefinition", resourceCulture);
            }
        }
        
        internal static string Fenvolin_CteQueryDefinitionCollection_CannotAddARecursiveDefinitionAsTheFirstQueryDefinitionOfTheACTE {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_CteQueryDefinitionCollection_CannotAddARecursiveDefinitionAsTheFirstQ" +
                        "ueryDefinitionOfTheACTE", resourceCulture);
            }
        }
        
        internal static string Fenvolin_CteQueryDefinitionCollection_CannotAddARecursiveDefinitionBeforeAnAnchorDefinition {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_CteQueryDefinitionCollection_CannotAddARecursiveDefinitionBeforeAnAnc" +
                        "horDefinition", resourceCulture);
            }
        }
        
        internal static string Fenvolin_CteQueryDefinitionCollection_CannotRemoveTheOnlyAnchorDefinitionIfThereAreResursiveDefinitions {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_CteQueryDefinitionCollection_CannotRemoveTheOnlyAnchorDefinitionIfTher" +
                        "eAreResursiveDefinitions", resourceCulture);
            }
        }
        
        internal static string Fenvolin_CteQueryDefinitionCollection_InvalidQueryDefinitionItsOwnerCTEIsNotTheCollectionsCTE {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_CteQueryDefinitionCollection_InvalidQueryDefinitionItsOwnerCTEIsNotTh" +
                        "eCollectionsCTE", resourceCulture);
            }
        }
        
        internal static string Fenvolin_CteQueryDefUnion_CannotAddCTEQueryDefinitionSpecifiedDefinitionBelongsToDifferentCTE {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_CteQueryDefUnion_CannotAddCTEQueryDefinitionSpecifiedDefinitionBelongs" +
                        "ToDifferentCTE", resourceCulture);
            }
        }
        
        internal static string Fenvolin_CteQueryDefUnion_CannotAddTheSpecifiedUnionToThisCTETheSpecifiedUnionBelongsToADifferentCTE {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_CteQueryDefUnion_CannotAddTheSpecifiedUnionToThisCTETheSpecifiedUnionB" +
                        "elongsToADifferentCTE", resourceCulture);
            }
        }
        
        internal static string Fenvolin_CustomizeForms_BeginGroupOfButtons {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_CustomizeForms_BeginGroupOfButtons", resourceCulture);
            }
        }
        
        internal static string Fenvolin_CustomizeForms_IsMenu {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_CustomizeForms_IsMenu", resourceCulture);
            }
        }
        
        internal static string Fenvolin_CustomizeForms_IsMenuDescription {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_CustomizeForms_IsMenuDescription", resourceCulture);
            }
        }
        
        internal static string Fenvolin_CustomizeForms_MacroNameDescription {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_CustomizeForms_MacroNameDescription", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Data {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_Data", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DatabaseVersionException_DatabaseVersionRequired {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DatabaseVersionException_DatabaseVersionRequired", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DataObjectList_DataObjectFilterCannotBeUpdatedSelectQueryIsNull {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DataObjectList_DataObjectFilterCannotBeUpdatedSelectQueryIsNull", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DataObjectList_DataObjectListFilterCannotBeUpdatedSelectQueryIsNull {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DataObjectList_DataObjectListFilterCannotBeUpdatedSelectQueryIsNull", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DataObjectList_DataObjectListHasNoSelectQuery {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DataObjectList_DataObjectListHasNoSelectQuery", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DataObjectList_InvalidColumnNameEncounteredInTheFilter {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DataObjectList_InvalidColumnNameEncounteredInTheFilter", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DataObjectList_UnknownProperty {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DataObjectList_UnknownProperty", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DataSourceBase_TheTypeDoesNotInheritFrom {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DataSourceBase_TheTypeDoesNotInheritFrom", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Date {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_Date", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DBConnection_EmptyStringIsNotAValidSQLQuery {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DBConnection_EmptyStringIsNotAValidSQLQuery", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DBConnection_InvalidCharacterWasEncounteredInParameterName {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DBConnection_InvalidCharacterWasEncounteredInParameterName", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DBConnection_ParameterNameIsNullOrEmpty {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DBConnection_ParameterNameIsNullOrEmpty", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DBConnection_ParameterNameIsTooShort {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DBConnection_ParameterNameIsTooShort", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DBConnection_ParameterNameMustBeginWithACharacter {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DBConnection_ParameterNameMustBeginWithACharacter", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DBConnection_TheFirstCharacterAfterInTheParameterNameMustBeALetter {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DBConnection_TheFirstCharacterAfterInTheParameterNameMustBeALetter", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DBConnection_TheNumberOfElementsMustBeEven {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DBConnection_TheNumberOfElementsMustBeEven", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DeadlockOccurredTryToSaveAgain {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DeadlockOccurredTryToSaveAgain", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DependendFinishedSteps_FinishedStepIdentifier {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DependendFinishedSteps_FinishedStepIdentifier", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DependendFinishedSteps_PlannedStepIdentifier {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DependendFinishedSteps_PlannedStepIdentifier", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DependentAccountingDocuments_DependentAccountingDocument {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DependentAccountingDocuments_DependentAccountingDocument", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DependentAccountingDocuments_DependentAccountingDocuments {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DependentAccountingDocuments_DependentAccountingDocuments", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DependentCalculatedDocuments_DependentCalculatedDocument {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DependentCalculatedDocuments_DependentCalculatedDocument", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DependentCalculatedDocuments_DependentCalculatedDocuments {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DependentCalculatedDocuments_DependentCalculatedDocuments", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailFormConfigurations_DetailFormConfiguration {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailFormConfigurations_DetailFormConfiguration", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailFormConfigurations_DetailFormConfigurations {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailFormConfigurations_DetailFormConfigurations", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailForms_BeginGroup {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailForms_BeginGroup", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailForms_Caption {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailForms_Caption", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailForms_ConfigurationIdentifier {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailForms_ConfigurationIdentifier", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailForms_DetailForm {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailForms_DetailForm", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailForms_DocStyle {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailForms_DocStyle", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailForms_FormClassName {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailForms_FormClassName", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailForms_MasterFormClassName {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailForms_MasterFormClassName", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailForms_MasterQueryIdentifier {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailForms_MasterQueryIdentifier", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailForms_MasterQueryName {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailForms_MasterQueryName", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailForms_MasterQueryNotation {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailForms_MasterQueryNotation", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailForms_ParameterTypeIsNotSupported {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailForms_ParameterTypeIsNotSupported_TheUsedTypeIsNotSupported_Only" +
                        "Integer32TypeAndReferenceTypesAreSupported_", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailForms_QueryName {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailForms_QueryName", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailForms_QueryNotation {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailForms_QueryNotation", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailForms_Visible {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailForms_Visible", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailTypes_DetailTypeCaption {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailTypes_DetailTypeCaption", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailTypes_DetailTypeID {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailTypes_DetailTypeID", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailTypes_DetailTypesCaption {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailTypes_DetailTypesCaption", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailTypes_ObjectTypeID {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailTypes_ObjectTypeID", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DetailTypes_ObjectTypeName {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DetailTypes_ObjectTypeName", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DisabledLogin {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DisabledLogin", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DisplayValueNotFound {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DisplayValueNotFound", resourceCulture);
            }
        }
        
        internal static string Fenvolin_Divisions_Divisions {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_Divisions_Divisions", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_BlankComment {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_BlankComment", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_BlankCommentDescription {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_BlankCommentDescription", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_BlankData {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_BlankData", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_BlankDataDescription {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_BlankDataDescription", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_BlankIdentifier {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_BlankIdentifier", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_BlankIdentifierDescription {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_BlankIdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_BlankName {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_BlankName", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_BlankNameDescription {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_BlankNameDescription", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_BlankUID {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_BlankUID", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_BlankUIDDescription {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_BlankUIDDescription", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_DocumentSetBlank {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_DocumentSetBlank", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_DocumentSetBlanks {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_DocumentSetBlanks", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_DocumentSetIdentifier {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_DocumentSetIdentifier", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_DocumentSetIdentifierDescription {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_DocumentSetIdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_IdentifierDescription {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_IdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Fenvolin_DocumentSetBlanks_SortOrderDescription {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            get {
                return ResourceManager.GetString("Fenvolin_DocumentSetBlanks_SortOrderDescription", resourceCulture);
            }
        }
    }
}
