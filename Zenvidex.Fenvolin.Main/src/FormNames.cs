/*
 * Names the catalogue, file, message and permission forms of this plug-in refer to by key: column,
 * parameter, caption and command names, each the name it is known by in the code, as in MainNames.cs.
 */
namespace Zenvidex.Fenvolin.Main
{
	internal static class SR
	{
		public const string CreatedBy = nameof(CreatedBy);
		public const string CreatedDate = nameof(CreatedDate);
		public const string ID = nameof(ID);
		public const string IsSend = nameof(IsSend);
		public const string ObjectID = nameof(ObjectID);
		public const string ObjectName = nameof(ObjectName);
		public const string Revision = nameof(Revision);
		public const string Subject = nameof(Subject);
	}

	/// <summary>The parameters CustomObjectsGridForm reads: the category (folder) and the object type.</summary>
	internal static class ChooseObjectFormParams
	{
		public const string FolderId = "CategoryID";
		public const string ObjectType = "ObjectTypeID";
	}

	internal static class TextConst
	{
		public const string Id = "ID";
	}

	internal static class ProductSamplesConst
	{
		public const string FormParams_CardId = nameof(FormParams_CardId);
	}

	internal static class FormParamConst
	{
		public const string NavigationBarGroupID = nameof(NavigationBarGroupID);
		public const string ObjectID = nameof(ObjectID);
	}

	internal static class FormParamName
	{
		public const string BizObjectID = "ID";
		public const string ModuleNumber = nameof(ModuleNumber);
		public const string SubSystemType = nameof(SubSystemType);
	}

	internal static class ParamNames
	{
		public const string ID = nameof(ID);
		public const string SystemClass = nameof(SystemClass);
		public const string TypeCode = nameof(TypeCode);
	}

	/// <summary>Columns of the file list: the file's own property names where File has them.</summary>
	internal static class FilesFields
	{
		public const string FileCheckOutBy = "LockerName";
		public const string FileData = nameof(FileData);
		public const string FileLogin = nameof(FileLogin);
		public const string FileName = "Name";
		public const string FilePath = nameof(FilePath);
		public const string FileSize = nameof(FileSize);
		public const string IsExternal = nameof(IsExternal);
		public const string IsImage = nameof(IsImage);
		public const string ModificationDate = "FileDate";
		public const string OwnerLogin = nameof(OwnerLogin);
		public const string SecurityDescriptor = nameof(SecurityDescriptor);
	}

	internal static class ExtFilesFields
	{
		public const string IsActivePreview = "IsActive";
	}

	/// <summary>Key state bits of a drag event: the left mouse button is 1, the Ctrl key 8.</summary>
	internal static class KeyStateConst
	{
		public const int MK_LBUTTON = 1;
		public const int MK_CONTROL = 8;
	}

	internal static class LanguageItem
	{
		public const string CopyToFolder = nameof(CopyToFolder);
		public const string Forward = nameof(Forward);
		public const string MarkRead = nameof(MarkRead);
		public const string MarkUnread = nameof(MarkUnread);
		public const string Messages = nameof(Messages);
		public const string MoveToFolder = nameof(MoveToFolder);
		public const string Reply = nameof(Reply);
		public const string ReplyAll = nameof(ReplyAll);
		public const string Send = nameof(Send);
	}

	internal static class BarCommandNames
	{
		public const string MessageMenu = nameof(MessageMenu);
	}

	internal static class MessageProperties
	{
		public const string MessageBody = nameof(MessageBody);
		public const string Priority = nameof(Priority);
		public const string RecipientNames = nameof(RecipientNames);
		public const string SenderName = nameof(SenderName);
		public const string SentDate = nameof(SentDate);
		public const string Subject = nameof(Subject);
	}

	internal static class OP
	{
		public static class General
		{
			public const string Comment = nameof(Comment);
			public const string Comments = nameof(Comments);
			public const string Comments__1 = nameof(Comments__1);
			public const string CreatedOn = nameof(CreatedOn);
			public const string ID = nameof(ID);
			public const string Membership__1 = nameof(Membership__1);
			public const string Role__1 = nameof(Role__1);
			public const string SessionCounts = nameof(SessionCounts);
			public const string Tips = nameof(Tips);
			public const string UserName = nameof(UserName);
		}

		public static class Security
		{
			public const string OwnerDesc = nameof(OwnerDesc);
			public const string OwnerID = nameof(OwnerID);
			public const string OwnerType = nameof(OwnerType);
			public const string RoleDesc = nameof(RoleDesc);
			public const string StaffDesc = nameof(StaffDesc);
			public const string StaffID = "EmployeeID";
			public const string StaffRole = nameof(StaffRole);
		}
	}

	internal static class BizConsts
	{
		public const string Category = nameof(Category);
		public const string IconID = nameof(IconID);
		public const string Name = nameof(Name);
	}

	internal static class PermissionsConsts
	{
		public const string Admin = nameof(Admin);
		public const string Delete = nameof(Delete);
		public const string Edit = nameof(Edit);
		public const string New = nameof(New);
		public const string Read = nameof(Read);
		public const string Remark = nameof(Remark);
	}

	internal static class OwnHierarchy
	{
		public const string ID = nameof(ID);
		public const string OwnerID = nameof(OwnerID);
		public const string Ownerpath = nameof(Ownerpath);
		public const string Quantity = nameof(Quantity);
	}

	// The macros form's detail mappings: the macro row's ID, handed to the detail forms as ObjectID.
	internal static class FormMappingFields
	{
		public const string ObjectType = "ID";
	}

	internal static class FormMappingValues
	{
		public const string CatalogCaption = "ObjectID";
	}

	/// <summary>The report template's id and name properties.</summary>
	internal static class METADATA
	{
		public const string REPORTS_ID = "ID";
		public const string USERREPORTS_NAME = "Name";
	}

	/// <summary>Excel's automation class and the members the report editor drives.</summary>
	internal static class LBComConst
	{
		public static System.Type DEF_SHELL => System.Type.GetTypeFromProgID("Excel.Application");

		public static class SHELLPROPTYPES
		{
			public const string DOCS = "Workbooks";
			public const string VISIBLE = "Visible";
		}

		public static class SHELLMETHODTYPES
		{
			public const string OPEN = "Open";
		}
	}

	/// <summary>The value types a parameter item list can hold (ParameterItems.ParamType).</summary>
	internal static class ParameterType
	{
		public const string Boolean = nameof(Boolean);
		public const string Integer = nameof(Integer);
		public const string Numeric = nameof(Numeric);
		public const string String = nameof(String);
	}
}
