namespace Zenvidex.Fenvolin.Data.Lang {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class DataStrings {

        internal static string Fenvolin_Components_LinkTypeIdentifierDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(173034), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_LinkTypeNameDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(173132), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_LinkTypeNotationDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(173218), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_MeasureIdentifierDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(173312), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_MeasureNameDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(173408), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_MeasureNotationDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(173492), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_NomeclatureObjectIdentifierDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(173584), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_ObjectIdentifierDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(173700), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_ObjectTypeIdentifierDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(173794), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_ObjectTypeNameDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(173896), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_ParentObjectIdentifierDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(173986), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_QuantityDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(174092), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SortingOrderDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(174170), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceCollectionId {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(174256), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceCollectionIdDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(174332), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceCollectionName {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(174430), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceCollectionNameDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(174510), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceCollectionNotation {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(174612), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceCollectionNotationDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(174700), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceComponentID {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(174810), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceComponentIdDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(174884), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceComponentName {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(174980), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceComponentNotation {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(175058), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceComponentNumber {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(175144), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceComponentNumberDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(175226), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceLinkType {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(175330), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceLinkTypeID {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(175398), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceNomenclature {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(175470), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceNomenclatureId {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(175546), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceNomenclatureIDDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(175626), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceNomenclatureName {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(175728), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceNomenclatureNameDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(175812), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_SourceNomenclatureNotationDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(175918), resourceCulture);
            }
        }

        internal static string Fenvolin_Components_TreeLevelDescription {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(176032), resourceCulture);
            }
        }

        internal static string Fenvolin_Condition_ArgumentMustHaveLengthGreaterThan0 {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(7154), resourceCulture);
            }
        }

        internal static string Fenvolin_Condition_ConditionCannotBeClonedItsOwnerQueryHasNotBeenSet {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(7454), resourceCulture);
            }
        }

        internal static string Fenvolin_Condition_ConditionIsEmpty {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(7384), resourceCulture);
            }
        }

        internal static string Fenvolin_Condition_PatternExpressionTypeIsInvalidMustBeAStringType {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(176112), resourceCulture);
            }
        }

        internal static string Fenvolin_ConfigurationEmployeers_ConfigurationEmployeer {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(176244), resourceCulture);
            }
        }

        internal static string Fenvolin_ConfigurationEmployeers_ConfigurationEmployeers {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(176354), resourceCulture);
            }
        }

        internal static string Fenvolin_ConfigurationMainCommands_ConfigurationMainFormRibbonTabGroupCommand {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(176466), resourceCulture);
            }
        }

        internal static string Fenvolin_ConfigurationMainCommands_ConfigurationMainFormRibbonTabGroupCommands {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(176620), resourceCulture);
            }
        }

        internal static string Fenvolin_ConfigurationMainCommands_MainFormRibbonCommandIdentifier {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(176776), resourceCulture);
            }
        }

        internal static string Fenvolin_ConfigurationMainCommands_MainFormRibbonTabGroupIdentifier {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(176908), resourceCulture);
            }
        }

        internal static string Fenvolin_ConfigurationMainTabGroups_ConfigurationMainFormTabIdentifier {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(177042), resourceCulture);
            }
        }

        internal static string Fenvolin_ConfigurationMainTabGroups_MainFormTabGroupConfiguration {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(177182), resourceCulture);
            }
        }

        internal static string Fenvolin_ConfigurationMainTabGroups_MainFormTabGroupConfigurations {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(177312), resourceCulture);
            }
        }

        internal static string Fenvolin_ConfigurationMainTabs_MainTabConfiguration {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(177444), resourceCulture);
            }
        }

        internal static string Fenvolin_ConfigurationMainTabs_MainTabConfigurations {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(177546), resourceCulture);
            }
        }

        internal static string Fenvolin_Configurations_Configuration {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(177650), resourceCulture);
            }
        }

        internal static string Fenvolin_Configurations_DetailForms {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(177724), resourceCulture);
            }
        }

        internal static string Fenvolin_Configurations_DuplicateFavoritesPageGroups {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(48796), resourceCulture);
            }
        }

        internal static string Fenvolin_ConsumedResources_ConsumedResource {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(177794), resourceCulture);
            }
        }

        internal static string Fenvolin_ConsumedResources_ConsumedResources {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(177880), resourceCulture);
            }
        }

        internal static string Fenvolin_ConsumerAccDocsSpecForLinkedComponentCollection_ConsumerLinkedItemOfAccountingDocumentSpecificationIdentifierd {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(177968), resourceCulture);
            }
        }

        internal static string Fenvolin_ConsumerAccDocsSpecForLinkedComponentCollection_LinkedItemOfAccountingDocumentSpecification {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(178206), resourceCulture);
            }
        }

        internal static string Fenvolin_ConsumerAccDocsSpecForLinkedComponentCollection_LinkedItemsOfAccountingDocumentSpecifications {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(178406), resourceCulture);
            }
        }

        internal static string Fenvolin_Converter_CannotConvertPropertyTypeToSQLType {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(3934), resourceCulture);
            }
        }

        internal static string Fenvolin_Converter_EndsOneDay {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(4534), resourceCulture);
            }
        }

        internal static string Fenvolin_Converter_From2To4Days {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(4592), resourceCulture);
            }
        }

        internal static string Fenvolin_Converter_InvalidDateTimeValue {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(4760), resourceCulture);
            }
        }

        internal static string Fenvolin_Converter_ManyDays {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(4654), resourceCulture);
            }
        }
        
        internal static string Fenvolin_Converter_OneDay {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(4484), resourceCulture);
            }
        }

        internal static string Fenvolin_CouldNotCreateASourceOfType {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(10228), resourceCulture);
            }
        }

        internal static string Fenvolin_CounteragentTypeFieldProperty_Empty {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(178610), resourceCulture);
            }
        }

        internal static string Fenvolin_Cte_CannotAddTheSpecifiedCTEQueryDefinitionsRecursiveOrderViolation {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(19160), resourceCulture);
            }
        }

        internal static string Fenvolin_Cte_CannotAddUnionToCTERecursiveOrderViolation {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(19312), resourceCulture);
            }
        }

        internal static string Fenvolin_Cte_CannotModifyThisCTEBecauseItIsUsedInItsOwnerQuery {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(19582), resourceCulture);
            }
        }

        internal static string Fenvolin_Cte_CannotRemoveColumnOfCTEBecauseItIsReferencedInTheQueryOwningThisCTE {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(19422), resourceCulture);
            }
        }

        internal static string Fenvolin_CTE_CreatingCTEIsNotAllowedForSubqueries {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(178698), resourceCulture);
            }
        }

        internal static string Fenvolin_CTE_CTEForSubquery {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(178796), resourceCulture);
            }
        }

        internal static string Fenvolin_CteCollection_CannotAddCTEFromADifferentQuery {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(178850), resourceCulture);
            }
        }

        internal static string Fenvolin_CteCollection_ElementNotFound {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(178958), resourceCulture);
            }
        }

        internal static string Fenvolin_CteCollection_ErrorAddingCTEAReferenceToCTEFoundWhichIsNotCTEBeingAddedAndIsntContainedInCTEInTheCollection {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(179034), resourceCulture);
            }
        }

        internal static string Fenvolin_CteCollection_ThisItemDoesNotExistsInTheColection {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(179266), resourceCulture);
            }
        }

        internal static string Fenvolin_CteQueryDef_CannotAddTheCTESourceTheCTEThisSourceRefersToDoesNotBelongToTheCurrentSelectQueryUnion {
            get {
                return ResourceManager.GetString(global::Protection.StringDecoder.GetString(22804), resourceCulture);
            }
        }
    }
}
