/*
 * Names the forms of this plug-in refer to by key: column, parameter, command and resource names,
 * each the name it is known by in the code, as in the core's Data/DataNames.cs.
 */
namespace Zenvidex.Fenvolin.Main
{
	internal static class Const
	{
		public const string AccDocID = nameof(AccDocID);
		public const string BtnAddBtnID = nameof(BtnAddBtnID);
		public const string CalcItemIDParam = nameof(CalcItemIDParam);
		public const string CollectionIDParam = "CollectionID";
		public const string FromCurrentBtnID = nameof(FromCurrentBtnID);
		public const string FromDocParam = nameof(FromDocParam);
		public const string HierarchyIconGlyph = nameof(HierarchyIconGlyph);
		public const string ItemIDParam = nameof(ItemIDParam);
		public const string MoveDownBtnID = nameof(MoveDownBtnID);
		public const string MoveUpBtnID = nameof(MoveUpBtnID);
		public const string OwnerIDParam = "OwnerID";
	}

	internal static class Constants
	{
		public const string BizPropertyArranged = nameof(BizPropertyArranged);
		public static class Common
		{
			public static class FileColumns
			{
				public const string EXTENSION = nameof(EXTENSION);
				public const string EXTERNAL_STATE = nameof(EXTERNAL_STATE);
				public const string NAME = nameof(NAME);
			}

			public static class PlugInFormParamKeys
			{
				public const string NOMENCLATURE_ID = "NomenclatureID";
				public const string OBJECTTYPE_ID = nameof(OBJECTTYPE_ID);
			}

		}

		public const string CreatedTime = nameof(CreatedTime);
		public const string Creator = nameof(Creator);
		public const string GridViewAddItem = Forms.ButtonConst.CreateNew; // the ids DataForm gives its add and delete commands
		public const string GridViewDeleteItem = Forms.ButtonConst.Delete;
		public const string ObjectID = nameof(ObjectID);
		public const string ObjectName = nameof(ObjectName);
		public const string PropertyVersion = nameof(PropertyVersion);
		public const string Revision = nameof(Revision);
	}

	internal static class Consts
	{
		public const string ArchiveVersionId = nameof(ArchiveVersionId);
		public const string CalculatedProductIdFormParam = nameof(CalculatedProductIdFormParam);
		public const string CreationDateTime = nameof(CreationDateTime);
		public static class FormParams
		{
			public const string ChangedMessageID = nameof(ChangedMessageID);
			public const string DisplayAll = nameof(DisplayAll);
			public const string MessageFolderID = nameof(MessageFolderID);
			public const string MessageID = "ID";
			public const string UserID = nameof(UserID);
		}

		public static class Glyphes
		{
			public const string ComposeMail = nameof(ComposeMail);
			public const string Post = nameof(Post);
		}

		public const string ID = nameof(ID);
		public const string InternalID = nameof(InternalID);
		public const string MessageID = nameof(MessageID);
		public const string Name = nameof(Name);
		public const string NeedOrderChange = nameof(NeedOrderChange);
		public const string ObjectID = nameof(ObjectID);
		public static class PropertyNames
		{
			public const string MessagePriority = nameof(MessagePriority);
			public const string MessageSenderName = nameof(MessageSenderName);
			public const string MessageSentDate = nameof(MessageSentDate);
			public const string Subject = nameof(Subject);
		}

		public const string RecordId = nameof(RecordId);
		public const string RegCardId = nameof(RegCardId);
	}

	internal static class Names
	{
		public const string CalculatedSpecificationItem_ComponentTypeDescription = nameof(CalculatedSpecificationItem_ComponentTypeDescription);
		public const string CalculatedSpecificationItem_NomenclatureType = nameof(CalculatedSpecificationItem_NomenclatureType);
		public const string CalculatedSpecificationItem_OutputQuantity = nameof(CalculatedSpecificationItem_OutputQuantity);
		public const string CalculatedSpecificationItem_UnitSymbol = nameof(CalculatedSpecificationItem_UnitSymbol);
	}

	internal static class ParamConsts
	{
		public const string ID = nameof(ID);
		public const string ObjectID = nameof(ObjectID);
		public const string PrincipalEntity = nameof(PrincipalEntity);
	}

	internal static class ArgConstants
	{
		public const string ARG_ADDINSYSTEM = nameof(ARG_ADDINSYSTEM);
		public const string ARG_OBJECT = nameof(ARG_OBJECT);
		public const string ARG_OBJINFOID = nameof(ARG_OBJINFOID);
		public const string ARG_RAISER = nameof(ARG_RAISER);
	}

	internal static class FieldNames
	{
		public const string Caption = nameof(Caption);
		public const string Code = nameof(Code);
		public const string FileID = nameof(FileID);
		public const string FormClass = nameof(FormClass);
		public const string Name = nameof(Name);
	}

	internal static class OwnerParameter
	{
		public const string OwnerID = nameof(OwnerID);
	}

	internal static class ItemId
	{
		public const string DataTools = nameof(DataTools);
	}

	internal static class Const_Default
	{
		public const string CS37 = nameof(CS37);
		public const string CS38 = nameof(CS38);
		public const string CS41 = nameof(CS41);
	}

	internal static class Const_UI
	{
		public const string CA0064 = nameof(CA0064);
		public const string CA0065 = nameof(CA0065);
	}

	internal static class World
	{
		public const string DependentObjectID = nameof(DependentObjectID);
		public const string ID = nameof(ID);
		public const string ImageIndex = nameof(ImageIndex);
		public const string Name = nameof(Name);
		public const string Notation = nameof(Notation);
		public const string ObjectID = nameof(ObjectID);
		public const string ObjectTypeName = nameof(ObjectTypeName);
		public const string ProgId = nameof(ProgId);
	}

	internal static class Basic
	{
		public const string ItemArrow = nameof(ItemArrow);
	}

	internal static class ResFileTypes
	{
		public const string File = nameof(File);
	}

	internal static class InventoryObjectName
	{
		public static class BaseCalculatedDocumentsParameterIDCollectionNames
		{
			public const string ObjectID = nameof(ObjectID);
		}

		public static class CalculatedDocumentsForLinkedCollectionGridFormTranslateKeyNames
		{
			public const string CalculatedClassName = nameof(CalculatedClassName);
		}

		public static class InventoryObjectLinkedToComponentCollectionsParameterIDCollectionNames
		{
			public const string CollectionID = nameof(CollectionID);
		}

	}

	internal static class VirtualPropertyNames
	{
		public const string CalculatedSpecificationItem = nameof(CalculatedSpecificationItem);
		public const string CalculatedSpecificationItem_NomenclatureType_TypeName = nameof(CalculatedSpecificationItem_NomenclatureType_TypeName);
		public const string ClDocument = nameof(ClDocument);
		public const string ClDocument_Approved = nameof(ClDocument_Approved);
		public const string ClDocument_Approved_Boss = nameof(ClDocument_Approved_Boss);
		public const string ClDocument_Approved_Post = nameof(ClDocument_Approved_Post);
		public const string ClDocument_ClDocState = nameof(ClDocument_ClDocState);
		public const string ClDocument_Created = nameof(ClDocument_Created);
		public const string ClDocument_Created_Boss = nameof(ClDocument_Created_Boss);
		public const string ClDocument_Created_FullName = nameof(ClDocument_Created_FullName);
		public const string ClDocument_Created_Post = nameof(ClDocument_Created_Post);
		public const string ClDocument_DocDate = nameof(ClDocument_DocDate);
		public const string ClDocument_DocDescription = nameof(ClDocument_DocDescription);
		public const string ClDocument_DocKind_DocKindCaption = nameof(ClDocument_DocKind_DocKindCaption);
		public const string ClDocument_NomItem = nameof(ClDocument_NomItem);
		public const string ClDocument_NomItem_Code = nameof(ClDocument_NomItem_Code);
		public const string ClDocument_Number_FullNumber = nameof(ClDocument_Number_FullNumber);
		public const string ClDocument_Regulation = nameof(ClDocument_Regulation);
		public const string ClDocument_Regulation_Description = nameof(ClDocument_Regulation_Description);
	}

	internal static class ExplosionSystemParameter
	{
		public const string InheritDescription = nameof(InheritDescription);
		public const string InheritanceIndicator = nameof(InheritanceIndicator);
		public const string Level = nameof(Level);
		public const string OwnerHierarchy = nameof(OwnerHierarchy);
		public const string OwnerKind = nameof(OwnerKind);
		public const string RpIndicator = nameof(RpIndicator);
	}

	internal static class ParameterList
	{
		public const string Description = nameof(Description);
		public const string Formula = nameof(Formula);
		public const string Operator = nameof(Operator);
		public const string Parameter = nameof(Parameter);
		public const string ParameterValue = nameof(ParameterValue);
		public const string Pow = nameof(Pow);
		public const string Value1 = nameof(Value1);
		public const string Value2 = nameof(Value2);
	}

	internal static class BaseFile
	{
		public const string Prop_CreatedBy = nameof(Prop_CreatedBy);
		public const string Prop_CreatedDate = nameof(Prop_CreatedDate);
		public const string Prop_Name_ = nameof(Prop_Name_);
		public const string Prop_PreferredPath = nameof(Prop_PreferredPath);
		public const string Prop_Size = nameof(Prop_Size);
		public const string Prop_Type = nameof(Prop_Type);
	}

	internal static class BaseLinkedFile
	{
		public const string Prop_Type = nameof(Prop_Type);
	}

	/// <summary>
	/// Resource keys the forms pass as captions, hints and messages, each the key it names.
	/// </summary>
	internal static class StringResources
	{
		public const string Fenvolin_Main_NomenclatureBatchGridForm_CalculatedDocumentSpecification = nameof(Fenvolin_Main_NomenclatureBatchGridForm_CalculatedDocumentSpecification);
		public const string Fenvolin_Main_NomenclatureBatchGridForm_CalculatedDocumentSpecificationDescription = nameof(Fenvolin_Main_NomenclatureBatchGridForm_CalculatedDocumentSpecificationDescription);
		public const string Fenvolin_Main_NomenclatureBatchGridForm_Content1 = nameof(Fenvolin_Main_NomenclatureBatchGridForm_Content1);
		public const string Fenvolin_Main_NomenclatureBatchGridForm_Content1Description = nameof(Fenvolin_Main_NomenclatureBatchGridForm_Content1Description);
		public const string Fenvolin_Main_NomenclatureBatchGridForm_Count = nameof(Fenvolin_Main_NomenclatureBatchGridForm_Count);
		public const string Fenvolin_Main_NomenclatureBatchGridForm_CountDescription = nameof(Fenvolin_Main_NomenclatureBatchGridForm_CountDescription);
		public const string Fenvolin_Main_NomenclatureBatchGridForm_Nomenclature = nameof(Fenvolin_Main_NomenclatureBatchGridForm_Nomenclature);
		public const string Fenvolin_Main_NomenclatureBatchGridForm_NomenclatureSpecification = nameof(Fenvolin_Main_NomenclatureBatchGridForm_NomenclatureSpecification);
		public const string Fenvolin_Main_NomenclatureBatchGridForm_NomenclatureSpecificationDescription = nameof(Fenvolin_Main_NomenclatureBatchGridForm_NomenclatureSpecificationDescription);
		public const string Fenvolin_Main_NomenclatureBatchGridForm_NormCount = nameof(Fenvolin_Main_NomenclatureBatchGridForm_NormCount);
		public const string Fenvolin_Main_NomenclatureBatchGridForm_SerialNumber = nameof(Fenvolin_Main_NomenclatureBatchGridForm_SerialNumber);
		public const string Fenvolin_Main_NomenclatureBatchGridForm_TotalNormByKits = nameof(Fenvolin_Main_NomenclatureBatchGridForm_TotalNormByKits);
		public const string Fenvolin_Main_NomenclatureBatchGridForm_TotalNormByStandard = nameof(Fenvolin_Main_NomenclatureBatchGridForm_TotalNormByStandard);
		public const string Fenvolin_Main_NomenclatureBatchListForm_CalculatedDocumentDate = nameof(Fenvolin_Main_NomenclatureBatchListForm_CalculatedDocumentDate);
		public const string Fenvolin_Main_NomenclatureBatchListForm_CalculatedDocumentNumber = nameof(Fenvolin_Main_NomenclatureBatchListForm_CalculatedDocumentNumber);
		public const string Fenvolin_Main_NomenclatureBatchListForm_ConsumptionDoc = nameof(Fenvolin_Main_NomenclatureBatchListForm_ConsumptionDoc);
		public const string Fenvolin_Main_NomenclatureBatchListForm_ConsumptionDocDate = nameof(Fenvolin_Main_NomenclatureBatchListForm_ConsumptionDocDate);
		public const string Fenvolin_Main_NomenclatureBatchListForm_Number = nameof(Fenvolin_Main_NomenclatureBatchListForm_Number);
		public const string Fenvolin_Main_SNUsageInConsumedResourcesForm_BatchDocument = nameof(Fenvolin_Main_SNUsageInConsumedResourcesForm_BatchDocument);
		public const string Fenvolin_Main_SNUsageInConsumedResourcesForm_ConsumedResource = nameof(Fenvolin_Main_SNUsageInConsumedResourcesForm_ConsumedResource);
		public const string Fenvolin_Main_SNUsageInConsumedResourcesForm_ConsumedResourceDescription = nameof(Fenvolin_Main_SNUsageInConsumedResourcesForm_ConsumedResourceDescription);
		public const string Fenvolin_Main_SNUsageInConsumedResourcesForm_ConsumptionCertificate = nameof(Fenvolin_Main_SNUsageInConsumedResourcesForm_ConsumptionCertificate);
		public const string Fenvolin_Main_SNUsageInConsumedResourcesForm_CustomData = nameof(Fenvolin_Main_SNUsageInConsumedResourcesForm_CustomData);
		public const string Fenvolin_Main_SNUsageInConsumedResourcesForm_CustomDataDescription = nameof(Fenvolin_Main_SNUsageInConsumedResourcesForm_CustomDataDescription);
		public const string Fenvolin_Main_SNUsageInConsumedResourcesForm_NomenclatureName = nameof(Fenvolin_Main_SNUsageInConsumedResourcesForm_NomenclatureName);
		public const string Fenvolin_Main_SNUsageInConsumedResourcesForm_NomenclatureNotation = nameof(Fenvolin_Main_SNUsageInConsumedResourcesForm_NomenclatureNotation);
		public const string Fenvolin_Main_SNUsageInConsumedResourcesForm_SerialNumberDocument = nameof(Fenvolin_Main_SNUsageInConsumedResourcesForm_SerialNumberDocument);
	}

	internal static class Strings
	{
		public const string BaseCalculatedDocuments_AcceptDocument = nameof(BaseCalculatedDocuments_AcceptDocument);
		public const string BaseCalculatedDocuments_BasedDocs = nameof(BaseCalculatedDocuments_BasedDocs);
		public const string BaseCalculatedDocuments_CounteragentInfo = nameof(BaseCalculatedDocuments_CounteragentInfo);
		public const string BaseCalculatedDocuments_CounteragentName = nameof(BaseCalculatedDocuments_CounteragentName);
		public const string BaseCalculatedDocuments_CounteragentNotation = nameof(BaseCalculatedDocuments_CounteragentNotation);
		public const string BaseCalculatedDocuments_CounteragentType = nameof(BaseCalculatedDocuments_CounteragentType);
		public const string BaseCalculatedDocuments_Date = nameof(BaseCalculatedDocuments_Date);
		public const string BaseCalculatedDocuments_HelpInfo = nameof(BaseCalculatedDocuments_HelpInfo);
		public const string BaseCalculatedDocuments_IsAccepted = nameof(BaseCalculatedDocuments_IsAccepted);
		public const string BaseCalculatedDocuments_LinkOrder = nameof(BaseCalculatedDocuments_LinkOrder);
		public const string BaseCalculatedDocuments_LinkType = nameof(BaseCalculatedDocuments_LinkType);
		public const string BaseCalculatedDocuments_LinkedDocs = nameof(BaseCalculatedDocuments_LinkedDocs);
		public const string BaseCalculatedDocuments_Number = nameof(BaseCalculatedDocuments_Number);
		public const string BaseCalculatedDocuments_StatusNotation = nameof(BaseCalculatedDocuments_StatusNotation);
		public const string BaseCalculatedDocuments_Sum = nameof(BaseCalculatedDocuments_Sum);
		public const string BaseCalculatedDocuments_Summ = nameof(BaseCalculatedDocuments_Summ);
		public const string BaseCalculatedDocuments_UnacceptDocument = nameof(BaseCalculatedDocuments_UnacceptDocument);
		public const string Comment = nameof(Comment);
		public const string Fenvolin_ComponentCollections_LinkType = nameof(Fenvolin_ComponentCollections_LinkType);
		public const string Fenvolin_ComponentCollections_LinkTypeName = nameof(Fenvolin_ComponentCollections_LinkTypeName);
		public const string Fenvolin_Components_Component = nameof(Fenvolin_Components_Component);
		public const string Fenvolin_Components_LinkTypeIdentifierDescription = nameof(Fenvolin_Components_LinkTypeIdentifierDescription);
		public const string Fenvolin_Components_LinkTypeNameDescription = nameof(Fenvolin_Components_LinkTypeNameDescription);
		public const string Fenvolin_Components_LinkTypeNotationDescription = nameof(Fenvolin_Components_LinkTypeNotationDescription);
		public const string Fenvolin_Components_SourceCollectionId = nameof(Fenvolin_Components_SourceCollectionId);
		public const string Fenvolin_Components_SourceCollectionIdDescription = nameof(Fenvolin_Components_SourceCollectionIdDescription);
		public const string Fenvolin_Components_SourceCollectionName = nameof(Fenvolin_Components_SourceCollectionName);
		public const string Fenvolin_Components_SourceCollectionNameDescription = nameof(Fenvolin_Components_SourceCollectionNameDescription);
		public const string Fenvolin_Components_SourceCollectionNotation = nameof(Fenvolin_Components_SourceCollectionNotation);
		public const string Fenvolin_Components_SourceCollectionNotationDescription = nameof(Fenvolin_Components_SourceCollectionNotationDescription);
		public const string Fenvolin_Components_SourceComponentID = nameof(Fenvolin_Components_SourceComponentID);
		public const string Fenvolin_Components_SourceComponentIdDescription = nameof(Fenvolin_Components_SourceComponentIdDescription);
		public const string Fenvolin_Components_SourceComponentName = nameof(Fenvolin_Components_SourceComponentName);
		public const string Fenvolin_Components_SourceComponentNotation = nameof(Fenvolin_Components_SourceComponentNotation);
		public const string Fenvolin_Components_SourceComponentNumber = nameof(Fenvolin_Components_SourceComponentNumber);
		public const string Fenvolin_Components_SourceComponentNumberDescription = nameof(Fenvolin_Components_SourceComponentNumberDescription);
		public const string Fenvolin_Components_SourceLinkTypeID = nameof(Fenvolin_Components_SourceLinkTypeID);
		public const string Fenvolin_Components_SourceNomenclature = nameof(Fenvolin_Components_SourceNomenclature);
		public const string Fenvolin_Components_SourceNomenclatureIDDescription = nameof(Fenvolin_Components_SourceNomenclatureIDDescription);
		public const string Fenvolin_Components_SourceNomenclatureId = nameof(Fenvolin_Components_SourceNomenclatureId);
		public const string Fenvolin_Components_SourceNomenclatureName = nameof(Fenvolin_Components_SourceNomenclatureName);
		public const string Fenvolin_Components_SourceNomenclatureNameDescription = nameof(Fenvolin_Components_SourceNomenclatureNameDescription);
		public const string Fenvolin_Components_SourceNomenclatureNotationDescription = nameof(Fenvolin_Components_SourceNomenclatureNotationDescription);
		public const string Fenvolin_GUID = nameof(Fenvolin_GUID);
	}

	internal static class GUI_DevExpress
	{
		public const string bandCaption_CalculatedSpecificationItem_Caption = nameof(bandCaption_CalculatedSpecificationItem_Caption);
		public const string bandCaption_NomenclatureItemCaption_Caption = nameof(bandCaption_NomenclatureItemCaption_Caption);
		public const string bandCaption_NomenclatureType_Caption = nameof(bandCaption_NomenclatureType_Caption);
		public const string bandCaption_ReglamentCaption_Caption = nameof(bandCaption_ReglamentCaption_Caption);
		public const string columnCaption_Boss_Caption = nameof(columnCaption_Boss_Caption);
		public const string columnCaption_Code_Caption = nameof(columnCaption_Code_Caption);
		public const string columnCaption_ComponentType_Caption = nameof(columnCaption_ComponentType_Caption);
		public const string columnCaption_Date_Caption = nameof(columnCaption_Date_Caption);
		public const string columnCaption_Description_Caption = nameof(columnCaption_Description_Caption);
		public const string columnCaption_FullName_Caption = nameof(columnCaption_FullName_Caption);
		public const string columnCaption_Name_Caption = nameof(columnCaption_Name_Caption);
		public const string columnCaption_NomenclatureType_Caption = nameof(columnCaption_NomenclatureType_Caption);
		public const string columnCaption_Number_Caption = nameof(columnCaption_Number_Caption);
		public const string columnCaption_Post_Caption = nameof(columnCaption_Post_Caption);
		public const string columnCaption_Quantity_Caption = nameof(columnCaption_Quantity_Caption);
		public const string columnCaption_TypeName_Caption = nameof(columnCaption_TypeName_Caption);
		public const string columnCaption_Unit_Caption = nameof(columnCaption_Unit_Caption);
		public const string documentDataListForm_createdCaption_Caption = nameof(documentDataListForm_createdCaption_Caption);
		public const string documentDataListForm_listColumnApproval_Caption = nameof(documentDataListForm_listColumnApproval_Caption);
		public const string fenvolinDataViewForm_bandAllFilesByOwnerID_Caption = nameof(fenvolinDataViewForm_bandAllFilesByOwnerID_Caption);
	}

	internal static class S
	{
		public const string DragDropError = nameof(DragDropError);
		public const string FailedToUploadTheFile = nameof(FailedToUploadTheFile);
		public const string FileSkippedBecauseItIsNotAReport = nameof(FileSkippedBecauseItIsNotAReport);
		public const string MultipleFilesSkippedBecauseTheyAreNotReports = nameof(MultipleFilesSkippedBecauseTheyAreNotReports);
		public const string NoReportsSuccesfullyUploaded = nameof(NoReportsSuccesfullyUploaded);
		public const string ReportSuccesfullyUploaded = nameof(ReportSuccesfullyUploaded);
		public const string SomeFilesFailedToUpload = nameof(SomeFilesFailedToUpload);
		public const string UploadedReportsCount = nameof(UploadedReportsCount);
	}

	internal static class CommonResourceStrings
	{
		public const string BarMainToolBarSeparator = nameof(BarMainToolBarSeparator);
		public const string BarPopupMenuSeparator = nameof(BarPopupMenuSeparator);
	}

	internal static class ObjectHierarchyRes
	{
		public const string Inheritance = LangId.Inheritance;
		public const string InheritanceHint = nameof(InheritanceHint);
	}

	/// <summary>
	/// Key state bits of a drag event: the left mouse button is 1.
	/// </summary>
	internal enum DragKeyState
	{
		LeftButton = 1
	}
}
