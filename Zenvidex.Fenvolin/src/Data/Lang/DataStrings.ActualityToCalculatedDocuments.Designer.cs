namespace Zenvidex.Fenvolin.Data.Lang {

    internal partial class DataStrings {

        internal static string Vogbit_Actuality_NotChanged {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(65026), resourceCulture);
            }
        }

        internal static string Vogbit_Actuality_Processing {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(65372), resourceCulture);
            }
        }

        internal static string Vogbit_Application_CurrentConnectionIsNotActive {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(60764), resourceCulture);
            }
        }

        internal static string Vogbit_Application_NotConnected {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(60862), resourceCulture);
            }
        }

        internal static string Vogbit_ApplicationLicense_DatabaseIsNotVogbitDatabase {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(58192), resourceCulture);
            }
        }

        internal static string Vogbit_ApplicationProperties_Culture {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(159414), resourceCulture);
            }
        }

        internal static string Vogbit_ApplicationProperties_FilePath {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(159490), resourceCulture);
            }
        }

        internal static string Vogbit_ApplicationProperties_TempPath {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(159568), resourceCulture);
            }
        }

        internal static string Vogbit_ApplicationRequiersUpdateSeveralFiles {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(71314), resourceCulture);
            }
        }

        internal static string Vogbit_AppropriateConstructorWasNotFoundForTheType {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(10124), resourceCulture);
            }
        }

        internal static string Vogbit_ArgumentOutOfRangeException_IndexOutOfBounds {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(71040), resourceCulture);
            }
        }

        internal static string Vogbit_Arhcive_ThisVersionDoesNotAllowToAddFilesMoreThan100Mb {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(47224), resourceCulture);
            }
        }

        internal static string Vogbit_ArrangedObjects_FolderForMaxLevelNotSet {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(93678), resourceCulture);
            }
        }

        internal static string Vogbit_ArrangedObjects_FolderID {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(93926), resourceCulture);
            }
        }

        internal static string Vogbit_ArrangedObjects_FolderName {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(94038), resourceCulture);
            }
        }

        internal static string Vogbit_ArrangedObjects_FoldersLevel {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(93852), resourceCulture);
            }
        }

        internal static string Vogbit_BarCodes_BarCode {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(159646), resourceCulture);
            }
        }

        internal static string Vogbit_BarCodes_BarCodeCommentDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(159696), resourceCulture);
            }
        }

        internal static string Vogbit_BarCodes_BarCodeDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(159782), resourceCulture);
            }
        }

        internal static string Vogbit_BarCodes_BarCodeList {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(159854), resourceCulture);
            }
        }

        internal static string Vogbit_BarCodes_ObjectIdentifierDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(159912), resourceCulture);
            }
        }

        internal static string Vogbit_BaseAccountingDocuments_BaseAccountingDocument {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(160002), resourceCulture);
            }
        }

        internal static string Vogbit_BaseAccountingDocuments_BaseAccountingDocuments {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(160112), resourceCulture);
            }
        }

        internal static string Vogbit_BaseAccountingDocuments_ConsumerDocumentSum {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(160224), resourceCulture);
            }
        }

        internal static string Vogbit_BaseAccountingDocuments_ConsumerSum {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(160328), resourceCulture);
            }
        }

        internal static string Vogbit_BaseCalculatedDocuments_BasedCalculatedDocument {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(160416), resourceCulture);
            }
        }

        internal static string Vogbit_BaseCalculatedDocuments_BasedCalculatedDocuments {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(160528), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_CommentDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(160642), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_ImageIndexDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(160726), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_LinkedObjectNameDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(160816), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_LinkedObjectNotationDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(160918), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_LinkIdentifierDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(161028), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_LinkTypeIdentifierDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(161126), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_LinkTypeNameDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(161232), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_MeasureIdentifierDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(161326), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_MeasureNameDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(161430), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_MeasureNotationDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(161522), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_NomeclatureIdentifierDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(161622), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_ObjectIdentifierDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(161734), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_ObjectTypeIdentifierDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(161836), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_ObjectTypeNameDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(161946), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_ParametersDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(162044), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_ParentObjectIdentifierDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(162134), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_QuantityDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(162248), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_SortingOrderDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(162334), resourceCulture);
            }
        }

        internal static string Vogbit_BaseComponents_TreeLevelDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(162428), resourceCulture);
            }
        }

        internal static string Vogbit_BaseObjectList_DataSourceAttributeNotAssigned {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(129464), resourceCulture);
            }
        }

        internal static string Vogbit_BaseObjectList_IdentifierDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(162516), resourceCulture);
            }
        }

        internal static string Vogbit_BaseObjectList_NameDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(162606), resourceCulture);
            }
        }

        internal static string Vogbit_BaseObjectList_ObjectNotationDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(162684), resourceCulture);
            }
        }

        internal static string Vogbit_BaseObjectList_Parameters {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(162782), resourceCulture);
            }
        }

        internal static string Vogbit_BaseObjectList_ParametersDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(162850), resourceCulture);
            }
        }

        internal static string Vogbit_BaseSteps_StepType {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(162940), resourceCulture);
            }
        }

        internal static string Vogbit_BizObjectList_CaptionCannotBeNull {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(162994), resourceCulture);
            }
        }

        internal static string Vogbit_CalcDocsForLinkedCollection_LinkedCalculatedDocument {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(163078), resourceCulture);
            }
        }

        internal static string Vogbit_CalcDocsForLinkedCollection_LinkedCalculatedDocumentIdentifier {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(163200), resourceCulture);
            }
        }

        internal static string Vogbit_CalcDocsForLinkedCollection_LinkedCalculatedDocuments {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(163342), resourceCulture);
            }
        }

        internal static string Vogbit_CalcDocsSpecForLinkedComponentCollection_DocumentLinkType {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(163466), resourceCulture);
            }
        }

        internal static string Vogbit_CalcDocsSpecForLinkedComponentCollection_DocumentSum {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(163598), resourceCulture);
            }
        }

        internal static string Vogbit_CalcDocsSpecForLinkedComponentCollection_LinkedCalculatedDocumentSpecificationIdentifier {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(163720), resourceCulture);
            }
        }

        internal static string Vogbit_CalcDocsSpecForLinkedComponentCollection_LinkedItemOfCalculatedDocumentSpecification {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(163914), resourceCulture);
            }
        }

        internal static string Vogbit_CalcDocsSpecForLinkedComponentCollection_LinkedItemsOfCalculatedDocumentSpecifications {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(164100), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_Accept {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(164290), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_CalculatedDocument {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(164360), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_CalculatedDocumentCommentDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(164454), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_CalculatedDocumentDateDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(164584), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_CalculatedDocumentIsAcceptDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(164708), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_CalculatedDocumentNumberDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(164840), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_CalculatedDocuments {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(164968), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_CounteragentIdentifier {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(165064), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_CounteragentIdentifierDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(165166), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_CounteragentName {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(165290), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_CounteragentNameDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(165380), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_CounteragentNotation {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(165492), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_CounteragentNotationDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(165590), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_CounteragentType {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(165710), resourceCulture);
            }
        }

        internal static string Vogbit_CalculatedDocuments_CounteragentTypeDescription {
            get {
                return ResourceManager.GetString(Zenvidex.Fenvolin.Helpers.ResourceHelper.GetString(165800), resourceCulture);
            }
        }
    }
}
