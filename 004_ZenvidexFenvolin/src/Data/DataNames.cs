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
}
