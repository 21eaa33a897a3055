/*
 * Holds the fixed string identifiers the data forms read through class names: toolbar and menu
 * command ids, the resource names of their glyphs, group ids the toolbars place commands after,
 * and the names of form parameters and settings nodes. Each value is the text of its own name.
 */
namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>Ids of the print, export, viewer, folder and filter commands of a data view form.</summary>
	internal static class CommonCommands
	{
		public const string AllFoldersExpandAll = "AllFoldersExpandAll";
		public const string CollapseFolders = "CollapseFolders";
		public const string CollapseFoldersAll = "CollapseFoldersAll";
		public const string CreateFolder = "CreateFolder";
		public const string CreateFoldersExpandAll = "CreateFoldersExpandAll";
		public const string CustomFilter = "CustomFilter";
		public const string CustomFilter2 = "CustomFilter2";
		public const string ExportToExcel = "ExportToExcel";
		public const string ExportToHtml = "ExportToHtml";
		public const string ExportToTxt = "ExportToTxt";
		public const string ExportToXml = "ExportToXml";
		public const string Folder = "Folder";
		public const string PrintSelected = "PrintSelected";
		public const string PrintToViewer = "PrintToViewer";
		public const string ResetAll = "ResetAll";
		public const string ShowViewerColumns = "ShowViewerColumns";
		public const string StoredFilters = "StoredFilters";
	}

	/// <summary>Resource names of the glyphs of the common commands.</summary>
	internal static class CommonBarCommands
	{
		public const string CardView = "CardView";
		public const string CustomFilter = "CustomFilter";
		public const string ExportToExcel = "ExportToExcel";
		public const string ExportToHtml = "ExportToHtml";
		public const string ExportToTxt = "ExportToTxt";
		public const string ExportToXml = "ExportToXml";
		public const string Grid = "Grid";
		public const string NextStyle = "NextStyle";
		public const string PivotGrid = "PivotGrid";
		public const string PrintToViewer = "PrintToViewer";
		public const string ShowViewerColumns = "ShowViewerColumns";
		public const string Tree = "Tree";
	}

	/// <summary>Resource names of the glyphs of the edit and data commands of a data form.</summary>
	internal static class EmbeddedResources
	{
		public const string ApplyImage = "ApplyImage";
		public const string CancelImage = "CancelImage";
		public const string CopyImage = "CopyImage";
		public const string CreateNewImage = "CreateNewImage";
		public const string CreateReportImage = "CreateReportImage";
		public const string CutImage = "CutImage";
		public const string DeleteImage = "DeleteImage";
		public const string MakeWindowTopImage = "MakeWindowTopImage";
		public const string PasteAsImage = "PasteAsImage";
		public const string PasteImage = "PasteImage";
		public const string PrintImage = "PrintImage";
		public const string RefreshImage = "RefreshImage";
		public const string SaveFormsAsQueryImage = "SaveFormsAsQueryImage";
		public const string SelectAllImage = "SelectAllImage";
		public const string SendToRecipientImage = "SendToRecipientImage";
		public const string ViewPropertiesImage = "ViewPropertiesImage";
	}

	/// <summary>Ids of the groups and commands the toolbars place data commands by.</summary>
	internal static class BarCommandConsts
	{
		public const string AddGroup = "AddGroup";
		public const string FormsDepended = "FormsDepended";
	}

	internal static class CommandPlacement
	{
		public const string ShortcutGroup = "ShortcutGroup";
	}

	internal static class MenuConst
	{
		public const string ToolTabParameters = "ToolTabParameters";
	}

	/// <summary>Names of the data control settings.</summary>
	internal static class ControlSettingNames
	{
		public const string AUTOROWHEIGHT = "AUTOROWHEIGHT";
	}

	/// <summary>Names of the parameters plug-in forms hand each other.</summary>
	internal static class FormParamName
	{
		public const string CanClosing = "CanClosing";
		public const string ChildRecordCount = "ChildRecordCount";
		public const string Value = "Value";
	}

	internal static class FormParameterNames
	{
		public const string CategoryFormVersionNew = "CategoryFormVersionNew";
		public const string FolderID = "FolderID";
	}

	internal static class ParameterNames
	{
		public const string CategoryFormVersionNew = "CategoryFormVersionNew";
		public const string ObjectsProjectID = "ObjectsProjectID";
		public const string SmartCategoryAssign = "SmartCategoryAssign";
	}

	internal static class StoredFiltersConst
	{
		public const string BIZOBJECTLIST = "BIZOBJECTLIST";
		public const string PARENTFORM = "PARENTFORM";
	}

	internal static class ReportSelectorConst
	{
		public const string FILTERCRITERIA = "FILTERCRITERIA";
		public const string SELECTEDITEMS = "SELECTEDITEMS";
	}

	/// <summary>Names of the entries of a form's settings node.</summary>
	internal static class SettingsTags
	{
		public const string Type = "Type";
	}

	internal static class Consts
	{
		public const string DefaultThemeName = "DefaultThemeName";
		public const string EmptyDetailFieldName = "EmptyDetailFieldName";
		public const string EmptyDetailFieldNameParam = "detailFieldName";
		public const string EmptyMasterFieldName = "EmptyMasterFieldName";
		public const string EmptyMasterFieldNameParam = "masterFieldName";
	}
}
