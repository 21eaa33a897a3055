/*
 * Names the query builder refers to by key: column names of the schema classes (each the name of
 * the property that exposes the column), XML value names and message texts (each its key's name).
 */
namespace Zenvidex.Fenvolin.QB
{
	/// <summary>Column names of the dependent accounting and calculated document views.</summary>
	internal static class D
	{
		internal const string ID = "ID";
		internal const string OwnerID = "OwnerID";
		internal const string ObjectID = "ObjectID";
		internal const string LinkTypeID = "LinkTypeID";
		internal const string LinkTypeNotation = "LinkTypeNotation";
		internal const string SortOrder = "SortOrder";
		internal const string AccDocID = "AccDocID";
		internal const string Number = "Number";
		internal const string Comment = "Comment";
		internal const string Date = "Date";
		internal const string IsAccepted = "IsAccepted";
		internal const string DocumentLinkTypeID = "DocumentLinkTypeID";
		internal const string DocumentLinkTypeNotation = "DocumentLinkTypeNotation";
		internal const string SupplierSum = "SupplierSum";
		internal const string ConsumerSum = "ConsumerSum";
		internal const string SupplierType = "SupplierType";
		internal const string SupplierID = "SupplierID";
		internal const string SupplierNotation = "SupplierNotation";
		internal const string SupplierName = "SupplierName";
		internal const string ConsumerType = "ConsumerType";
		internal const string ConsumerID = "ConsumerID";
		internal const string ConsumerNotation = "ConsumerNotation";
		internal const string ConsumerName = "ConsumerName";
		internal const string ConsumerSpecItemCount = "ConsumerSpecItemCount";
		internal const string SupplierSpecItemCount = "SupplierSpecItemCount";
		internal const string ClDocID = "ClDocID";
		internal const string CounteragentID = "CounteragentID";
		internal const string CounteragentType = "CounteragentType";
		internal const string CounteragentNotation = "CounteragentNotation";
		internal const string CounteragentName = "CounteragentName";
		internal const string Sum = "Sum";
		internal const string StatusID = "StatusID";
		internal const string StatusNotation = "StatusNotation";
		internal const string StatusName = "StatusName";
		internal const string StatusUID = "StatusUID";
	}

	/// <summary>Column names of the component views; filled when ConstantsInitializer.InitConstants first touches the class.</summary>
	internal static class M
	{
		internal static readonly string SceID = "ID";
		internal static readonly string SceOwnerID = "OwnerID";
		internal static readonly string SceNomID = "NomenclatureID";
		internal static readonly string SceNomNotation = "NomenclatureNotation";
		internal static readonly string SceNomName = "NomenclatureName";
		internal static readonly string SceParentID = "ParentID";
		internal static readonly string SceTreeLevel = "TreeLevel";
		internal static readonly string SceSortOrder = "SortOrder";
		internal static readonly string SceComment = "Comment";
		internal static readonly string SceFullPath = "FullPath";
		internal static readonly string SceNumber = "Number";
		internal static readonly string SceLinkTypeId = "LinkTypeID";
		internal static readonly string SceLinkTypeNotation = "LinkTypeNotation";
		internal static readonly string SceLinkTypeComment = "LinkTypeComment";
		internal static readonly string SceLinkTypeUid = "LinkTypeUID";
		internal static readonly string SceQuantity = "Quantity";
		internal static readonly string SceUnitId = "MeasureID";
		internal static readonly string SceUnitNotation = "MeasureNotation";
		internal static readonly string SceUnitNnme = "MeasureName";
		internal static readonly string SceScID = "SourceComponentID";
		internal static readonly string SceImageIndex = "ImageIndex";
		internal static readonly string SceNotation = "Notation";
		internal static readonly string SceName = "Name";
		internal static readonly string ScoColID = "CollectionID";
		internal static readonly string ScoColName = "CollectionName";
		internal static readonly string ScoColNotation = "CollectionNotation";
		internal static readonly string ScoColLinkTypeID = "CollectionLinkTypeID";
		internal static readonly string ScoColLinkTypeNotation = "CollectionLinkTypeNotation";
		internal static readonly string ScoColLinkTypeComment = "CollectionLinkTypeComment";
		internal static readonly string ScoColLinkTypeUID = "CollectionLinkTypeUID";
		internal static readonly string ScoColStatusID = "CollectionStatusID";
		internal static readonly string ScoColStatusNotation = "CollectionStatusNotation";
		internal static readonly string ScoColStatusName = "CollectionStatusName";
		internal static readonly string ScoColStatusUID = "CollectionStatusUID";
		internal static readonly string ScoComment = "CollectionComment";
	}

	/// <summary>Column names of the detail-form, detail-type, division and employee views.</summary>
	internal static class N
	{
		internal const string id = "ID";
		internal const string sortOrder = "SortOrder";
		internal const string employeeID = "EmployeeID";
		internal const string reportID = "ReportID";
		internal const string name = "Name";
		internal const string comment = "Comment";
		internal const string reportTypeID = "ReportTypeID";
		internal const string reportType = "ReportType";
		internal const string formNotation = "FormNotation";
		internal const string newFormat = "NewFormat";
		internal const string configurationID = "ConfigurationID";
		internal const string configurationNotation = "ConfigurationNotation";
		internal const string configurationComment = "ConfigurationComment";
		internal const string employeeRegCode = "EmployeeRegCode";
		internal const string employeeName = "EmployeeName";
		internal const string isPersonalConfiguration = "IsPersonalConfiguration";
		internal const string notation = "Notation";
		internal const string queryID = "QueryID";
		internal const string caption = "Caption";
		internal const string visible = "Visible";
		internal const string docStyle = "DocStyle";
		internal const string iconID = "IconID";
		internal const string imageIndex = "ImageIndex";
		internal const string uID = "UID";
		internal const string beginGroup = "BeginGroup";
		internal const string masterFormClassName = "MasterFormClassName";
		internal const string formClassName = "FormClassName";
		internal const string queryNotation = "QueryNotation";
		internal const string queryName = "QueryName";
		internal const string masterQueryID = "MasterQueryID";
		internal const string masterQueryNotation = "MasterQueryNotation";
		internal const string masterQueryName = "MasterQueryName";
		internal const string objectTypeID = "ObjectTypeID";
		internal const string internalName = "InternalName";
		internal const string objectTypeName = "ObjectTypeName";
	}

	/// <summary>Column names of the signature, staff and status views.</summary>
	internal static class PropNames
	{
		internal const string ID = "ID";
		internal const string Name = "Name";
		internal const string OwnerID = "OwnerID";
		internal const string RoleID = "RoleID";
		internal const string RoleNotation = "RoleNotation";
		internal const string RoleName = "RoleName";
		internal const string RoleUID = "RoleUID";
		internal const string Comment = "Comment";
		internal const string Notation = "Notation";
		internal const string SortOrder = "SortOrder";
		internal const string UID = "UID";
		internal const string EmployeeID = "EmployeeID";
		internal const string EmployeeRegCode = "EmployeeRegCode";
		internal const string EmployeeName = "EmployeeName";
		internal const string DivisionID = "DivisionID";
		internal const string DivisionNotation = "DivisionNotation";
		internal const string DivisionName = "DivisionName";
		internal const string DateSigned = "DateSigned";
		internal const string Signed = "Signed";
	}

	/// <summary>The key column name shared by the planned-step, principal and program-file views.</summary>
	internal static class QbNames
	{
		internal const string ID = "ID";
	}

	/// <summary>Column names of the labour resources table.</summary>
	internal static class TableSchema
	{
		internal const string ID = "ID";
		internal const string ObjectID = "ObjectID";
		internal const string SortOrder = "SortOrder";
		internal const string LinkTypeID = "LinkTypeID";
		internal const string EmployeeID = "EmployeeID";
		internal const string StandardHours = "StandardHours";
		internal const string Comment = "Comment";
		internal const string StartDate = "StartDate";
		internal const string FinishDate = "FinishDate";
		internal const string LabourResourceType = "LabourResourceType";
	}

	/// <summary>Column names of the template, translation-coefficient, turnover and viewer views.</summary>
	internal static class ViewSchema
	{
		internal const string RegCardID = "RegCardID";
		internal const string Date = "Date";
		internal const string Receipt = "Receipt";
		internal const string Receipt_Sum = "Receipt_Sum";
		internal const string Output = "Output";
		internal const string Output_Sum = "Output_Sum";
		internal const string OpeningBalance = "OpeningBalance";
		internal const string OpeningBalance_Sum = "OpeningBalance_Sum";
		internal const string ClosingBalance = "ClosingBalance";
		internal const string ClosingBalance_Sum = "ClosingBalance_Sum";
		internal const string Init = "Init";
		internal const string CheckCall = "CheckCall";
		internal const string CloseCall = "CloseCall";
		internal const string OpenCall = "OpenCall";
		internal const string ClassId = "ClassId";
		internal const string ProgId = "ProgId";
		internal const string Name = "Name";
		internal const string ID = "ID";
		internal const string ExampleFileName = "ExampleFileName";
		internal const string UseInitProperties = "UseInitProperties";
		internal const string Example = "Example";
		internal const string Comment = "Comment";
		internal const string UID = "UID";
		internal const string Data = "Data";
		internal const string FormID = "FormID";
		internal const string FormNotation = "FormNotation";
		internal const string ParameterFormType = "ParameterFormType";
		internal const string NewFormat = "NewFormat";
		internal const string ObjectID = "ObjectID";
		internal const string SourceMeasureID = "SourceMeasureID";
		internal const string SourceMeasureName = "SourceMeasureName";
		internal const string SourceMeasureNotation = "SourceMeasureNotation";
		internal const string TargetMeasureID = "TargetMeasureID";
		internal const string TargetMeasureName = "TargetMeasureName";
		internal const string TargetMeasureNotation = "TargetMeasureNotation";
		internal const string Coefficient = "Coefficient";
	}

	/// <summary>Column names of the accounting and bar-code views, one nested class per view.</summary>
	internal static class QSSchemaQB
	{
		internal static class AccountingSpecificationItems
		{
			internal const string ID = "ID";
			internal const string AccDocID = "AccDocID";
			internal const string SortOrder = "SortOrder";
			internal const string NomenclatureID = "NomenclatureID";
			internal const string NomenclatureNotation = "NomenclatureNotation";
			internal const string NomenclatureName = "NomenclatureName";
			internal const string Quantity = "Quantity";
			internal const string Sum = "Sum";
			internal const string RegCardID = "RegCardID";
			internal const string RegCardNumber = "RegCardNumber";
			internal const string RegCardComment = "RegCardComment";
			internal const string RegCardCost = "RegCardCost";
			internal const string MeasureNotation = "MeasureNotation";
			internal const string MeasureName = "MeasureName";
			internal const string BatchNumber = "BatchNumber";
			internal const string BatchComment = "BatchComment";
			internal const string SerialNumber = "SerialNumber";
			internal const string SerialNumberComment = "SerialNumberComment";
			internal const string RegCardClosed = "RegCardClosed";
			internal const string CounteragentType = "CounteragentType";
			internal const string CounteragentID = "CounteragentID";
		}

		internal static class BarCodes
		{
			internal const string ID = "ID";
			internal const string ObjectID = "ObjectID";
			internal const string Code = "Code";
			internal const string Comment = "Comment";
		}

		internal static class BaseAccDocs
		{
			internal const string ID = "ID";
			internal const string OwnerID = "OwnerID";
			internal const string ObjectID = "ObjectID";
			internal const string LinkTypeID = "LinkTypeID";
			internal const string LinkTypeNotation = "LinkTypeNotation";
			internal const string AccDocID = "AccDocID";
			internal const string Number = "Number";
			internal const string Comment = "Comment";
			internal const string Date = "Date";
			internal const string IsAccepted = "IsAccepted";
			internal const string DocumentLinkTypeID = "DocumentLinkTypeID";
			internal const string DocumentLinkTypeNotation = "DocumentLinkTypeNotation";
			internal const string SupplierSum = "SupplierSum";
			internal const string ConsumerSum = "ConsumerSum";
			internal const string SupplierType = "SupplierType";
			internal const string SupplierID = "SupplierID";
			internal const string SupplierNotation = "SupplierNotation";
			internal const string SupplierName = "SupplierName";
			internal const string ConsumerType = "ConsumerType";
			internal const string ConsumerID = "ConsumerID";
			internal const string ConsumerNotation = "ConsumerNotation";
			internal const string ConsumerName = "ConsumerName";
			internal const string ConsumerSpecItemCount = "ConsumerSpecItemCount";
			internal const string SupplierSpecItemCount = "SupplierSpecItemCount";
		}
	}

	/// <summary>Message texts of Expression.</summary>
	internal static class Local
	{
		internal const string SingleQuery1 = "SingleQuery1";
		internal const string SingleQuery2 = "SingleQuery2";
		internal const string NullExpressionOnlyWithCountStar = "NullExpressionOnlyWithCountStar";
		internal const string SubStringArgumentsAreNotAggregate = "SubStringArgumentsAreNotAggregate";
		internal const string FromObjectCast = "FromObjectCast";
		internal const string AggregatesAreNotNested = "AggregatesAreNotNested";
		internal const string AggregateFunctionNotSupported = "AggregateFunctionNotSupported";
		internal const string CastToDatatypeNotSupported = "CastToDatatypeNotSupported";
		internal const string NoArguments = "NoArguments";
		internal const string TooFewArguments = "TooFewArguments";
		internal const string ArithmeticOperatorHasNoOperands = "ArithmeticOperatorHasNoOperands";
		internal const string UnaryMinusApplicatedOnlyToNumericPropTypes = "UnaryMinusApplicatedOnlyToNumericPropTypes";
		internal const string TextArgumentCanBeConcatenatedOnly = "TextArgumentCanBeConcatenatedOnly";
		internal const string ArithmeticOperatorPropertiesTypeError = "ArithmeticOperatorPropertiesTypeError";
		internal const string DateTimeCanBeAdded = "DateTimeCanBeAdded";
		internal const string OperatorTypeNotSupported = "OperatorTypeNotSupported";
		internal const string UnionMustHaveTheColumns = "UnionMustHaveTheColumns";
		internal const string WhenExpressionArrayShouldHaveAtLeastOneElement = "WhenExpressionArrayShouldHaveAtLeastOneElement";
		internal const string ResultArrayShouldHaveOneOrTwoElement = "ResultArrayShouldHaveOneOrTwoElement";
		internal const string ConditionsArrayShouldHaveAtLeastOneElement = "ConditionsArrayShouldHaveAtLeastOneElement";
		internal const string EmptyConditionsIsNotAllowed = "EmptyConditionsIsNotAllowed";
		internal const string ResultsArrayShouldHaveAtLeastOrOneResult = "ResultsArrayShouldHaveAtLeastOrOneResult";
	}

	/// <summary>Message texts of the CTE and union checks.</summary>
	internal static class Strings
	{
		internal const string UnknownUnionType = "UnknownUnionType";
		internal const string QueryDefMustReferToThisUnion = "QueryDefMustReferToThisUnion";
		internal const string UnionMustReferToThisCteUnion = "UnionMustReferToThisCteUnion";
		internal const string RecursiveQueriesCannotBePrecededBySelectQueries = "RecursiveQueriesCannotBePrecededBySelectQueries";
		internal const string SelectQueriesCannotFollowRecursiveQueries = "SelectQueriesCannotFollowRecursiveQueries";
		internal const string ColumnCantBeRemovedOrChanged = "ColumnCantBeRemovedOrChanged";
		internal const string ChangeMakesCteInvalid = "ChangeMakesCteInvalid";
		internal const string QueryDefMustReferToCte = "QueryDefMustReferToCte";
		internal const string QueryMustHaveThisUnionAsParent = "QueryMustHaveThisUnionAsParent";
		internal const string UnionMustReferToThisParentUnion = "UnionMustReferToThisParentUnion";
		internal const string GeneralError = "GeneralError";
		internal const string CteQueryDefCannotClearSources = "CteQueryDefCannotClearSources";
		internal const string CteQueryDefCannotRemoveRecursiveSource = "CteQueryDefCannotRemoveRecursiveSource";
		internal const string CteQueryDefCannotAddUnionSourceToRecursive = "CteQueryDefCannotAddUnionSourceToRecursive";
		internal const string CteQueryDefCannotAddTableSourceToNonRecursive = "CteQueryDefCannotAddTableSourceToNonRecursive";
		internal const string CteQueryDefCannotAddCTEFromDifferentUnionToRecursive = "CteQueryDefCannotAddCTEFromDifferentUnionToRecursive";
		internal const string CteQueryDefCannotAddInvalidCTESource = "CteQueryDefCannotAddInvalidCTESource";
		internal const string CteQueryDefCannotAddRecursiveSourceToSubquery = "CteQueryDefCannotAddRecursiveSourceToSubquery";
		internal const string CteQueryDefCannotAddRecursiveSourceToQueryWithSubqueries = "CteQueryDefCannotAddRecursiveSourceToQueryWithSubqueries";
		internal const string CteQueryDefCannotRecursivelyAddRecursiveSource = "CteQueryDefCannotRecursivelyAddRecursiveSource";
		internal const string CteQueryDefCannotAddRecursiveSourceToNonRecursiveNext = "CteQueryDefCannotAddRecursiveSourceToNonRecursiveNext";
	}

	/// <summary>XML value names of the union classes.</summary>
	internal static class Tokens
	{
		internal const string Source = "Source";
		internal const string CtesCollection = "CtesCollection";
		internal const string SelectQueryDef = "SelectQueryDef";
		internal const string DataSet = "DataSet";
	}

	/// <summary>Column names of the planned-step, principal, program-file and base planned material
	/// resource views, one nested class per view.</summary>
	internal static class ViewColumns
	{
		internal static class BasePlannedMaterialResources
		{
			internal const string ID = "ID";
			internal const string PlannedMaterialResourceID = "PlannedMaterialResourceID";
			internal const string FinishedMaterialResourceID = "FinishedMaterialResourceID";
			internal const string ObjectID = "ObjectID";
			internal const string SortOrder = "SortOrder";
			internal const string LinkTypeID = "LinkTypeID";
			internal const string LinkTypeNotation = "LinkTypeNotation";
			internal const string LinkTypeComment = "LinkTypeComment";
			internal const string LinkTypeUID = "LinkTypeUID";
			internal const string NomenclatureID = "NomenclatureID";
			internal const string NomenclatureNotation = "NomenclatureNotation";
			internal const string NomenclatureName = "NomenclatureName";
			internal const string Quantity = "Quantity";
			internal const string MeasureID = "MeasureID";
			internal const string MeasureNotation = "MeasureNotation";
			internal const string SerialNumberID = "SerialNumberID";
			internal const string SerialNumber = "SerialNumber";
			internal const string SerialNumberComment = "SerialNumberComment";
			internal const string NomenclatureBatchID = "NomenclatureBatchID";
			internal const string NomenclatureBatchNumber = "NomenclatureBatchNumber";
			internal const string NomenclatureBatchComment = "NomenclatureBatchComment";
		}

		internal static class PlannedSteps
		{
			internal const string TaskID = "TaskID";
			internal const string SortOrder = "SortOrder";
			internal const string ComponentID = "ComponentID";
			internal const string CollectionID = "CollectionID";
			internal const string CollectionNotation = "CollectionNotation";
			internal const string CollectionName = "CollectionName";
			internal const string LinkTypeID = "LinkTypeID";
			internal const string LinkTypeNotation = "LinkTypeNotation";
			internal const string ComponentNomenclatureID = "ComponentNomenclatureID";
			internal const string ComponentNomenclatureNotation = "ComponentNomenclatureNotation";
			internal const string ComponentNomenclatureName = "ComponentNomenclatureName";
			internal const string ComponentMeasureID = "ComponentMeasureID";
			internal const string ComponentMeasureNotation = "ComponentMeasureNotation";
			internal const string ComponentMeasureName = "ComponentMeasureName";
			internal const string ComponentQuantity = "ComponentQuantity";
			internal const string ComponentNumber = "ComponentNumber";
			internal const string NomenclatureID = "NomenclatureID";
			internal const string NomenclatureNotation = "NomenclatureNotation";
			internal const string NomenclatureName = "NomenclatureName";
			internal const string StepMeasureID = "StepMeasureID";
			internal const string StepMeasureNotation = "StepMeasureNotation";
			internal const string StepQuantity = "StepQuantity";
			internal const string NomenclatureBatchID = "NomenclatureBatchID";
			internal const string NomenclatureBatchNumber = "NomenclatureBatchNumber";
			internal const string NomenclatureBatchComment = "NomenclatureBatchComment";
			internal const string SerialNumberID = "SerialNumberID";
			internal const string SerialNumber = "SerialNumber";
			internal const string SerialNumberComment = "SerialNumberComment";
			internal const string Comment = "Comment";
			internal const string StartDate = "StartDate";
			internal const string FinishDate = "FinishDate";
			internal const string StepType = "StepType";
		}

		internal static class Principals
		{
			internal const string Name = "Name";
			internal const string IconID = "IconID";
			internal const string IconNumber = "IconNumber";
			internal const string ObjectTypeID = "ObjectTypeID";
			internal const string ObjectTypeName = "ObjectTypeName";
		}

		internal static class ProgramFiles
		{
			internal const string Folder = "Folder";
			internal const string Name = "Name";
			internal const string Description = "Description";
			internal const string Version = "Version";
			internal const string Data = "Data";
			internal const string IsSystem = "IsSystem";
			internal const string FileSize = "FileSize";
			internal const string DateModified = "DateModified";
			internal const string MD5Sum = "MD5Sum";
		}
	}

	/// <summary>Column names the folder and finished-step views pass by these keys.</summary>
	internal static class ViewColumnNames
	{
		internal const string CategoryID_7C9BE81E = "CategoryID";
		internal const string CollectionID_33BB72F8 = "CollectionID";
		internal const string CollectionName_1E4D596F = "CollectionName";
		internal const string CollectionNotation_6779B8C7 = "CollectionNotation";
		internal const string Comment_B9A3DA69 = "Comment";
		internal const string ComponentID_BFC383B8 = "ComponentID";
		internal const string ComponentMeasureID_263C8F12 = "ComponentMeasureID";
		internal const string ComponentMeasureName_C2E2AFBA = "ComponentMeasureName";
		internal const string ComponentMeasureNotation_71144331 = "ComponentMeasureNotation";
		internal const string ComponentNomenclatureID_DA456EBD = "ComponentNomenclatureID";
		internal const string ComponentNomenclatureName_B6471B06 = "ComponentNomenclatureName";
		internal const string ComponentNomenclatureNotation_1D1B0619 = "ComponentNomenclatureNotation";
		internal const string ComponentNumber_FB8B7F6E = "ComponentNumber";
		internal const string ComponentQuantity_FF61EA3C = "ComponentQuantity";
		internal const string FinishDate_FE950715 = "FinishDate";
		internal const string FolderID_640C6E7E = "FolderID";
		internal const string FullPath_22329F71 = "FullPath";
		internal const string ID_BD203D8A = "ID";
		internal const string ImageIndex_EB6AEB75 = "ImageIndex";
		internal const string LinkTypeID_BF7C9D56 = "LinkTypeID";
		internal const string LinkTypeNotation_0EE450C1 = "LinkTypeNotation";
		internal const string Name_34E48E88 = "Name";
		internal const string NomenclatureBatchComment_3DEB3DFE = "NomenclatureBatchComment";
		internal const string NomenclatureBatchID_6B0B4D54 = "NomenclatureBatchID";
		internal const string NomenclatureBatchNumber_62A8061E = "NomenclatureBatchNumber";
		internal const string NomenclatureID_59C83C97 = "NomenclatureID";
		internal const string NomenclatureName_8D752BB3 = "NomenclatureName";
		internal const string NomenclatureNotation_5B963127 = "NomenclatureNotation";
		internal const string ObjectID_4F693DC8 = "ObjectID";
		internal const string ObjectTypeID_52DDFAB9 = "ObjectTypeID";
		internal const string OwnerID_09B83B22 = "OwnerID";
		internal const string ParentID_D4B381AE = "ParentID";
		internal const string SelectedIndex_426738FB = "SelectedIndex";
		internal const string SerialNumberComment_30057C2E = "SerialNumberComment";
		internal const string SerialNumberID_59E71F18 = "SerialNumberID";
		internal const string SerialNumber_EBBE96DD = "SerialNumber";
		internal const string SortOrder_B3B374B7 = "SortOrder";
		internal const string StartDate_C10864F3 = "StartDate";
		internal const string StateIndex_D9097219 = "StateIndex";
		internal const string StepID_8457D029 = "StepID";
		internal const string StepMeasureID_C727C87C = "StepMeasureID";
		internal const string StepMeasureNotation_B8C50236 = "StepMeasureNotation";
		internal const string StepQuantity_FE8CE5F5 = "StepQuantity";
		internal const string StepType_C81D3CCF = "StepType";
		internal const string TreeLevel_FA849914 = "TreeLevel";
		internal const string UID_E7B7838C = "UID";
	}

	/// <summary>XML value name of the FOR XML clause of ExpressionQueryUnion.</summary>
	internal static class SystemTokens
	{
		internal const string All = "All";
	}

	/// <summary>XML value names of SourceQuery and CteQueryDef.</summary>
	internal static class Attribs
	{
		internal const string Source = "Source";
		internal const string Cte = "Cte";
	}
}

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>Runs the static initializers of the constant classes before the views use them.</summary>
	internal static class ConstantsInitializer
	{
		internal static void InitConstants()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Zenvidex.Fenvolin.QB.M).TypeHandle);
		}
	}
}
