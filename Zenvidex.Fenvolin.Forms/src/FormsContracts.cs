/*
 * Declares shared value types and contracts only; nothing here holds behaviour or state, so every
 * rule a maintainer relies on comes from the numeric values, strings and signatures below. Several
 * contracts are linked through shared types. CommandLifetime is carried by ICommand and
 * IStatusSectionCommand and reported by IStatusSectionCommandManager.CurrentLifetime. The
 * favorites data service addresses page groups and commands by Guid, while the favorites page
 * service works on the ribbon objects themselves. All string constants are compile-time consts, so
 * their text is copied into every calling assembly, and changing a value needs those callers
 * rebuilt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// Members take the implicit values 0, 1 and 2 in declaration order, so Clip is also
	/// default(CardViewMode); reordering the members changes the number each name maps to.
	/// </summary>
	public enum CardViewMode
	{
		Clip,
		Simple,
		Card
	}

	/// <summary>
	/// Shell is 0 and is therefore the value of any unset field of this type; Connect is 1.
	/// </summary>
	internal enum CommandLifetime
	{
		Shell,
		Connect
	}

	/// <summary>
	/// Resetting is pinned to 1, which leaves 0 without a name:
	/// default(DataControlSettingsEventType) holds 0, and that value compares unequal to every
	/// declared member.
	/// </summary>
	internal enum DataControlSettingsEventType
	{
		Resetting = 1
	}

	/// <summary>
	/// LayoutKind.Auto lets the runtime reorder the fields, so P/Invoke cannot marshal this struct
	/// to native code. Being a struct, it is copied on assignment and when passed by value, so
	/// setting a field on a copy leaves the caller's instance unchanged; a default instance has
	/// null references, 0 sizes and a null TabText.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct DetailFormCreateParams
	{
		public MultiForm MultiForm;

		public Zenvidex.Fenvolin.Base.IPlugInForm OwnerForm;

		public DevExpress.XtraBars.Docking.DockManager DockManager;

		public DevExpress.XtraBars.Docking.DockPanel ParentPanel;

		/// <summary>
		/// The field may hold null like any delegate field, and invoking a null delegate throws
		/// NullReferenceException, so readers test it before calling.
		/// </summary>
		public DevExpress.XtraBars.Docking.DockPanelEventHandler PanelClosed;

		/// <summary>
		/// OwnerWidth and OwnerHeight are plain ints with no range check in the struct; an unset
		/// instance carries 0 for both.
		/// </summary>
		public int OwnerWidth;

		public int OwnerHeight;

		public string TabText;
	}

	/// <summary>
	/// Values run from 0 to 5 in declaration order, so Custom is the default; UpdateView comes
	/// after the four button values and is 5.
	/// </summary>
	public enum DialogEventType
	{
		Custom,
		ClickOk,
		ClickCancel,
		ClickHelp,
		ClickApply,
		UpdateView
	}

	/// <summary>
	/// Changed, Caption and Preparing are 0, 1 and 2, so an unset field reads as Changed.
	/// </summary>
	public enum EditCtrlEventType
	{
		Changed,
		Caption,
		Preparing
	}

	/// <summary>
	/// Each key is a const, so its text is inlined into callers; altering a value without
	/// rebuilding them leaves them using the old key.
	/// </summary>
	public static class FormParamsConst
	{
		public const string CurrentDataSource = "CurrentDataSource";

		public const string CurrentID = "CurrentID";

		public const string FolderID = "FolderID";

		public const string FormClass = "FormClass";

		public const string FormTypeList = "FormTypeList";

		public const string KeyName = "KeyName";

		public const string KeyValue = "KeyValue";

		/// <summary>
		/// The member name and its text differ, so any lookup done by text must use
		/// "MasterDetailMappings", not "Mappings".
		/// </summary>
		public const string Mappings = "MasterDetailMappings";

		public const string MasterFieldList = "MasterFieldList";

		public const string MessageID = "MessageID";

		/// <summary>
		/// PlugInResource.ObjectType uses the same "ObjectType" text; the two classes are
		/// independent, so changing one leaves the other as it is.
		/// </summary>
		public const string ObjectType = "ObjectType";

		public const string Recursive = "Recursive";
	}

	/// <summary>
	/// Every member receives its target as a plain Component, so the contract does not fix which
	/// kind of UI item it drives. AddClickEventHandler and RemoveClickEventHandler take the same
	/// EventHandler type, which lets a handler that was added be detached later by passing that
	/// same delegate again.
	/// </summary>
	internal interface IActionComponentLink
	{
		void SetText(Component component, string text);

		void SetVisible(Component component, bool visible);

		void SetEnabled(Component component, bool enabled);

		void SetShortCut(Component component, Shortcut shortcut);

		void SetImage(Component component, Image image);

		/// <summary>
		/// Images can be assigned three ways, as an Image, an index or a key, and the contract does
		/// not say which one applies when more than one is set.
		/// </summary>
		void SetImageIndex(Component component, int index);

		void SetImageKey(Component component, string imageKey);

		void SetToolTipText(Component component, string toolTipText);

		void SetChecked(Component component, bool componentChecked);

		void AddClickEventHandler(Component component, EventHandler eh);

		void RemoveClickEventHandler(Component component, EventHandler eh);
	}

	/// <summary>
	/// Because the interface extends IDisposable, holders can release an instance through Dispose
	/// or a using block.
	/// </summary>
	public interface IActionList : IDisposable
	{
		System.Windows.Forms.Control Parent
		{
			get;
		}

		System.Collections.Generic.ICollection<Action> ActionsWithShortcuts
		{
			get;
		}

		void Update();
	}

	/// <summary>
	/// Application and ExtApp share the type Application. Login, Close and ApplySettings take no
	/// arguments and return void, so their signatures carry no success result.
	/// </summary>
	internal interface IApplicationLifecycle
	{
		Application Application
		{
			get;
		}

		Application ExtApp
		{
			get;
		}

		void Login();

		void Close();

		void ApplySettings();
	}

	/// <summary>
	/// Contains tests membership by Guid key, while Add and Remove take the whole BaseToolItem, so
	/// a caller can check a key before adding an item.
	/// </summary>
	internal interface IBaseToolList
	{
		bool Contains(Guid key);

		void Add(BaseToolItem item);

		void Remove(BaseToolItem item);
	}

	internal interface IComboBoxItems
	{
		System.Collections.Generic.ICollection<string> GetItems();
	}

	/// <summary>
	/// Id is a Guid, and Text, Tooltip and Image supply what is shown for the command. CanExecute
	/// reports whether Execute may run, but nothing in the interface stops Execute from being
	/// called when CanExecute returns false.
	/// </summary>
	internal interface ICommand
	{
		CommandLifetime Lifetime
		{
			get;
		}

		Guid Id
		{
			get;
		}

		string Text
		{
			get;
		}

		string Tooltip
		{
			get;
		}

		Image Image
		{
			get;
		}

		bool CanExecute();

		void Execute();
	}

	/// <summary>
	/// Commands here are addressed by a string id, unlike the Guid Id of ICommand; both command
	/// methods return a bool result.
	/// </summary>
	internal interface ICommandExecutor
	{
		bool ExecuteChildCommand(string commandId);

		/// <summary>
		/// Besides the command id, UpdateChildCommand receives the IAction to be updated.
		/// </summary>
		bool UpdateChildCommand(string commandId, Zenvidex.Fenvolin.Base.IAction action);

		System.Windows.Forms.Control GetFocusedControl();
	}

	/// <summary>
	/// Gives read access to grid state for a BizObjectList data source, in DevExpress terms of
	/// columns, row handles and skins, without exposing the grid itself.
	/// </summary>
	internal interface IDataControlAdapter
	{
		Zenvidex.Fenvolin.Data.BizObjectList DataSource
		{
			get;
		}

		string GetColumnError(DevExpress.XtraGrid.Columns.GridColumn column);

		/// <summary>
		/// In DevExpress grids a row handle identifies a row's position in the view, and that
		/// position changes with sorting, grouping and filtering, whereas the data-source index is
		/// the row's position in the list. For example, after a descending sort, handle 0 can map
		/// to the last list index. Group rows use negative handles and have no data row.
		/// </summary>
		int GetDataSourceRowIndex(int rowHandle);

		/// <summary>
		/// This is a view row handle of the same kind GetDataSourceRowIndex accepts, not a list
		/// index.
		/// </summary>
		int FocusedRowHandle
		{
			get;
		}

		DevExpress.XtraGrid.Columns.GridColumn FocusedColumn
		{
			get;
		}

		bool FindPanelVisible
		{
			get;
		}

		/// <summary>
		/// FindFilterText and FindPanelVisible are read-only here, so the adapter reports the find
		/// panel's state but cannot change it.
		/// </summary>
		string FindFilterText
		{
			get;
		}

		bool RowAutoHeight
		{
			get;
		}

		DevExpress.Skins.Skin GetActiveSkin();

		Zenvidex.Fenvolin.Base.IDataColumn GetColumn(string name);

		ImageList ImageList
		{
			get;
		}

		void RaiseMissedImageIndex(Zenvidex.Fenvolin.Base.DataControlMissedImageIndexEventArgs e);

		void RaiseGetCellParamsEvent(Zenvidex.Fenvolin.Base.DataControlGetCellParamsEventArgs e);

		void RaiseGetCustomColumnEditorEvent(Zenvidex.Fenvolin.Base.DataControlGetCustomEditorEventArgs e);
	}

	/// <summary>
	/// Extends IPlugInSettings with four parameterless steps: moving values into the control,
	/// reading them back, saving, and resetting.
	/// </summary>
	internal interface IDataControlSettings : Zenvidex.Fenvolin.Base.IPlugInSettings
	{
		void SetToControl();

		void GetFromControl();

		void Save();

		void Reset();
	}

	/// <summary>
	/// Both methods follow the Try pattern: the bool result reports whether a caption was obtained,
	/// and C# requires the out parameter to be assigned on every path. TryGetPageGroupCaption also
	/// receives a source caption.
	/// </summary>
	internal interface IFavoritesDialogManager
	{
		bool TryGetNewPageGroupCaption(out string caption);

		bool TryGetPageGroupCaption(string sourceCaption, out string caption);
	}

	internal interface IFavoritesEmptyPageMessageService
	{
		bool IsEmptyPageMessageVisible();

		void ShowEmptyPageMessage();

		void HideEmptyPageMessage();
	}

	/// <summary>
	/// Page groups and commands are addressed only by Guid. AddPageGroup takes the group's Guid
	/// from the caller rather than returning one.
	/// </summary>
	internal interface IFavoritesPageDataService
	{
		IEnumerable<FavoritesCommand> GetCommands();

		void AddPageGroup(Guid groupId, string groupCaption);

		void RenamePageGroup(Guid groupId, string groupCaption);

		void RemovePageGroup(Guid groupId);

		void AddCommandToPageGroup(Guid groupId, Guid commandId);

		void RemoveCommandFromPageGroup(Guid groupId, Guid commandId);

		/// <summary>
		/// Sync is the only member here that receives a ribbon object, namely the favorites page,
		/// rather than ids.
		/// </summary>
		void Sync(Zenvidex.Fenvolin.Base.IPlugInRibbonPage favoritesPage);
	}

	/// <summary>
	/// Unlike IFavoritesPageDataService, this service works on ribbon commands and page groups as
	/// objects, while its three Is queries take Guids. Adding and moving each come in two forms,
	/// one for an existing group and one for a new group.
	/// </summary>
	internal interface IFavoritesPageService
	{
		void InitializePage();

		void UnInitializePage();

		/// <summary>
		/// Try pattern: when the method returns false, the contract gives no meaning to the value
		/// assigned to the out group.
		/// </summary>
		bool TryGetFavoritesPageGroup(Zenvidex.Fenvolin.Base.IPlugInRibbonCommand command, out Zenvidex.Fenvolin.Base.IPlugInRibbonPageGroup commandPageGroup);

		void RenamePageGroup(Zenvidex.Fenvolin.Base.IPlugInRibbonPageGroup pageGroup);

		void RemovePageGroup(Zenvidex.Fenvolin.Base.IPlugInRibbonPageGroup pageGroup);

		System.Collections.Generic.IEnumerable<Zenvidex.Fenvolin.Base.IPlugInRibbonPageGroup> PageGroups
		{
			get;
		}

		bool IsFavoritesPage(Guid pageId);

		bool IsSkippedPage(Guid pageId);

		bool IsSkippedCommand(Guid commandId);

		void AddCommandToPageGroup(Zenvidex.Fenvolin.Base.IPlugInRibbonCommand command, Zenvidex.Fenvolin.Base.IPlugInRibbonPageGroup pageGroup);

		void AddCommandToNewPageGroup(Zenvidex.Fenvolin.Base.IPlugInRibbonCommand command);

		void MoveCommandToPageGroup(Zenvidex.Fenvolin.Base.IPlugInRibbonCommand command, Zenvidex.Fenvolin.Base.IPlugInRibbonPageGroup pageGroup);

		void MoveCommandToNewPageGroup(Zenvidex.Fenvolin.Base.IPlugInRibbonCommand command);

		void RemoveCommandFromFavorites(Zenvidex.Fenvolin.Base.IPlugInRibbonCommand command);
	}

	/// <summary>
	/// Takes the bar item link a menu is wanted for and returns a DevExpress PopupMenu.
	/// </summary>
	internal interface IFavoritesPopupMenuService
	{
		DevExpress.XtraBars.PopupMenu PrepareAndGetPopupMenu(DevExpress.XtraBars.BarItemLink item);
	}

	/// <summary>
	/// Unlike IComboBoxItems, which returns an ICollection, this returns an IEnumerable, which has
	/// no Count, so the number of items is only known by enumerating them.
	/// </summary>
	public interface IFixedListProperty
	{
		System.Collections.Generic.IEnumerable<string> GetDisplayedItems();
	}

	internal interface IInternalColumnOperation
	{
		void RemoveFromControl();
	}

	internal interface IPlugInEditFormInternals
	{
		void EditButtonClick();
	}

	/// <summary>
	/// Covers three steps for one binding: resetting to the default, reading from the bound
	/// property and writing back to it.
	/// </summary>
	internal interface IPropertySettingsBinding
	{
		void ResetDefault();

		void ReadFromProperty();

		void WriteToProperty();
	}

	internal interface IRibbonControlManagerProvider
	{
		Zenvidex.Fenvolin.Base.IPlugInRibbonControlManager GetManager();
	}

	public interface IScalingControl
	{
		void ScaleControl();
	}

	/// <summary>
	/// RecentStateFiles is a StringCollection, which keeps insertion order and accepts duplicates
	/// and null. AddRecentStateFile and AddRecentStateFileMenuItem are separate calls, so the
	/// contract does not tie adding a file to showing a menu item for it.
	/// </summary>
	internal interface IStateFileManager
	{
		StringCollection RecentStateFiles
		{
			get;
		}

		/// <summary>
		/// LoadState returns a bool rather than throwing by contract; its meaning for a missing
		/// file is left to the implementation.
		/// </summary>
		bool LoadState(string fileName);

		void SaveSettings(Zenvidex.Fenvolin.Base.Settings.SettingsRepo settings);

		void AddRecentStateFile(string fileName);

		void AddRecentStateFileMenuItem(string file);

		PlugInMgr PlugInMgr
		{
			get;
		}
	}

	/// <summary>
	/// Each section command carries its SectionId and a CommandLifetime of the same enum the
	/// manager reports as CurrentLifetime. Prepare, Hide and Update take no arguments, so the
	/// contract passes no data to them.
	/// </summary>
	internal interface IStatusSectionCommand
	{
		Guid SectionId
		{
			get;
		}

		CommandLifetime Lifetime
		{
			get;
		}

		void Prepare();

		void Hide();

		void Update();
	}

	/// <summary>
	/// Exposes three application objects of different types: DataApp from the Data namespace,
	/// FormsApp typed Application, and ExtApp typed IExtensibleApplication. That ExtApp differs
	/// from the ExtApp of IApplicationLifecycle, which is typed Application.
	/// </summary>
	internal interface IStatusSectionCommandManager
	{
		CommandLifetime CurrentLifetime
		{
			get;
		}

		Zenvidex.Fenvolin.Base.IStatusBar StatusBar
		{
			get;
		}

		Zenvidex.Fenvolin.Data.Application DataApp
		{
			get;
		}

		Application FormsApp
		{
			get;
		}

		Zenvidex.Fenvolin.Base.IExtensibleApplication ExtApp
		{
			get;
		}
	}

	/// <summary>
	/// The property has only a getter, yet a Dictionary is mutable, so callers can still add,
	/// replace and remove entries through the returned instance.
	/// </summary>
	internal interface IStoreableDetailForm
	{
		Dictionary<string, object> StoredDetailBindings
		{
			get;
		}
	}

	/// <summary>
	/// LoadSettings takes an EventHandler&lt;EventArgs&gt; callback along with the node, while
	/// SaveSettings takes only the node.
	/// </summary>
	internal interface IStoreableSettings
	{
		void LoadSettings(Zenvidex.Fenvolin.Base.Settings.SettingsNode settings, EventHandler<EventArgs> onNodeLoaded);

		void SaveSettings(Zenvidex.Fenvolin.Base.Settings.SettingsNode settings);
	}

	/// <summary>
	/// Offers two separate ways to take a page away, CloseTabPage and
	/// RemoveTabPageAndActivatePreviousTabPage, plus a selected-page query and a count.
	/// </summary>
	internal interface ITabPageManager
	{
		DevExpress.XtraTab.XtraTabPage GetSelectedTabPage();

		void RemoveTabPageAndActivatePreviousTabPage(DevExpress.XtraTab.XtraTabPage tabPage);

		void CloseTabPage(DevExpress.XtraTab.XtraTabPage tabPage);

		int GetTabPageCount();
	}

	/// <summary>
	/// IsApplicable has two overloads, one for a control instance and one for a Type, which needs
	/// no instance; TargetType names the type the handler serves. Only Cut, Paste and Delete have
	/// Supports flags, and the contract has none for Copy or SelectAll.
	/// </summary>
	internal interface ITextControlClipboardHandler
	{
		Type TargetType
		{
			get;
		}

		bool IsApplicable(System.Windows.Forms.Control control);

		bool IsApplicable(Type type);

		bool HasSelectedText(System.Windows.Forms.Control control);

		string GetSelectedText(System.Windows.Forms.Control control);

		void Cut(System.Windows.Forms.Control control);

		void Copy(System.Windows.Forms.Control control);

		void Paste(System.Windows.Forms.Control control);

		void Delete(System.Windows.Forms.Control control);

		void SelectAll(System.Windows.Forms.Control control);

		bool HasText(System.Windows.Forms.Control control);

		bool SupportsCut
		{
			get;
		}

		bool SupportsPaste
		{
			get;
		}

		bool SupportsDelete
		{
			get;
		}
	}

	/// <summary>
	/// Extends IDataColumnEditor with two read-write switches, WordWrap and AutoHeight.
	/// </summary>
	internal interface ITextDataColumnEditor : Zenvidex.Fenvolin.Base.IDataColumnEditor
	{
		bool WordWrap
		{
			get;
			set;
		}

		bool AutoHeight
		{
			get;
			set;
		}
	}

	/// <summary>
	/// ViewerSource is read-write. Reset and FreeHandlers are separate members, and the contract
	/// does not tie one to the other.
	/// </summary>
	internal interface IViewerColumn
	{
		Zenvidex.Fenvolin.Base.IViewerSource ViewerSource
		{
			get;
			set;
		}

		void Reset();

		void FreeHandlers();
	}

	internal interface IWindowManager
	{
		Zenvidex.Fenvolin.Base.IPlugInForm ActiveChildPlugInForm
		{
			get;
		}

		System.Windows.Forms.Form ActiveMdiChild
		{
			get;
		}

		/// <summary>
		/// ShowingFloatForm and IsExitForced are the only writable members, so callers can set
		/// these two flags on the manager directly.
		/// </summary>
		bool ShowingFloatForm
		{
			get;
			set;
		}

		System.Windows.Forms.Form[] MdiChildren
		{
			get;
		}

		bool IsExitForced
		{
			get;
			set;
		}

		Zenvidex.Fenvolin.Base.IPlugInForm GetFocusedTopPlugInForm();

		Zenvidex.Fenvolin.Base.IPlugInForm GetLastActiveForm();

		/// <summary>
		/// exceptForm defaults to null. Optional defaults are compiled into call sites, so a call
		/// without an argument passes null. The method returns a bool.
		/// </summary>
		bool CloseAllForms(Zenvidex.Fenvolin.Base.IPlugInForm exceptForm = null);

		void RemoveRootPluginFormEventHandler(Zenvidex.Fenvolin.Base.IPlugInFormEvents events);
	}

	/// <summary>
	/// None is pinned to -1, so Info, Warning and Error take 0, 1 and 2. As a result
	/// default(LogMessageIcon) is Info, not None, and an unset field reads as Info.
	/// </summary>
	public enum LogMessageIcon
	{
		None = -1,
		Info,
		Warning,
		Error
	}

	/// <summary>
	/// ComVisible(false) keeps this public enum out of what COM clients can see.
	/// </summary>
	[ComVisible(false)]
	public enum MultiLookUpEventType
	{
		Custom,
		DisplayText,
		FormParams
	}

	/// <summary>
	/// ComVisible(true) with a fixed Guid gives COM clients a stable identity for this enum. Its
	/// values are 1, 2 and 3, with 0 unnamed, so changing the Guid or the numbers changes what COM
	/// callers see.
	/// </summary>
	[ComVisible(true)]
	[Guid("80F16F0E-4841-4b20-9A32-D7FE1D674EA2")]
	public enum ObjectPlugInFormStyle
	{
		NoArranged = 1,
		Arranged,
		MultiArranged
	}

	/// <summary>
	/// Values are resource names, mostly in pairs with and without a trailing "32". Several members
	/// share one string; for example, BarCode and BarCodeIcon are both "BarCode", so both resolve
	/// to the same resource.
	/// </summary>
	public static class PlugInResource
	{
		public const string About = "About";

		public const string About32 = "About32";

		public const string About2 = "About2";

		public const string About232 = "About232";

		public const string AccountingDocument = "AccountingDocument";

		public const string AccountingDocument32 = "AccountingDocument32";

		public const string AccountingResourceConsumption = "AccountingResourceConsumption";

		public const string AccountingResourceConsumption32 = "AccountingResourceConsumption32";

		public const string AddChildItemIcon = "AddChildItem";

		public const string AddFromCatalog = "AddFromCatalog";

		public const string AddFromCatalog32 = "AddFromCatalog32";

		public const string AddFromCategory = "AddFromCategory";

		public const string AddFromCategory32 = "AddFromCategory32";

		public const string AddItemIcon = "AddItem";

		public const string Apply = "Apply";

		public const string Apply32 = "Apply32";

		public const string AppWindowIcon = "AppWindow";

		public const string AttachForm = "AttachForm";

		public const string AttachForm32 = "AttachForm32";

		public const string AttachmentIcon = "Attachment";

		public const string BarCode = "BarCode";

		public const string BarCode32 = "BarCode32";

		/// <summary>
		/// BarCodeIcon repeats BarCode's text, so changing only one of them would make the two
		/// refer to different resources.
		/// </summary>
		public const string BarCodeIcon = "BarCode";

		public const string CalculatedDocument = "CalculatedDocument";

		public const string CalculatedDocument32 = "CalculatedDocument32";

		public const string CalculatedDocumentSpecification = "CalculatedDocumentSpecification";

		public const string CalculatedDocumentSpecification32 = "CalculatedDocumentSpecification32";

		public const string CalculatedResourceConsumption = "CalculatedResourceConsumption";

		public const string CalculatedResourceConsumption32 = "CalculatedResourceConsumption32";

		public const string Camera = "Camera";

		public const string Camera32 = "Camera32";

		public const string CancelEdit = "CancelEdit";

		public const string CancelEdit32 = "CancelEdit32";

		public const string Category = "Category";

		public const string Category32 = "Category32";

		/// <summary>
		/// CategoryIcon holds "Folders", the same text as the Folders member, not "Category".
		/// </summary>
		public const string CategoryIcon = "Folders";

		public const string ChangeFolder = "ChangeFolder";

		public const string ChangeFolder32 = "ChangeFolder32";

		public const string Chart = "Chart";

		public const string Chart32 = "Chart32";

		public const string CheckedComponentsIcon = "CheckedComponents";

		public const string ChooseCategory = "ChooseCategory";

		public const string ChooseCategory32 = "ChooseCategory32";

		public const string ClipboardView = "ClipboardView";

		public const string ClipboardView32 = "ClipboardView32";

		public const string CloseAllButThis = "CloseAllButThis";

		public const string CloseAllButThis32 = "CloseAllButThis32";

		public const string CloseAllWindows = "CloseAllWindows";

		public const string CloseAllWindows32 = "CloseAllWindows32";

		public const string CloseWindow = "CloseWindow";

		public const string CloseWindow32 = "CloseWindow32";

		public const string CommentIcon = "Comment";

		public const string Component = "Component";

		public const string Component32 = "Component32";

		/// <summary>
		/// The member name is singular but its string is "ComponentCollections", and lookups depend
		/// only on the string.
		/// </summary>
		public const string ComponentCollection = "ComponentCollections";

		public const string ComponentCollection32 = "ComponentCollections32";

		public const string ComponentInheritance = "ComponentInheritance";

		public const string ComponentInheritance32 = "ComponentInheritance32";

		public const string ComponentReportIcon = "ComponentReport";

		public const string Components2Icon = "Components2";

		public const string ComponentSetIcon = "ComponentSet";

		public const string ComponentsIcon = "Components";

		public const string Configuration = "Configuration";

		public const string Configuration32 = "Configuration32";

		public const string Connect = "Connect";

		public const string Connect32 = "Connect32";

		public const string ConsumerAccountingSpecification = "ConsumerAccountingSpecification";

		public const string ConsumerAccountingSpecification32 = "ConsumerAccountingSpecification32";

		public const string ContactIcon = "Contact";

		public const string Copy = "Copy";

		public const string Copy32 = "Copy32";

		public const string CopyFolderIcon = "CopyFolder";

		public const string CreateNew = "CreateNew";

		public const string CreateNew32 = "CreateNew32";

		public const string CustomAssemblies = "CustomAssemblies";

		public const string CustomAssemblies32 = "CustomAssemblies32";

		public const string CustomObject = "CustomObject";

		public const string CustomObject32 = "CustomObject32";

		public const string Cut = "Cut";

		public const string Cut32 = "Cut32";

		public const string DatabaseSettings = "DatabaseSettings";

		public const string DatabaseSettings32 = "DatabaseSettings32";

		public const string DataBindingIcon = "DataBinding";

		public const string DecreaseIndentIcon = "DecreaseIndent";

		public const string Delete = "Delete";

		public const string Delete32 = "Delete32";

		public const string DeletedMessagesIcon = "DeletedMessages";

		public const string Dependence = "Dependence";

		public const string Dependence32 = "Dependence32";

		public const string DesignToolbarIcon = "DesignToolbar";

		public const string DetailForms = "DetailForms";

		public const string DetailForms32 = "DetailForms32";

		public const string Details = "Details";

		public const string Details32 = "Details32";

		public const string Disconnect = "Disconnect";

		public const string Disconnect32 = "Disconnect32";

		public const string Division = "Division";

		public const string Division32 = "Division32";

		public const string DocumentSet = "DocumentSet";

		public const string DocumentSet32 = "DocumentSet32";

		public const string DocumentSetBlank = "DocumentSetBlank";

		public const string DocumentSetBlank32 = "DocumentSetBlank32";

		public const string DraftsIcon = "Drafts";

		public const string DuplicateWindow = "DuplicateWindow";

		public const string DuplicateWindow32 = "DuplicateWindow32";

		public const string Employee = "Employee";

		public const string Employee32 = "Employee32";

		/// <summary>
		/// EmployeeIcon repeats Employee's text, just as EventTypeIcon, MeasureIcon, ObjectTypeIcon
		/// and RoleIcon repeat their plain counterparts.
		/// </summary>
		public const string EmployeeIcon = "Employee";

		public const string EmployeeReport = "EmployeeReport";

		public const string EmployeeReport32 = "EmployeeReport32";

		public const string Event = "Event";

		public const string Event32 = "Event32";

		public const string EventData = "EventData";

		public const string EventData32 = "EventData32";

		public const string EventType = "EventType";

		public const string EventType32 = "EventType32";

		public const string EventTypeIcon = "EventType";

		public const string Exit = "Exit";

		public const string Exit32 = "Exit32";

		public const string File = "File";

		public const string File32 = "File32";

		public const string Filter = "Filter";

		public const string Filter32 = "Filter32";

		public const string FinishedStep = "FinishedStep";

		public const string FinishedStep32 = "FinishedStep32";

		public const string FlagBlueIcon = "FlagBlue";

		public const string FlagGreenIcon = "FlagGreen";

		public const string FlagRedIcon = "FlagRed";

		public const string Folder = "Folder";

		public const string Folder32 = "Folder32";

		public const string FolderClosed = "FolderClosed";

		public const string FolderClosed32 = "FolderClosed32";

		public const string Folders = "Folders";

		public const string Folders32 = "Folders32";

		public const string GoToItemFolder = "GoToItemFolder";

		public const string GoToItemFolder32 = "GoToItemFolder32";

		public const string GroupIcon = "Group";

		public const string HandIcon = "Hand";

		public const string Help = "Help";

		public const string Help32 = "Help32";

		public const string Help2 = "Help2";

		public const string Help232 = "Help232";

		public const string Icon = "Icon";

		public const string Icon32 = "Icon32";

		public const string ImportLicenseFile = "ImportLicenseFile";

		public const string ImportLicenseFile32 = "ImportLicenseFile32";

		public const string InboxIcon = "Inbox";

		public const string IncreaseIndentIcon = "IncreaseIndent";

		public const string InfoIcon = "InfoIcon";

		public const string InheritedComponent = "InheritedComponent";

		public const string InheritedComponent32 = "InheritedComponent32";

		public const string InsertItemIcon = "InsertItem";

		public const string LabourResource = "LabourResource";

		public const string LabourResource32 = "LabourResource32";

		public const string LanguageTranslationUtility = "LanguageTranslationUtility";

		public const string LanguageTranslationUtility32 = "LanguageTranslationUtility32";

		public const string LincedObject = "LincedObject";

		public const string LincedObject32 = "LincedObject32";

		public const string LinkedComponentCollection = "LinkedComponentCollection";

		public const string LinkedComponentCollection32 = "LinkedComponentCollection32";

		public const string LinkedFile = "LinkedFile";

		public const string LinkedFile32 = "LinkedFile32";

		public const string LinkedStep = "LinkedStep";

		public const string LinkedStep32 = "LinkedStep32";

		public const string LinksIcon = "Links";

		public const string LinkType = "LinkType";

		public const string LinkType32 = "LinkType32";

		public const string ListItemsIcon = "ListItems";

		/// <summary>
		/// The string "List_NumberedHS" does not match the member name, so searches by member name
		/// will not find it in resources.
		/// </summary>
		public const string ListNumberedHorz = "List_NumberedHS";

		/// <summary>
		/// LockIcon holds "LockObject" rather than "Lock".
		/// </summary>
		public const string LockIcon = "LockObject";

		public const string Macros = "Macros";

		public const string Macros32 = "Macros32";

		public const string MakeWindowFloat = "MakeWindowFloat";

		public const string MakeWindowFloat32 = "MakeWindowFloat32";

		public const string MaterialResource = "MaterialResource";

		public const string MaterialResource32 = "MaterialResource32";

		public const string FinishedMaterialResource = "FinishedMaterialResource";

		public const string FinishedMaterialResource32 = "FinishedMaterialResource32";

		public const string FinishedLabourResource = "FinishedLabourResource";

		public const string FinishedLabourResource32 = "FinishedLabourResource32";

		public const string Measure = "Measure";

		public const string Measure32 = "Measure32";

		public const string MeasureIcon = "Measure";

		public const string Message = "Message";

		public const string Message32 = "Message32";

		public const string MessageAttachment = "MessageAttachment";

		public const string MessageAttachment32 = "MessageAttachment32";

		public const string MessageFolderIcon = "MessageFolder";

		public const string MessageRecipient = "MessageRecipient";

		public const string MessageRecipient32 = "MessageRecipient32";

		public const string MoveDownIcon = "MoveDown";

		public const string MoveUpIcon = "MoveUp";

		public const string Nomenclature = "Nomenclature";

		public const string Nomenclature32 = "Nomenclature32";

		public const string NomenclatureBatch = "NomenclatureBatch";

		public const string NomenclatureBatch32 = "NomenclatureBatch32";

		public const string Object = "Object";

		public const string Object32 = "Object32";

		public const string ObjectParameterIcon = "ObjectParameter";

		public const string ObjectType = "ObjectType";

		public const string ObjectType32 = "ObjectType32";

		public const string ObjectTypeIcon = "ObjectType";

		public const string Open = "Open";

		public const string Open32 = "Open32";

		public const string OwnerHierarchy = "OwnerHierarchy";

		public const string OwnerHierarchy32 = "OwnerHierarchy32";

		public const string Parameter = "Parameter";

		public const string Parameter32 = "Parameter32";

		public const string ParameterItem = "ParameterItem";

		public const string ParameterItem32 = "ParameterItem32";

		public const string ParameterMapping = "ParameterMapping";

		public const string ParameterMapping32 = "ParameterMapping32";

		public const string ParameterTableIcon = "ParameterTable";

		public const string PasswordEyeSvg = "PasswordEyeSvg";

		public const string Paste = "Paste";

		public const string Paste32 = "Paste32";

		public const string PasteAs = "PasteAs";

		public const string PasteAs32 = "PasteAs32";

		public const string PermissionIcon = "Permission";

		public const string Permissions = "Permissions";

		public const string Permissions32 = "Permissions32";

		public const string PictureIcon = "Picture";

		public const string PicturesIcon = "Pictures";

		public const string PlannedStep = "PlannedStep";

		public const string PlannedStep32 = "PlannedStep32";

		public const string Printer = "Printer";

		public const string Printer32 = "Printer32";

		public const string ProgramFiles = "ProgramFiles";

		public const string ProgramFiles32 = "ProgramFiles32";

		public const string Properties_edit = "Properties_edit";

		public const string Properties_edit32 = "Properties_edit32";

		public const string PropertyGridCtrlIcon = "PropertyGridCtrl";

		public const string Query = "Query";

		public const string Query32 = "Query32";

		public const string QuickFind = "QuickFind";

		public const string QuickFind32 = "QuickFind32";

		public const string Refresh = "Refresh";

		public const string Refresh32 = "Refresh32";

		public const string RegistrationCard = "RegistrationCard";

		public const string RegistrationCard32 = "RegistrationCard32";

		public const string RemoveFromFolder = "RemoveFromFolder";

		public const string RemoveFromFolder32 = "RemoveFromFolder32";

		public const string RemoveItemIcon = "RemoveItem";

		public const string Report = "Report";

		public const string Report32 = "Report32";

		public const string ReportList = "ReportList";

		public const string ReportList32 = "ReportList32";

		public const string ReportTemplate = "ReportTemplate";

		public const string ReportTemplate32 = "ReportTemplate32";

		public const string ReportTemplates = "ReportTemplates";

		public const string ReportTemplates32 = "ReportTemplates32";

		public const string ResetLayout = "ResetLayout";

		public const string RibbonCommands = "RibbonCommands";

		public const string RibbonCommands32 = "RibbonCommands32";

		public const string RibbonTabs = "RibbonTabs";

		public const string RibbonTabs32 = "RibbonTabs32";

		public const string Role = "Role";

		public const string Role32 = "Role32";

		public const string RoleIcon = "Role";

		public const string Save = "Save";

		public const string Save32 = "Save32";

		public const string SaveQuery = "SaveQuery";

		public const string SaveQuery32 = "SaveQuery32";

		public const string Screenshot = "Screenshot";

		public const string Screenshot32 = "Screenshot32";

		public const string ScriptIcon = "Script";

		public const string SearchByBarCode = "SearchByBarCode";

		public const string SearchByBarCode32 = "SearchByBarCode32";

		public const string SearchIcon = "Search";

		public const string SelectAll = "SelectAll";

		public const string SelectAll32 = "SelectAll32";

		public const string SendMessage = "SendMessage";

		public const string SendMessage32 = "SendMessage32";

		public const string SentMessagesIcon = "SentMessages";

		public const string SerialNumber = "SerialNumber";

		public const string SerialNumber32 = "SerialNumber32";

		public const string Session = "Session";

		public const string Session32 = "Session32";

		public const string Settings = "Settings";

		public const string Settings32 = "Settings32";

		public const string Settings2 = "Settings2";

		public const string Settings232 = "Settings232";

		public const string Shortcut = "Shortcut";

		public const string Shortcut32 = "Shortcut32";

		public const string ShowEntireCatalog = "ShowEntireCatalog";

		public const string ShowEntireCatalog32 = "ShowEntireCatalog32";

		public const string ShowFolderFields = "ShowFolderFields";

		public const string ShowFolderFields32 = "ShowFolderFields32";

		public const string ShowGridlinesIcon = "ShowGridlines";

		public const string ShowItemsOfCurrentFolderAndAllSubfolders = "ShowItemsOfCurrentFolderAndAllSubfolders";

		public const string ShowItemsOfCurrentFolderAndAllSubfolders32 = "ShowItemsOfCurrentFolderAndAllSubfolders32";

		public const string ShowViewerInGrid = "ShowViewerInGrid";

		public const string ShowViewerInGrid32 = "ShowViewerInGrid32";

		public const string Signature = "Signature";

		public const string Signature32 = "Signature32";

		public const string SimpleForm = "SimpleForm";

		public const string SingleMessageIcon = "SingleMessage";

		public const string SQLText = "SQLText";

		public const string SQLText32 = "SQLText32";

		public const string Status = "Status";

		public const string Status32 = "Status32";

		public const string StoredFilters = "StoredFilters";

		public const string StoredFilters32 = "StoredFilters32";

		public const string SupplierAccountingSpecification = "SupplierAccountingSpecification";

		public const string SupplierAccountingSpecification32 = "SupplierAccountingSpecification32";

		public const string Task = "Task";

		public const string Task32 = "Task32";

		public const string TechnicalSupport = "TechnicalSupport";

		public const string TechnicalSupport32 = "TechnicalSupport32";

		public const string TemplateBlank = "TemplateBlank";

		public const string TemplateBlank32 = "TemplateBlank32";

		public const string TemplateQuery = "TemplateQuery";

		public const string TemplateQuery32 = "TemplateQuery32";

		/// <summary>
		/// The to_ members keep their lower-case names as they stand, and each string matches its
		/// name exactly.
		/// </summary>
		public const string to_html = "to_html";

		public const string to_txt = "to_txt";

		public const string to_xls = "to_xls";

		public const string to_xml = "to_xml";

		public const string TopWindow = "TopWindow";

		public const string TopWindow32 = "TopWindow32";

		public const string TransitionCoefficient = "TransitionCoefficient";

		public const string TransitionCoefficient32 = "TransitionCoefficient32";

		public const string UseInCategories = "UseInCategories";

		public const string UseInCategories32 = "UseInCategories32";

		public const string ViewableFileExtension = "ViewableFileExtension";

		public const string ViewableFileExtension32 = "ViewableFileExtension32";

		public const string Viewer = "Viewer";

		public const string Viewer32 = "Viewer32";

		public const string ViewFile = "ViewFile";

		public const string ViewFile32 = "ViewFile32";

		public const string ViewOptions = "ViewOptions";

		public const string ViewOptions32 = "ViewOptions32";

		public const string VogbitLogoSvg = "VogbitLogoSvg";

		public const string Window = "Window";

		public const string Window32 = "Window32";

		public const string Worker = "Worker";

		public const string Worker32 = "Worker32";
	}

	/// <summary>
	/// Marked [Flags] with power-of-two values, so options combine with the | operator; for
	/// example, Log | Percentage is 1 + 8 = 9, and TextCentered is 0x10, which is 16. Default is 0,
	/// the empty set, so HasFlag(Default) is always true, and tests must name a non-zero option.
	/// </summary>
	[Flags]
	public enum ProgressFormOptions
	{
		Default = 0,
		Log = 1,
		/// <summary>
		/// CancelButton (2) and AllowCancellation (4) are separate bits, so either can be set
		/// without the other; CancelButton | AllowCancellation is 6.
		/// </summary>
		CancelButton = 2,
		AllowCancellation = 4,
		Percentage = 8,
		TextCentered = 0x10
	}

	/// <summary>
	/// Uses the standard (object sender, EventArgs e) event shape, so any method with that shape
	/// can be assigned. It is still a distinct delegate type and does not convert to EventHandler
	/// without wrapping.
	/// </summary>
	public delegate void RefreshCategoriesMenu(object sender, EventArgs e);

	/// <summary>
	/// Values 0, 1 and 2 follow declaration order, so inserting a member between two existing ones
	/// shifts the numbers of every member after it.
	/// </summary>
	public enum SimpleListEventType
	{
		NewItemCreating,
		NewItemSaving,
		NewItemSaved
	}
}

namespace Zenvidex.Fenvolin.Forms.Controls
{
	/// <summary>
	/// Scale has two overloads, one taking an int and one taking a Size, so a single length and a
	/// width-height pair both go through the same session.
	/// </summary>
	public interface IDisplaySession
	{
		int Scale(int value);

		Size Scale(Size size);
	}
}
