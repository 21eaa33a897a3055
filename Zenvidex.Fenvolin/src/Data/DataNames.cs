/*
 * Names the data lists refer to by key: column, parameter and alias names, each the name it is
 * known by in the code, as in QB/QueryBuilderNames.cs.
 */
namespace Zenvidex.Fenvolin.Data
{
	/// <summary>Column, parameter and alias names of the permission, folder and rule lists; True and False are the defaults a permission flag takes, and IsLinkTypeExistByFolderID reads the object type of a folder.</summary>
	internal static class Constants
	{
		public const string Allowed = "Allowed";
		public const string DefaultValue = "DefaultValue";
		public const string Denied = "Denied";
		public const string DetailTypeID = "DetailTypeID";
		public const string DetailTypeIDParam = "DetailTypeIDParam";
		public const bool False = false;
		public const string FolderID = "FolderID";
		public const string GrantorID = "GrantorID";
		public const string ID = "ID";
		public const string InternalName = "InternalName";
		public const string IsLinkTypeExistByFolderID = "select ObjectTypeID from Views.Folders where ID = :LinkType";
		public const string Name = "Name";
		public const string ObjectID = "ObjectID";
		public const string ObjectIDParam = "ObjectIDParam";
		public const string ObjectTypeID = "ObjectTypeID";
		public const string ObjectTypeRules = "ObjectTypeRules";
		public const string OwnerSa = "OwnerSa";
		public const string PermissionName = "PermissionName";
		public const string PermissionTypeID = "PermissionTypeID";
		public const string PermissionValueAllowed = "PermissionValueAllowed";
		public const string PermissionValueDenied = "PermissionValueDenied";
		public const string PrincipalID = "PrincipalID";
		public const string PrincipalName = "PrincipalName";
		public const string PropertyName = "PropertyName";
		public const string Result = "Result";
		public const string RootFolderId = "RootFolderId";
		public const bool True = true;
		public const string general = "general";
	}

	/// <summary>Column names of the event, event type and session views.</summary>
	internal static class SysFieldNames
	{
		public const string Date = "Date";
		public const string EmployeeName = "EmployeeName";
		public const string EventId = "EventId";
		public const string EventTypeID = "EventTypeID";
		public const string EventTypeNotation = "EventTypeNotation";
		public const string Host = "Host";
		public const string ID = "ID";
		public const string IconID = "IconID";
		public const string IconNumber = "IconNumber";
		public const string Name = "Name";
		public const string Notation = "Notation";
		public const string ObjectID = "ObjectID";
		public const string ObjectTypeID = "ObjectTypeID";
		public const string ObjectTypeName = "ObjectTypeName";
		public const string Schema = "Schema";
		public const string SessionID = "SessionID";
		public const string Table = "Table";
		public const string UID = "UID";
		public const string UserID = "UserID";
	}

	/// <summary>Parameter names of the calculated specification list.</summary>
	internal static class VgParams
	{
		public const string AccDocID = "AccDocID";
		public const string AccountingSpecificationID = "AccountingSpecificationID";
		public const string ClDocID = "ClDocID";
		public const string ID = "ID";
	}

	/// <summary>Column names shared by the report lists.</summary>
	internal static class CommonObjectProperties
	{
		public const string Comment = "Comment";
		public const string EmployeeID = "EmployeeID";
		public const string FormNotation = "FormNotation";
		public const string ID = "ID";
		public const string Name = "Name";
		public const string SortOrder = "SortOrder";
		public const string TemplateId = "TemplateId";
		public const string UID = "UID";
	}

	/// <summary>Column names of the employee report list that belong to the report system.</summary>
	internal static class DynaWebReportSystemProperties
	{
		public const string NewFormat = "NewFormat";
		public const string ReportID = "ReportID";
	}

	/// <summary>Column names of the object type list.</summary>
	internal static class FacilityFieldName
	{
		public const string Arranged = "Arranged";
		public const string CanLink = "CanLink";
		public const string Categories = "Categories";
		public const string ID = "ID";
		public const string ImageID = "ImageID";
		public const string ImageIndex = "ImageIndex";
		public const string IsSystem = "IsSystem";
		public const string Name = "Name";
		public const string NotationCaseSensitive = "NotationCaseSensitive";
		public const string ObjectNamingRuleID = "ObjectNamingRuleID";
		public const string UID = "UID";
		public const string UniqueName = "UniqueName";
	}

	/// <summary>Column names the linked-object and step lists look their definitions up by.</summary>
	internal partial class PropertyNames
	{
		public const string Comment = "Comment";
		public const string FullPath = "FullPath";
		public const string ImageIndex = "ImageIndex";
		public const string LinkTypeID = "LinkTypeID";
		public const string LinkTypeNotation = "LinkTypeNotation";
		public const string LinkTypeUID = "LinkTypeUID";
		public const string Name = "Name";
		public const string Notation = "Notation";
		public const string ObjectID = "ObjectID";
		public const string ObjectTypeID = "ObjectTypeID";
		public const string ObjectTypeName = "ObjectTypeName";
		public const string ParentID = "ParentID";
		public const string SortOrder = "SortOrder";
		public const string TreeLevel = "TreeLevel";
	}

	/// <summary>Codes of the dependency types an ObjectDependency row holds.</summary>
	internal static class ObjectDependencyType
	{
		public const string ContainedIn = "ContainedIn";
		public const string Contains = "Contains";
		public const string UsedIn = "UsedIn";
		public const string Using = "Using";
	}

	/// <summary>Names of the macro event and macro lists: the ID column and parameter, the form parameter of MacroEvents, the type filter of MacroItems, and the LangId keys of the event types.</summary>
	internal static class Const
	{
		public const string Fenvolin_AfterCalcProperties = "Fenvolin_AfterCalcProperties";
		public const string Fenvolin_BeforeCalculateProperties = "Fenvolin_BeforeCalculateProperties";
		public const string Fenvolin_Events_AfterSaveData = "Fenvolin_Events_AfterSaveData";
		public const string Fenvolin_Events_BeforeSaveData = "Fenvolin_Events_BeforeSaveData";
		public const string Fenvolin_Events_DataFormAddViewerSource = "Fenvolin_Events_DataFormAddViewerSource";
		public const string Fenvolin_Events_OnSourceClose = "Fenvolin_Events_OnSourceClose";
		public const string Fenvolin_Events_OnSourceCloseQuery = "Fenvolin_Events_OnSourceCloseQuery";
		public const string Fenvolin_Events_OnSourceDelete = "Fenvolin_Events_OnSourceDelete";
		public const string Fenvolin_Events_OnSourceDeleteQuery = "Fenvolin_Events_OnSourceDeleteQuery";
		public const string Fenvolin_Events_OnSourceOpen = "Fenvolin_Events_OnSourceOpen";
		public const string Fenvolin_Events_OnSourceOpening = "Fenvolin_Events_OnSourceOpening";
		public const string Fenvolin_FormInstance = "FormInstance";
		public const string vSysDocFilesFolderName = "AvailableTypes";
		public const string vSysDocFilesID = "ID";
	}

	/// <summary>Parameter names of the message lists.</summary>
	internal static class ParamNames
	{
		public const string FolderID = "FolderID";
		public const string ID = "ID";
		public const string MessageID = "MessageID";
		public const string Recursive = "Recursive";
	}

	/// <summary>Stored procedures of the query list.</summary>
	internal static class SP
	{
		public const string uspFenvolinDeleteParameters = "uspFenvolinDeleteParameters";
		public const string uspFenvolinGetQuery = "uspFenvolinGetQuery";
		public const string uspFenvolinInsertQuery = "uspFenvolinInsertQuery";
		public const string uspFenvolinUpdateQuery = "uspFenvolinUpdateQuery";
	}

	/// <summary>Parameter and column names of the query procedures.</summary>
	internal static class SPP
	{
		public const string ID = "ID";
		public const string Query = "Query";
	}

	/// <summary>Column names of the report template list.</summary>
	internal static class ReportTemplateProperties
	{
		public const string Data = "Data";
		public const string DataIsNull = "DataIsNull";
		public const string DataModified = "DataModified";
		public const string FormNotation = "FormNotation";
		public const string ParameterFormType = "ParameterFormType";
	}

	/// <summary>Parameter names of the object type and category lists.</summary>
	internal static class ObjectDataSource
	{
		public const string ParamTypeCustomObjects = "CustomObjects";
		public const string ParamTypeObjectTypeID = "ObjectTypeID";
	}

	/// <summary>The warehouse parameter of the document and registration card lists.</summary>
	internal static class OrgStructureFolder
	{
		public const string Name = "WarehouseID";
	}

	/// <summary>The nomenclature parameter of the registration card list.</summary>
	internal static class ResourceMaterial
	{
		public const string Name = "NomenclatureID";
	}

	/// <summary>The accounting specification parameter of the calculated specification and resource consumption lists.</summary>
	internal static class AccountingSpecification
	{
		public const string Name = "AccountingSpecificationID";
	}

	/// <summary>Warehouse types GetWarehouseType returns for an employee and for a division.</summary>
	internal static class ViewDefinitions
	{
		public const string Divisions1IAABStructureAllSid = "Divisions1IAABStructureAllSid";
		public const string MainVIEWSid = "MainVIEWSid";
	}

	/// <summary>LangId keys of the table parameter errors.</summary>
	internal static class ErrorStrings
	{
		public const string ObjectTableParameters_TheObjectMustHaveTableParameter = "ObjectTableParameters_TheObjectMustHaveTableParameter";
		public const string ObjectTableParameters_WrongTableParameterList = "ObjectTableParameters_WrongTableParameterList";
	}

	/// <summary>LangId keys of the inventory errors.</summary>
	internal static class SystemLocalizedStrings
	{
		public const string ErrorOccurredAccessingIDPartiesIDNomenclatures = "ErrorOccurredAccessingIDPartiesIDNomenclatures";
		public const string ErrorOccurredAccessingIDSerialNumbersIDNomenclatures = "ErrorOccurredAccessingIDSerialNumbersIDNomenclatures";
		public const string ErrorOccurredAccessingTableIDs = "ErrorOccurredAccessingTableIDs";
	}

	/// <summary>Messages of the SQL Server exception factory registry.</summary>
	internal static class ErrorMessages
	{
		public const string SqlServerManager_ErrorCodeUsed = "The error code {2} is already taken by the factory {0}; {1} cannot use it.";
		public const string SqlServerManager_FactoryNotSupportType = "The factory {0} does not accept the error code {1}.";
		public const string SqlServerManager_WrongTypeMatch = "The factory does not accept the exception type: ";
	}

	/// <summary>The business class name the table parameter queries take.</summary>
	internal static class SystemBusinessClassNames
	{
		public const string System_Name = "System_Name";
	}

	/// <summary>Application setting keys.</summary>
	internal static class SysKeys
	{
		public const string FilesArchivePath = "FilesArchivePath";
	}

	/// <summary>The prefix of a command parameter name; list parameters are named without it.</summary>
	internal static class ResType
	{
		public const string CommandTemplateSeparator = "@";
	}

	/// <summary>The word after a parameter that marks it as overridden.</summary>
	internal static class KeyWord
	{
		public const string OVERRIDE_PARAMETER = "OVERRIDE_PARAMETER";
	}

	/// <summary>The parameter of the detail form move procedure.</summary>
	internal static class FenvolinKeyEntry
	{
		public const string DetailFormsKeyEntry = "DetailFormsKeyEntry";
	}

	/// <summary>The ID parameter of the macro event procedures, and the keys of the data form's texts (each its own name).</summary>
	public static class SR
	{
		public const string Fenvolin_ID = "ID";
		public const string NoData = nameof(NoData), NoDataStatus = nameof(NoDataStatus), Ready = nameof(Ready),
			MacroExecuting = nameof(MacroExecuting), NotImplementedError = nameof(NotImplementedError),
			CreateXtraReport = nameof(CreateXtraReport), CreateXtraReportTooltip = nameof(CreateXtraReportTooltip),
			OwnerHierarchy = nameof(OwnerHierarchy), OwnerHierachyNotSupport = nameof(OwnerHierachyNotSupport);
	}
}

namespace Zenvidex.Fenvolin
{
	/// <summary>Parameter names of the system property procedures.</summary>
	internal static class SystemObjectFields
	{
		public const string VALUE = "VALUE";
	}
}
