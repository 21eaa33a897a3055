/*
 * Holds the translation keys for the drag-and-drop texts as string constants, one per caption,
 * prompt or status message. Because they are const, they can be used as attribute arguments, as
 * the Caption and Description attributes of drag methods do, and passed to Data.Translate.Key at
 * run time, which looks up the text shown by the exact string. Every value starts with
 * Fenvolin_DragDrop_, and many add a segment naming the drag case before the text's own name. The
 * class holds no state and needs no call order.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.DragDrop
{
	/// <summary>
	/// Идентификаторы языковых констант, используемых в проекте
	/// </summary>
	[ComVisible(false)]
	public class LangId
	{
        /// <summary>
        /// MessageAttachmentsDragMethod.Execute shows this text in the status bar while it inserts
        /// links and clears it in its finally block. Since these are public const fields, their
        /// values are copied into every compiled caller, so a changed value only reaches other
        /// assemblies after they are rebuilt.
        /// </summary>
        public const string CopyingFromClipboard = "Fenvolin_DragDrop_CopyingFromClipboard";
        public const string CopyingFiles = "Fenvolin_DragDrop_FilesDragMethod_CopyingFiles";
        /// <summary>
        /// Keys with a middle segment such as CatalogIntoCatalog tie the text to one drag case,
        /// while keys with only the prefix, like the next one, are shared texts.
        /// </summary>
        public const string LinkCatalogItemToCurrentFolder = "Fenvolin_DragDrop_CatalogIntoCatalog_LinkCatalogItemToCurrentFolder";
        public const string PasteComponentCollectionsToTheCurrentFolder = "Fenvolin_DragDrop_PasteComponentCollectionsToTheCurrentFolder";
        public const string CopyingDataBetweenSimilarObjects = "Fenvolin_DragDrop_CommonDragMethod_CopyingDataBetweenSimilarObjects";
        public const string CommonGeneralAlgorithmToCopyDataBetweenSimilarObjects = "Fenvolin_DragDrop_CommonDragMethod_CommonGeneralAlgorithmToCopyDataBetweenSimilarObjects";
        /// <summary>
        /// Only the string value is used for lookup, so the constant can be renamed freely, but
        /// editing the value points every user to a different text.
        /// </summary>
        public const string DoYouWantToInsertRecordsFromClipboardIntoCurrentRowOrAtTheRootLevel = "Fenvolin_DragDrop_DoYouWantToInsertRecordsFromClipboardIntoCurrentRowOrAtTheRootLevel";
        public const string WhereToInsert = "Fenvolin_DragDrop_WhereToInsert";
        public const string PasteFromFiles = "Fenvolin_DragDrop_IntoLinkedFilesFromFiles_PasteFromFiles";
        public const string PasteFromLinkedFiles = "Fenvolin_DragDrop_IntoLinkedFilesFromLinkedFiles_PasteFromLinkedFiles";
        public const string PasteNomenclatureItemsWithParameters = "Fenvolin_DragDrop_PasteNomenclatureItemsWithParameters";
        /// <summary>
        /// The Priteria segment is part of the key and must match as written.
        /// </summary>
        public const string PasteNomenclatureItemsWithQuantities = "Fenvolin_DragDrop_PriteriaIntoAccSpecification_PasteNomenclatureItemsWithQuantities";
        public const string PasteComponents = "Fenvolin_DragDrop_IntoStepsFromComponents_PasteFromComponents";
        public const string PasteComponentsOverridingLinkTypes = "Fenvolin_DragDrop_PasteComponentsOverridingLinkTypes";
        public const string PasteComponentsWithProperties = "Fenvolin_DragDrop_IntoComponentsFromComponentsWithProperties_PasteComponentsWithProperties";
        public const string PasteNomenclature = "Fenvolin_DragDrop_PasteNomenclature";
        public const string PasteNomenclatureItemsWithQuantitiesAndMeasures = "Fenvolin_DragDrop_PasteNomenclatureItemsWithQuantitiesAndMeasures";
        public const string LinkNomenclature = "Fenvolin_DragDrop_PriteriaIntoPriteriaCatalog_LinkNomenclature";
        public const string LinkNomenclatureToCurrentFolder = "Fenvolin_DragDrop_PriteriaIntoPriteriaCatalog_LinkNomenclatureToCurrentFolder";
        public const string PasteObjects = "Fenvolin_DragDrop_ObjectsIntoLinkedObjects_PasteObjects";
        public const string PasteTasks = "Fenvolin_DragDrop_TasksIntoObjectTasks_PasteTasks";
        public const string PasteSteps = "Fenvolin_DragDrop_IntoStepsFromSteps_PasteSteps";
        public const string PasteEmployees = "Fenvolin_DragDrop_PasteEmployees";
        public const string PasteParameters = "Fenvolin_DragDrop_PasteParameters";
        public const string PasteParameterItems = "Fenvolin_DragDrop_PasteParameterItems";
        public const string PastePlannedLabourResources = "Fenvolin_DragDrop_PastePlannedLabourResources";
        public const string PasteActualLabourResources = "Fenvolin_DragDrop_PasteActualLabourResources";
        public const string PasteActualMaterialResources = "Fenvolin_DragDrop_PasteActualMaterialResources";
        public const string PastePlannedMaterialResources = "Fenvolin_DragDrop_PastePlannedMaterialResources";
        public const string PastePlannedSteps = "Fenvolin_DragDrop_IntoBasePlannedSteps_PastePlannedSteps";
        public const string PasteFinishedSteps = "Fenvolin_DragDrop_IntoDependentFinishedSteps_PasteFinishedSteps";
        public const string CopyingDataBetweenSimilarObjectsWithKeepingObjectHierarchy = "Fenvolin_DragDrop_TreeDragMethod_CopyingDataBetweenSimilarObjectsWithKeepingObjectHierarchy";
        public const string CommonGeneralAlgorithmToCopyDataBetweenSimilarObjectsWithKeepingHierarchyForInsertedObjects = "Fenvolin_DragDrop_TreeDragMethod_CommonGeneralAlgorithmToCopyDataBetweenSimilarObjectsWithKeepingHierarchyForInsertedObjects";
        public const string PasteCollection = "Fenvolin_DragDrop_ComponentCollectionIntoLinkedCollections_PasteCollection";
        /// <summary>
        /// MessageAttachmentsDragMethod uses this key as its Caption and the next key as its
        /// Description.
        /// </summary>
        public const string AttachObjectsToAMessage = "Fenvolin_DragDrop_Messaging_AttachObjectsToAMessage";
        public const string AttachObjectsToAMessageDescription = "Fenvolin_DragDrop_Messaging_AttachObjectsToAMessageDesccription";
        /// <summary>
        /// A short generic key with no drag-case segment, shared by any caller that needs it.
        /// </summary>
        public const string Question = "Fenvolin_DragDrop_Question";
        public const string AttachedObjectNotDefined = "Fenvolin_DragDrop_Messaging_AttachedObjectNotDefined";
        public const string DoYouWantToInsertNomenclatureParameters = "Fenvolin_DragDrop_IntoComponents_DoYouWantToInsertNomenclatureParameters";
        public const string CannotInsertItemsTheyAreNotObjects = "Fenvolin_DragDrop_CannotInsertItemsTheyAreNotObjects";
        public const string CatalogItemsToFolder = "Fenvolin_DragDrop_ItemsIntoFolder_CatalogItemsToFolder";
        public const string CatalogItemsToFolderDescription = "Fenvolin_DragDrop_ItemsIntoFolder_CatalogItemsToFolderDescription";
        public const string ViewersIntoExtension = "Fenvolin_DragDrop_ViewerToViewerExtension_ViewersIntoExtension";
        public const string AddViewerToViewExtension = "Fenvolin_DragDrop_ViewerToViewerExtension_AddViewerToViewExtension";
        /// <summary>
        /// Unlike most keys, this one names the OneFormTreeDragMethod case in its middle segment.
        /// </summary>
        public const string ChangeParentOfTreeObjects = "Fenvolin_DragDrop_OneFormTreeDragMethod_ChangeParentOfTreeObjects";
        /// <summary>
        /// These last three keys carry LangId as their middle segment, and a lookup has to use that
        /// segment exactly as written.
        /// </summary>
        public const string PasteDetailForms = "Fenvolin_DragDrop_LangId_PasteDetailForms";
        public const string PasteSerialNumber = "Fenvolin_DragDrop_LangId_PasteSerialNumber";
        public const string PasteNomenclatureBatch = "Fenvolin_DragDrop_LangId_PasteNomenclatureBatch";
	}
}
