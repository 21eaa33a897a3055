using System;
using System.Runtime.CompilerServices;
using System.Resources;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
    public partial class LangId
    {
        [ComVisible(false)]
        public class LinkedObjects
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public LinkedObjects()
            {
            }

            public const String LinkedObject = "Fenvolin_LinkedObjects_LinkedObject";
            public const String LinkID = "Fenvolin_LinkedObjects_LinkID";
            public const String ObjectNotation = "Fenvolin_LinkedObjects_ObjectNotation";
            public const String ObjectName = "Fenvolin_LinkedObjects_ObjectName";
            public const String TypeID = "Fenvolin_LinkedObjects_TypeID";
            public const String ObjectType = "Fenvolin_LinkedObjects_ObjectType";
            public const String ImageIndex = "Fenvolin_LinkedObjects_ImageIndex";
            public const String LinkTypeID = "Fenvolin_LinkedObjects_LinkTypeID";
            public const String LinkType = "Fenvolin_LinkedObjects_LinkType";
            public const String TreeLevel = "Fenvolin_LinkedObjects_TreeLevel";
            public const String LinkedObjectsCaption = "Fenvolin_LinkedObjects_LinkedObjects";
            public const String CommentDescription = "Fenvolin_LinkedObjects_CommentDescription";
            public const String SortingOrderDescription = "Fenvolin_LinkedObjects_SortingOrderDescription";
            public const String TreeLevelDescription = "Fenvolin_LinkedObjects_TreeLevelDescription";
            public const String ParentObjectIdentifierDescription = "Fenvolin_LinkedObjects_ParentObjectIdentifierDescription";
            public const String LinkTypeNameDescription = "Fenvolin_LinkedObjects_LinkTypeNameDescription";
            public const String LinkTypeIdentifierDescription = "Fenvolin_LinkedObjects_LinkTypeIdentifierDescription";
            public const String ImageIndexDescription = "Fenvolin_LinkedObjects_ImageIndexDescription";
            public const String ObjectTypeNameDescription = "Fenvolin_LinkedObjects_ObjectTypeNameDescription";
            public const String ObjectTypeIdentifierDescription = "Fenvolin_LinkedObjects_ObjectTypeIdentifierDescription";
            public const String LinkedObjectNameDescription = "Fenvolin_LinkedObjects_LinkedObjectNameDescription";
            public const String LinkedObjectNotationDescription = "Fenvolin_LinkedObjects_LinkedObjectNotationDescription";
            public const String IdentifierDescription = "Fenvolin_LinkedObjects_IdentifierDescription";
            public const String ObjectIdentifierDescription = "Fenvolin_LinkedObjects_ObjectIdentifierDescription";
            public const String LinkIdentifierDescription = "Fenvolin_LinkedObjects_LinkIdentifierDescription";
        }

        [ComVisible(false)]
        public class LinkTypes
        {

            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public LinkTypes()
            {
            }

            public const String ObjectType = "Fenvolin_LinkTypes_ObjectType";
            public const String Unique = "Fenvolin_LinkTypes_Unique";
            public const String System = "Fenvolin_LinkTypes_System";
            public const String ObjectTypeIdentifier = "Fenvolin_LinkTypes_ObjectTypeIdentifier";
            public const String FolderIdentifier = "Fenvolin_LinkTypes_FolderIdentifier";
            public const String Folder = "Fenvolin_LinkTypes_Folder";
            public const String LinkTypesCaption = "Fenvolin_LinkTypes_LinkTypes";
            public const String FolderNameDescription = "Fenvolin_LinkTypes_FolderNameDescription";
            public const String FolderIdentifierDescription = "Fenvolin_LinkTypes_FolderIdentifierDescription";
            public const String ObjectTypeNameDescription = "Fenvolin_LinkTypes_ObjectTypeNameDescription";
            public const String ObjectTypeIdentifierDescription = "Fenvolin_LinkTypes_ObjectTypeIdentifierDescription";
            public const String IsSystemDescription = "Fenvolin_LinkTypes_IsSystemDescription";
            public const String IsUniqueDescription = "Fenvolin_LinkTypes_IsUniqueDescription";
            public const String CommentDescription = "Fenvolin_LinkTypes_CommentDescription";
            public const String LinkType = "Fenvolin_LinkTypes_LinkType";
        }

        [ComVisible(false)]
        public class FoldersBase
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public FoldersBase()
            {
            }

            public const String Folder = "Fenvolin_FolderBase_Folders";
            public const String CategoryID = "Fenvolin_ObjectFolderBase_RootID";
            public const String ImageIndex = "Fenvolin_ObjectCategoryBase_ImageIndex";
            public const String SelectedImageIndex = "Fenvolin_ObjectCategoryBase_SelectedImageIndex";
            public const String StateImageIndex = "Fenvolin_ObjectCategoryBase_StateImageIndex";
            public const String Folders = "Fenvolin_FolderBase_Folders";
            public const String CategoryName = "Fenvolin_ObjectCategoryBase_CategoryName";
            public const String StateImageIndexDescription = "Fenvolin_ObjectCategoryBase_StateImageIndexDescription";
            public const String SelectedImageIndexDescription = "Fenvolin_ObjectCategoryBase_SelectedImageIndexDescription";
            public const String ImageIndexDescription = "Fenvolin_ObjectCategoryBase_ImageIndexDescription";
            public const String RootIdentifierDescription = "Fenvolin_ObjectCategoryBase_RootIdentifierDescription";
            public const String FolderLevelDescription = "Fenvolin_ObjectCategoryBase_FolderLevelDescription";
            public const String ParentIdentifierDescription = "Fenvolin_ObjectCategoryBase_ParentIdentifierDescription";
            public const String NameDescription = "Fenvolin_ObjectCategoryBase_NameDescription";
            public const String FolderDescription = "Fenvolin_FolderBase_FolderDescription";
            public const String FoldersLevel = "Fenvolin_ArrangedObjects_FoldersLevel";
            public const String FolderID = "Fenvolin_ArrangedObjects_FolderID";
            public const String FolderName = "Fenvolin_ArrangedObjects_FolderName";
        }

        [ComVisible(false)]
        public class ObjectCategories
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ObjectCategories()
            {
            }

            public const String ObjectCategory = "Fenvolin_ObjectCategories_ObjectCategory";
            public const String CategoryIdentifier = "Fenvolin_ObjectCategories_CategoryIdentifier";
            public const String CategoryName = "Fenvolin_ObjectCategories_CategoryName";
            public const String RootIdentifier = "Fenvolin_ObjectCategories_CategoryIdentifier";
            public const String ObjectCategoriesCaption = "Fenvolin_ObjectCategories_ObjectCategories";
            public const String RootIdentifierDescription = "Fenvolin_ObjectCategories_CategoryIdentifierDescription";
            public const String FolderLevelDescription = "Fenvolin_ObjectCategories_FolderLevelDescription";
            public const String ParentIdentifierDescription = "Fenvolin_ObjectCategories_ParentIdentifierDescription";
            public const String CategoryNameDescription = "Fenvolin_ObjectCategories_CategoryNameDescription";
            public const String ObjectIdentifierDescription = "Fenvolin_ObjectCategories_ObjectIdentifierDescription";
            public const String CategoryIdentifierDescription = "Fenvolin_ObjectCategories_CategoryIdentifierDescription";
        }

        [ComVisible(false)]
        public class Categories
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Categories()
            {
            }

            public const String Category = "Fenvolin_ObjectTypeCategories_Category";
            public const String ObjectTypeID = "Fenvolin_ObjectTypeCategories_ObjectTypeID";
            public const String CategoriesCaption = "Fenvolin_ObjectTypeCategories_Categories";
            public const String FolderLevelDescription = "Fenvolin_ObjectTypeCategories_FolderLevelDescription";
            public const String ParentIdentifierDescription = "Fenvolin_ObjectTypeCategories_ParentIdentifierDescription";
            public const String NameDescription = "Fenvolin_ObjectTypeCategories_NameDescription";
            public const String CategoryDescription = "Fenvolin_ObjectTypeCategories_CategoryDescription";
            public const String ObjectTypeIdentifierDescription = "Fenvolin_ObjectTypeCategories_ObjectTypeIdentifierDescription";
        }

        [ComVisible(false)]
        public class ObjectTypes
        {
            [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ObjectTypes()
            {
            }

            public const String ObjectType = "Fenvolin_ObjectTypes_ObjectType";
            public const String UniqueName = "Fenvolin_ObjectTypes_UniqueName";
            public const String System = "Fenvolin_ObjectTypes_System";
            public const String Arranged = "Fenvolin_ObjectTypes_Arranged";
            public const String Image = "Fenvolin_ObjectTypes_Image";
            public const String ImageIndex = "Fenvolin_ObjectTypes_ImageIndex";
            public const String Categories = "Fenvolin_ObjectTypes_Categories";
            public const String ObjectTypesCaption = "Fenvolin_ObjectTypes_ObjectTypes";
            public const String ObjectTypeCategoriesDescription = "Fenvolin_ObjectTypes_ObjectTypeCategoriesDescription";
            public const String ImageIndexDescription = "Fenvolin_ObjectTypes_ImageIndexDescription";
            public const String ImageDescription = "Fenvolin_ObjectTypes_ImageDescription";
            public const String ObjectTypeArrangedDescription = "Fenvolin_ObjectTypes_ObjectTypeArrangedDescription";
            public const String ObjectTypeIsSystemDescription = "Fenvolin_ObjectTypes_ObjectTypeIsSystemDescription";
            public const String ObjectTypeUniqueNameDescription = "Fenvolin_ObjectTypes_ObjectTypeUniqueNameDescription";
            public const String ObjectTypeNameDescription = "Fenvolin_ObjectTypes_ObjectTypeNameDescription";
            public const String ObjectTypeIdentifierDescription = "Fenvolin_ObjectTypes_ObjectTypeIdentifierDescription";
            public const String ObjectNamingRule = "Fenvolin_ObjectTypes_ObjectNamingRule";
            public const String ObjectNamingRuleDescription = "Fenvolin_ObjectTypes_ObjectNamingRuleDescription";
            public const String CanLink = "Fenvolin_ObjectTypes_CanLink";
            public const String CanLinkDescription = "Fenvolin_ObjectTypes_CanLinkDescription";
            public const String NotationCaseSensitive = "Fenvolin_ObjectTypes_NotationCaseSensitive";
            public const String NotationCaseSensitiveDescription = "Fenvolin_ObjectTypes_NotationCaseSensitiveDescription";
        }

        [ComVisible(false)]
        public class Principals
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Principals()
            {
            }

            public const String Principal = "Fenvolin_Principals_Principal";
            public const String PrincipalsForm = "Fenvolin_Principals_Principals";
            public const String TypeName = "Fenvolin_Principals_TypeName";
            public const String TypeNameDescription = "Fenvolin_Principals_TypeNameDescription";
            public const String ImageIndexDescription = "Fenvolin_Principals_ImageIndexDescription";
            public const String ImageDescription = "Fenvolin_Principals_ImageDescription";
            public const String PrincipalNameDescription = "Fenvolin_Principals_PrincipalNameDescription";
            public const String PrincipalIdentifierDescription = "Fenvolin_Principals_PrincipalIdentifierDescription";
        }

        [ComVisible(false)]
        public class Statuses
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Statuses()
            {
            }

            public const String Status = "Fenvolin_WorkflowStates_DocflowState";
            public const String StatusesCaption = "Fenvolin_WorkflowStates_DocflowStates";
            public const String StatusSortOrderDescription = "Fenvolin_WorkflowStates_StateSortOrderDescription";
            public const String CommentDescription = "Fenvolin_WorkflowStates_CommentDescription";
        }

        [ComVisible(false)]
        public class DocumentSetBlanks
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public DocumentSetBlanks()
            {
            }

            public const String DocumentSetBlank = "Fenvolin_DocumentSetBlanks_DocumentSetBlank";
            public const String DocumentSetIdentifier = "Fenvolin_DocumentSetBlanks_DocumentSetIdentifier";
            public const String BlankIdentifier = "Fenvolin_DocumentSetBlanks_BlankIdentifier";
            public const String BlankName = "Fenvolin_DocumentSetBlanks_BlankName";
            public const String BlankComment = "Fenvolin_DocumentSetBlanks_BlankComment";
            public const String BlankData = "Fenvolin_DocumentSetBlanks_BlankData";
            public const String BlankUID = "Fenvolin_DocumentSetBlanks_BlankUID";
            public const String DocumentSetBlanksCaption = "Fenvolin_DocumentSetBlanks_DocumentSetBlanks";
            public const String BlankUIDDescription = "Fenvolin_DocumentSetBlanks_BlankUIDDescription";
            public const String BlankDataDescription = "Fenvolin_DocumentSetBlanks_BlankDataDescription";
            public const String BlankCommentDescription = "Fenvolin_DocumentSetBlanks_BlankCommentDescription";
            public const String BlankNameDescription = "Fenvolin_DocumentSetBlanks_BlankNameDescription";
            public const String SortOrderDescription = "Fenvolin_DocumentSetBlanks_SortOrderDescription";
            public const String BlankIdentifierDescription = "Fenvolin_DocumentSetBlanks_BlankIdentifierDescription";
            public const String DocumentSetIdentifierDescription = "Fenvolin_DocumentSetBlanks_DocumentSetIdentifierDescription";
            public const String IdentifierDescription = "Fenvolin_DocumentSetBlanks_IdentifierDescription";
        }

        [ComVisible(false)]
        public class DocumentSets
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public DocumentSets()
            {
            }

            public const String DocumentSet = "Fenvolin_DocumentSets_DocumentSet";
            public const String ReportTemplateIdentifier = "Fenvolin_DocumentSets_ReportTemplateIdentifier";
            public const String DocumentSetsCaption = "Fenvolin_DocumentSets_DocumentSets";
            public const String CommentDescription = "Fenvolin_DocumentSets_CommentDescription";
            public const String NameDescription = "Fenvolin_DocumentSets_NameDescription";
            public const String ReportTemplateIdentifierDescription = "Fenvolin_DocumentSets_ReportTemplateIdentifierDescription";
        }

        [ComVisible(false)]
        public class EmployeeReports
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public EmployeeReports()
            {
            }

            public const String EmployeeReport = "Fenvolin_EmployeeReports_EmployeeReport";
            public const String EmployeeIdentifier = "Fenvolin_EmployeeReports_EmployeeIdentifier";
            public const String ReportIdentifier = "Fenvolin_EmployeeReports_ReportIdentifier";
            public const String ReportName = "Fenvolin_EmployeeReports_ReportName";
            public const String ReportComment = "Fenvolin_EmployeeReports_ReportComment";
            public const String ReportTypeIdentifier = "Fenvolin_EmployeeReports_ReportTypeIdentifier";
            public const String ReportType = "Fenvolin_EmployeeReports_ReportType";
            public const String MyReports = "Fenvolin_EmployeeReports_MyReports";
            public const String ReportTypeDescription = "Fenvolin_EmployeeReports_ReportTypeDescription";
            public const String ReportTypeIdentifierDescription = "Fenvolin_EmployeeReports_ReportTypeIdentifierDescription";
            public const String ReportCommentDescription = "Fenvolin_EmployeeReports_ReportCommentDescription";
            public const String ReportNameDescription = "Fenvolin_EmployeeReports_ReportNameDescription";
            public const String ReportIdentifierDescription = "Fenvolin_EmployeeReports_ReportIdentifierDescription";
            public const String EmployeeIdentifierDescription = "Fenvolin_EmployeeReports_EmployeeIdentifierDescription";
            public const String IdentifierDescription = "Fenvolin_EmployeeReports_IdentifierDescription";
        }

        [ComVisible(false)]
        public class ReportFolders
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ReportFolders()
            {
            }

            public const String FolderIdentifier = "Fenvolin_ReportFolders_FolderIdentifier";
            public const String FolderName = "Fenvolin_ReportFolder_FolderName";
            public const String FolderParentIdentifier = "Fenvolin_ReportFolders_FolderParentIdentifier";
            public const String FolderLevel = "Fenvolin_ReportFolders_FolderLevel";
            public const String FolderType = "Fenvolin_ReportFolders_FoldersType";
            public const String FolderTypeDescription = "Fenvolin_ReportFolderss_FolderTypeDescription";
            public const String FolderLevelDescription = "Fenvolin_ReportFolders_FolderLevelDescription";
            public const String FolderParentIdentifierDescription = "Fenvolin_ReportFolders_FolderParentIdentifierDescription";
            public const String FolderNameDescription = "Fenvolin_ReportFolders_FolderNameDescription";
            public const String FolderIdentifierDescription = "Fenvolin_ReportFolders_FolderIdentifierDescription";
        }

        [ComVisible(false)]
        public class Reports
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Reports()
            {
            }

            public const String ReportIdentifier = "Fenvolin_Reports_ReportIdentifier";
            public const String ReportName = "Fenvolin_Reports_ReportName";
            public const String ReportComment = "Fenvolin_Reports_ReportComment";
            public const String ReportType = "Fenvolin_Reports_ReportType";
            public const String ReportTypeDescription = "Fenvolin_Reports_ReportTypeDescription";
            public const String ReportCommentDescription = "Fenvolin_Reports_ReportCommentDescription";
            public const String ReportNameDescription = "Fenvolin_Reports_ReportNameDescription";
            public const String ReportIdentifierDescription = "Fenvolin_Reports_ReportIdentifierDescription";
        }

        [ComVisible(false)]
        public class ReportTemplates
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ReportTemplates()
            {
            }

            public const String ReportTemplate = "Fenvolin_ReportTemplates_ReportTemplate";
            public const String Data = "Fenvolin_ReportTemplates_Data";
            public const String CategoryIdentifierForBlanks = "Fenvolin_ReportTemplates_CategoryIdentifierForBlanks";
            public const String CategoryIdentifierForDocumentSet = "Fenvolin_ReportTemplates_CategoryIdentifierForDocumentSet";
            public const String CategoryNameForBlanks = "Fenvolin_ReportTemplates_CategoryNameForBlanks";
            public const String CategoryNameForDocumentSet = "Fenvolin_ReportTemplates_CategoryNameForDocumentSet";
            public const String ReportTemplatesCaption = "Fenvolin_ReportTemplates_ReportTemplates";
            public const String CategoryNameForDocumentSetDescription = "Fenvolin_ReportTemplates_CategoryNameForDocumentSetDescription";
            public const String CategoryNameForBlanksDescription = "Fenvolin_ReportTemplates_CategoryNameForBlanksDescription";
            public const String CategoryIdentifierForDocumentSetDescription = "Fenvolin_ReportTemplates_CategoryIdentifierForDocumentSetDescription";
            public const String CategoryIdentifierForBlanksDescription = "Fenvolin_ReportTemplates_CategoryIdentifierForBlanksDescription";
            public const String DataDescription = "Fenvolin_ReportTemplates_DataDescription";
            public const String UIDDescription = "Fenvolin_ReportTemplates_UIDDescription";
            public const String CommentDescription = "Fenvolin_ReportTemplates_CommentDescription";
            public const String NameDescription = "Fenvolin_ReportTemplates_NameDescription";
        }

        [ComVisible(false)]
        public class TemplateBlanks
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TemplateBlanks()
            {
            }

            public const String TemplateBlank = "Fenvolin_TemplateBlanks_TemplateBlank";
            public const String ReportTemplateIdentifier = "Fenvolin_TemplateBlanks_ReportTemplateIdentifier";
            public const String Data = "Fenvolin_TemplateBlanks_Data";
            public const String TemplateBlanksCaption = "Fenvolin_TemplateBlanks_TemplateBlanks";
            public const String DataDescription = "Fenvolin_TemplateBlanks_DataDescription";
            public const String UIDDescription = "Fenvolin_TemplateBlanks_UIDDescription";
            public const String CommentDescription = "Fenvolin_TemplateBlanks_CommentDescription";
            public const String NameDescription = "Fenvolin_TemplateBlanks_NameDescription";
            public const String ReportTemplateIdentifierDescription = "Fenvolin_TemplateBlanks_ReportTemplateIdentifierDescription";
        }

        [ComVisible(false)]
        public class TransitionBlanks
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TransitionBlanks()
            {
            }

            public const String TransitionBlank = "Fenvolin_TransitionBlanks_TransitionBlank";
            public const String DocumentSetBlankIdentifier = "Fenvolin_TransitionBlanks_DocumentSetBlankIdentifier";
            public const String BlankIdentifier = "Fenvolin_TransitionBlanks_BlankIdentifier";
            public const String BlankName = "Fenvolin_TransitionBlanks_BlankName";
            public const String BlankComment = "Fenvolin_TransitionBlanks_BlankComment";
            public const String BlankData = "Fenvolin_TransitionBlanks_BlankData";
            public const String BlankUID = "Fenvolin_TransitionBlanks_BlankUID";
            public const String TransitionBlanksCaption = "Fenvolin_TransitionBlanks_TransitionBlanks";
            public const String BlankUIDDescription = "Fenvolin_TransitionBlanks_BlankUIDDescription";
            public const String BlankDataDescription = "Fenvolin_TransitionBlanks_BlankDataDescription";
            public const String BlankCommentDescription = "Fenvolin_TransitionBlanks_BlankCommentDescription";
            public const String BlankNameDescription = "Fenvolin_TransitionBlanks_BlankNameDescription";
            public const String SortOrderDescription = "Fenvolin_TransitionBlanks_SortOrderDescription";
            public const String BlankIdentifierDescription = "Fenvolin_TransitionBlanks_BlankIdentifierDescription";
            public const String DocumentSetBlankIdentifierDescription = "Fenvolin_TransitionBlanks_DocumentSetBlankIdentifierDescription";
            public const String IdentifierDescription = "Fenvolin_TransitionBlanks_IdentifierDescription";
        }

        [ComVisible(false)]
        public class TemplateQueries
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TemplateQueries()
            {
            }

            public const String UseParameters = "Fenvolin_LangId_UseParameters";
            public const String ReportTemplateQueries = "Fenvolin_LangId_ReportTemplateQueries";
            public const String UseQueryParametersDescription = "Fenvolin_TemplateQueries_UseQueryParametersDescription";
            public const String QueryIdentifierDescription = "Fenvolin_TemplateQueries_QueryIdentifierDescription";
            public const String ReportTemplateIdentifierDescription = "Fenvolin_TemplateQueries_ReportTemplateIdentifierDescription";
            public const String IdentifierDescription = "Fenvolin_TemplateQueries_IdentifierDescription";
            public const String ReportTemplateQuery = "Fenvolin_TemplateQueries_ReportTemplateQuery";
            public const String MasterQueryIdentifier = "Fenvolin_DetailForms_MasterQueryIdentifier";
        }

        [ComVisible(false)]
        public class PermissionTypes
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PermissionTypes()
            {
            }

            public const String ObjectTypeID = "Fenvolin_ObjectTypePermissions_ObjectTypeID";
            public const String PermissionID = "Fenvolin_ObjectTypePermissions_PermissionID";
            public const String ObjectTypeName = "Fenvolin_ObjectTypePermissions_ObjectTypeName";
            public const String PermissionName = "Fenvolin_ObjectTypePermissions_PermissionName";
            public const String PermissionType = "Fenvolin_ObjectTypePermissions_ObjectTypePermission";
            public const String Permission_Types = "Fenvolin_ObjectTypePermissions_ObjectTypePermissions";
            public const String ObjectTypesPermissionIdentifierDescription = "Fenvolin_ObjectTypePermissions_ObjectTypesPermissionIdentifierDescription";
            public const String ObjectTypesObjectTypeIdentifierDescription = "Fenvolin_ObjectTypePermissions_ObjectTypesObjectTypeIdentifierDescription";
            public const String ObjectPermissionIdentifierDescription = "Fenvolin_ObjectTypePermissions_ObjectPermissionIdentifierDescription";
            public const String PermissionsObjectTypeIdentifierDescription = "Fenvolin_ObjectTypePermissions_PermissionsObjectTypeIdentifierDescription";
            public const String ImageIndexDescription = "Fenvolin_ObjectTypePermissions_ImageIndexDescription";
            public const String ImageDescription = "Fenvolin_ObjectTypePermissions_ImageDescription";
            public const String PermissionNameDescription = "Fenvolin_ObjectTypePermissions_PermissionNameDescription";
            public const String ObjectTypeNameDescription = "Fenvolin_ObjectTypePermissions_ObjectTypeNameDescription";
            public const String ObjectTypePermissionIdentifierDescription = "Fenvolin_ObjectTypePermissions_ObjectTypePermissionIdentifierDescription";
            public const String IsCalculated = "Fenvolin_ObjectTypePermissions_Calculated";
            public const String IsCollective = "Fenvolin_ObjectTypePermissions_Collective";
        }

        [ComVisible(false)]
        public class ObjectPermissions
        {
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ObjectPermissions()
            {
            }

            public const String GrantorName = "Fenvolin_ObjectPermissions_GrantorName";
            public const String ObjectType = "Fenvolin_ObjectPermissions_ObjectType";
            public const String ObjectName = "Fenvolin_ObjectPermissions_ObjectName";
            public const String PrincipalName = "Fenvolin_ObjectPermissions_PrincipalName";
            public const String PermissionName = "Fenvolin_ObjectPermissions_PermissionName";
            public const String Permission = "Fenvolin_ObjectPermissions_Permission";
            public const String Denied = "Fenvolin_ObjectPermissions_Denied";
            public const String Allowed = "Fenvolin_ObjectPermissions_Allowed";
            public const String Summary = "Fenvolin_ObjectPermissions_Summary";
            public const String Default = "Fenvolin_ObjectPermissions_Default";
            public const String GrantorId = "Fenvolin_ObjectPermissions_GrantorID";
            public const String GrantorIdDescription = "Fenvolin_ObjectPermissions_GrantorIdentifierDescription";
            public const String GrantorNameDescription = "Fenvolin_ObjectPermissions_GrantorNameDescription";
            public const String PrincipalIdentifierDescription = "Fenvolin_ObjectPermissions_PrincipalIdentifierDescription";
            public const String PrincipalNameDescription = "Fenvolin_ObjectPermissions_PrincipalNameDescription";
            public const String PermissionNameDescription = "Fenvolin_ObjectPermissions_PermissionNameDescription";
            public const String ObjectIdentifierDescription = "Fenvolin_ObjectPermissions_ObjectIdentifierDescription";
            public const String ImageIndexDescription = "Fenvolin_ObjectPermissions_ImageIndexDescription";
            public const String ObjectNameDescription = "Fenvolin_ObjectPermissions_ObjectNameDescription";
            public const String ObjectTypeIdentifierDescription = "Fenvolin_ObjectPermissions_ObjectTypeIdentifierDescription";
            public const String ObjectTypeNameDescription = "Fenvolin_ObjectPermissions_ObjectTypeNameDescription";
            public const String GrantorNotation = "Fenvolin_ObjectPermissions_GrantorNotation";
            public const String GrantorNotationDescription = "Fenvolin_ObjectPermissions_GrantorNotation";
            public const String Reason = "Fenvolin_ObjectPermissions_Reason";
            public const String ReasonDescription = "Fenvolin_ObjectPermissions_ReasonDescription";
            public const String Priority = "Fenvolin_ObjectPermissions_Priority";
            public const String PriorityDescription = "Fenvolin_ObjectPermissions_PriorityDescription";
        }
    }
}
