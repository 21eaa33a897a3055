/*
 * Holds the fixed string identifiers the data forms read through class names: toolbar and menu
 * command ids, the resource names of their glyphs, group ids the toolbars place commands after,
 * and the names of form parameters and settings entries. Each value is the text of its own name, but
 * for the commands that have an id in ButtonConst and the parameter names that other forms read.
 */
namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>Ids of the print, export, viewer, folder and filter commands of a data view form.</summary>
	internal static class CommonCommands
	{
		public const string AllFoldersExpandAll = nameof(AllFoldersExpandAll);
		public const string CollapseFolders = nameof(CollapseFolders);
		public const string CollapseFoldersAll = nameof(CollapseFoldersAll);
		public const string CreateFolder = nameof(CreateFolder);
		public const string CreateFoldersExpandAll = nameof(CreateFoldersExpandAll);
		public const string CustomFilter = ButtonConst.Filter;
		public const string CustomFilter2 = nameof(CustomFilter2);
		public const string ExportToExcel = nameof(ExportToExcel);
		public const string ExportToHtml = nameof(ExportToHtml);
		public const string ExportToTxt = nameof(ExportToTxt);
		public const string ExportToXml = nameof(ExportToXml);
		public const string Folder = nameof(Folder);
		public const string PrintSelected = ButtonConst.Print;
		public const string PrintToViewer = nameof(PrintToViewer);
		public const string ResetAll = nameof(ResetAll);
		public const string ShowViewerColumns = nameof(ShowViewerColumns);
		public const string StoredFilters = ButtonConst.StoredFilters;
	}

	/// <summary>Resource names of the glyphs of the common commands.</summary>
	internal static class CommonBarCommands
	{
		public const string CardView = nameof(CardView);
		public const string CustomFilter = nameof(CustomFilter);
		public const string ExportToExcel = nameof(ExportToExcel);
		public const string ExportToHtml = nameof(ExportToHtml);
		public const string ExportToTxt = nameof(ExportToTxt);
		public const string ExportToXml = nameof(ExportToXml);
		public const string Grid = nameof(Grid);
		public const string NextStyle = nameof(NextStyle);
		public const string PivotGrid = nameof(PivotGrid);
		public const string PrintToViewer = nameof(PrintToViewer);
		public const string ShowViewerColumns = nameof(ShowViewerColumns);
		public const string Tree = nameof(Tree);
	}

	/// <summary>Resource names of the glyphs of the edit and data commands of a data form.</summary>
	internal static class EmbeddedResources
	{
		public const string ApplyImage = nameof(ApplyImage);
		public const string CancelImage = nameof(CancelImage);
		public const string CopyImage = nameof(CopyImage);
		public const string CreateNewImage = nameof(CreateNewImage);
		public const string CreateReportImage = nameof(CreateReportImage);
		public const string CutImage = nameof(CutImage);
		public const string DeleteImage = nameof(DeleteImage);
		public const string MakeWindowTopImage = nameof(MakeWindowTopImage);
		public const string PasteAsImage = nameof(PasteAsImage);
		public const string PasteImage = nameof(PasteImage);
		public const string PrintImage = nameof(PrintImage);
		public const string RefreshImage = nameof(RefreshImage);
		public const string SaveFormsAsQueryImage = nameof(SaveFormsAsQueryImage);
		public const string SelectAllImage = nameof(SelectAllImage);
		public const string SendToRecipientImage = nameof(SendToRecipientImage);
		public const string ViewPropertiesImage = nameof(ViewPropertiesImage);
	}

	/// <summary>Ids of the groups and commands the toolbars place data commands by.</summary>
	internal static class BarCommandConsts
	{
		public const string AddGroup = nameof(AddGroup);
		public const string FormsDepended = nameof(FormsDepended);
	}

	internal static class CommandPlacement
	{
		public const string ShortcutGroup = nameof(ShortcutGroup);
	}

	internal static class MenuConst
	{
		public const string ToolTabParameters = nameof(ToolTabParameters);
	}

	/// <summary>Names of the data control settings.</summary>
	internal static class ControlSettingNames
	{
		public const string AUTOROWHEIGHT = nameof(AUTOROWHEIGHT);
	}

	/// <summary>Names of the parameters plug-in forms hand each other.</summary>
	internal static class FormParamName
	{
		public const string CanClosing = nameof(CanClosing);
		public const string ChildRecordCount = nameof(ChildRecordCount);
		public const string Value = nameof(Value);
	}

	internal static class FormParameterNames
	{
		public const string CategoryFormVersionNew = nameof(CategoryFormVersionNew);
		public const string FolderID = nameof(FolderID);
	}

	internal static class ParameterNames
	{
		public const string CategoryFormVersionNew = nameof(CategoryFormVersionNew);
		public const string ObjectsProjectID = nameof(ObjectsProjectID);
		public const string SmartCategoryAssign = nameof(SmartCategoryAssign);
	}

	internal static class StoredFiltersConst
	{
		public const string BIZOBJECTLIST = "FormCaption"; // the form key FiltersGridForm reads
		public const string PARENTFORM = nameof(PARENTFORM);
	}

	internal static class ReportSelectorConst
	{
		public const string FILTERCRITERIA = "FormType"; // the keys EmployeeReportsGridForm reads
		public const string SELECTEDITEMS = "DefaultDataSource";
	}

	/// <summary>Names of the entries of a form's settings node.</summary>
	internal static class SettingsTags
	{
		// The key MainForm.LoadState reads a saved form's class from.
		public const string Type = "FormClass";
	}

	/// <summary>Captions and tooltips of the data form's commands, the folder form's command ids and its start-folder parameter;
	/// RES_ID_REFRESH and RES_ID_FOLDER_SEL are the ids the data forms give their Refresh command and folder menu.</summary>
	internal static class SR
	{
		public const string Apply = nameof(Apply);
		public const string ApplyTooltip = nameof(ApplyTooltip);
		public const string Cancel = nameof(Cancel);
		public const string CancelTooltip = nameof(CancelTooltip);
		public const string CannotSaveQuery = nameof(CannotSaveQuery);
		public const string Content = nameof(Content);
		public const string Copy = nameof(Copy);
		public const string CopyTooltip = nameof(CopyTooltip);
		public const string CreateNew = nameof(CreateNew);
		public const string CreateNewTooltip = nameof(CreateNewTooltip);
		public const string Cut = nameof(Cut);
		public const string CutTooltip = nameof(CutTooltip);
		public const string Delete = nameof(Delete);
		public const string DeleteTooltip = nameof(DeleteTooltip);
		public const string MakeWindowTop = nameof(MakeWindowTop);
		public const string Operations = nameof(Operations);
		public const string Paste = nameof(Paste);
		public const string PasteAs = nameof(PasteAs);
		public const string PasteTooltip = nameof(PasteTooltip);
		public const string Print = nameof(Print);
		public const string Refresh = nameof(Refresh);
		public const string RefreshTooltip = nameof(RefreshTooltip);
		public const string SaveFormsAsQuery = nameof(SaveFormsAsQuery);
		public const string SaveFormsAsQueryTooltip = nameof(SaveFormsAsQueryTooltip);
		public const string SelectAll = nameof(SelectAll);
		public const string SendToRecipient = nameof(SendToRecipient);
		public const string UnbindForm = nameof(UnbindForm);
		public const string ViewProperties = nameof(ViewProperties);
		public const string ViewPropertiesTooltip = nameof(ViewPropertiesTooltip);
		public const string RES_ID_EXPORT_ROOT = nameof(RES_ID_EXPORT_ROOT);
		public const string RES_ID_FIRST_RECORD = nameof(RES_ID_FIRST_RECORD);
		public const string RES_ID_FOLDER_SEL = CommonCommands.Folder;
		public const string RES_ID_IMPORT = nameof(RES_ID_IMPORT);
		public const string RES_ID_LAST_RECORD = nameof(RES_ID_LAST_RECORD);
		public const string RES_ID_MOVE_DOWN = nameof(RES_ID_MOVE_DOWN);
		public const string RES_ID_MOVE_LEFT = nameof(RES_ID_MOVE_LEFT);
		public const string RES_ID_MOVE_RIGHT = nameof(RES_ID_MOVE_RIGHT);
		public const string RES_ID_MOVE_UP = nameof(RES_ID_MOVE_UP);
		public const string RES_ID_STARTFOLDERID = "currFolderID";
		public const string RES_ID_REFRESH = ButtonConst.Refresh;
	}

	/// <summary>The start parameter that hands a query to the query data form.</summary>
	internal static class QueryPlugIn
	{
		public const string PARAM_QUERY = "@Query";
	}
}

namespace Zenvidex.Fenvolin.Forms.Lang
{
	/// <summary>Translation keys of the catalogue form's folder band and column and of its search command.</summary>
	internal static class Keys
	{
		public const string FolderBandCaption = nameof(FolderBandCaption);
		public const string FolderBandCaptionCat = nameof(FolderBandCaptionCat);
		public const string FolderColumnCaption = nameof(FolderColumnCaption);
		public const string Search = nameof(Search);
	}
}

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>Groups of the data form's popup menu that commands are placed before.</summary>
	internal static class BarCategoryConsts
	{
		public const string Communications = nameof(Communications);
	}
}
