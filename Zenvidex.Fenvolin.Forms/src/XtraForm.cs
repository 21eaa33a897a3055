/*
 * Provides a base form that owns a plug-in bar manager with one main toolbar. It registers
 * built-in commands to show the toolbar, open settings, customize the toolbar, reset the layout
 * and save defaults, and it adds macro commands supplied by the application's macro system. The
 * constructor refreshes images, creates the toolbar, reads command-filter attributes and then
 * registers commands inside one BeginUpdate/EndUpdate batch. Restoring settings captures a default
 * layout snapshot that reset and macro refresh later replay. Toolbar visibility is reconciled with
 * the main form's setting by comparing the times each was last changed.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Forms.Properties;
using DevExpress.Printing.Localization;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraExport.Helpers;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraReports;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms;

public class XtraForm : BaseForm, IBarManager, IPlugInFormTranslateSupport
{
	/// <summary>
	/// Static, so one translator is shared by every instance; while it is null the save-defaults
	/// command stays hidden and disabled.
	/// </summary>
	private static IPlugInFormTranslateSupportCallback translator;

	/// <summary>
	/// Raised with LayoutChanged after a reset or restore; the add accessor removes before adding,
	/// so a handler subscribed twice is still invoked once.
	/// </summary>
	private EventHandler<BarManagerEventArgs> _barManagerEventHandler;

	/// <summary>
	/// Layout snapshot written by SaveDefaultBarLayout and replayed by ResetBarsLayout; while null,
	/// a reset does nothing.
	/// </summary>
	private Stream _defaultBarManagerLayout;

	/// <summary>
	/// Set when RefreshCustomButtons is called while the settings dialog is open;
	/// SettingsCommand_Update carries out the deferred refresh later.
	/// </summary>
	private bool _delayRefreshCustomButtons;

	/// <summary>
	/// Only the keys (command ids) matter; values are always null. The field stays null until
	/// DisableCommandsByAttributes runs, and until then CommandDisabled reports every command as
	/// enabled.
	/// </summary>
	private Dictionary<string, object> _disabledCommands;

	/// <summary>
	/// True only while SettingsCommand_Execute has the settings dialog open.
	/// </summary>
	private bool _inShowFormSettingsButtonSettings;

	private PlugInBarManager _plugInCommandManager;

	/// <summary>
	/// Key of the main toolbar in the bar manager's ToolBars collection, used by ShowToolbar,
	/// MainToolBar and the restore logic.
	/// </summary>
	private Guid _toolBarID;

	private bool _readOnly;

	private bool _showToolBarInDialog;

	private bool _showToolbar;

	/// <summary>
	/// Time of the last ShowToolbar assignment, saved with the form settings. MinValue means the
	/// form never changed it, so the main form's choice wins on restore.
	/// </summary>
	private DateTime _showToolbarChanged;

	private IContainer components;

	private BarAndDockingController barAndDockingController;

	private DockManager dockManager1;

	private DockPanel dockPanel1;

	private ControlContainer controlContainer1;

	protected ImageList imageList;

	protected DesignSaveBars designSaveBars;

	/// <summary>
	/// Builds only the designer components. No bar manager is created, so _plugInCommandManager
	/// stays null and the toolbar members need the other constructor.
	/// </summary>
	public XtraForm()
	{
		_toolBarID = new Guid("F45E3400-0000-25C4-0000-000000000000");
		_showToolBarInDialog = true;
		_showToolbar = true;
		_showToolbarChanged = DateTime.MinValue;
		InitializeComponent();
	}

	public XtraForm(IExtensibleApplication app)
		: base(app)
	{
		_toolBarID = new Guid("F45E3400-0000-25C4-0000-000000000000");
		_showToolBarInDialog = true;
		_showToolbar = true;
		_showToolbarChanged = DateTime.MinValue;
		InitializeComponent();
		// The toolbar is built only at run time; in the designer the form keeps just its
		// components.
		if (!DesignMode)
		{
			// Order matters here. Images are loaded before commands that use them, the bar manager
			// must exist before commands are added, and the disabled set must be filled before
			// InitializeToolBar consults CommandDisabled.
			RefreshExtImageList();
			CreateToolBar();
			DisableCommandsByAttributes();
			// Batches all command registration into one layout update; the finally block ends the
			// batch and refreshes action states even if registration throws.
			_plugInCommandManager.BarManager.BeginUpdate();
			try
			{
				InitializeToolBar();
				CreateMacroCustomButtons();
			}
			finally
			{
				actionList.Update();
				_plugInCommandManager.BarManager.EndUpdate();
			}
			dockManager1.PopupMenuShowing += delegate(object sender, DevExpress.XtraBars.Docking.PopupMenuShowingEventArgs args)
			{
				foreach (DevExpress.Utils.Menu.DXMenuItem item in args.Menu.Items)
				{
				}
			};
		}
		// Subscribed for every instance, including designer-constructed ones.
		VisibleChanged += XtraForm_VisibleChanged;
	}

	protected bool ReadOnly
	{
		get
		{
			return _readOnly;
		}
		set
		{
			_readOnly = value;
		}
	}

	/// <summary>
	/// Each read creates a new stream owned by the caller. It holds a leading zero byte followed by
	/// the layout, and it is not rewound, so a reader must reset Position and skip that first byte.
	/// </summary>
	public Stream PlugInBarManagerStream
	{
		get
		{
			MemoryStream memoryStream = new MemoryStream();
			memoryStream.WriteByte(0);
			_plugInCommandManager.BarManager.SaveLayoutToStream(memoryStream);
			return memoryStream;
		}
	}

	private bool ShowToolBarInDialog
	{
		get
		{
			return _showToolBarInDialog;
		}
		set
		{
			_showToolBarInDialog = value;
		}
	}

	[Obsolete]
	protected virtual bool ToolBarVisible
	{
		get
		{
			return ShowToolbar;
		}
		set
		{
			ShowToolbar = value;
		}
	}

	/// <summary>
	/// The setter stamps the change time and applies visibility straight to the main toolbar, so
	/// the stamp can later be compared with the main form's stamp in RestoreFormSettings.
	/// </summary>
	protected virtual bool ShowToolbar
	{
		get
		{
			return _showToolbar;
		}
		set
		{
			_showToolbar = value;
			_showToolbarChanged = DateTime.Now;
			_plugInCommandManager.ToolBars[_toolBarID].Visible = _showToolbar;
		}
	}

	/// <summary>
	/// Looks up the attribute with inherit true, so a subclass of a marked form also has macros
	/// disabled.
	/// </summary>
	protected bool DisableMacros => Attribute.GetCustomAttributes(GetType(), typeof(DisableMacrosAttribute), true).Length != 0;

	/// <summary>
	/// Resets to the default snapshot before recreating macro buttons, so they are inserted into a
	/// known layout. The default is then retaken forcibly so later resets include the new buttons.
	/// While the settings dialog is open, the work is only flagged.
	/// </summary>
	public void RefreshCustomButtons()
	{
		if (!_inShowFormSettingsButtonSettings)
		{
			ResetBarsLayout();
			CreateMacroCustomButtons();
			SaveDefaultBarLayout(saveAnyWay: true);
			_delayRefreshCustomButtons = false;
		}
		else
		{
			_delayRefreshCustomButtons = true;
		}
	}

	public IBarCommands BarCommands => _plugInCommandManager.CommandList;

	public IBarCategories BarCategories => _plugInCommandManager.CategoryList;

	public IToolBar MainToolBar => _plugInCommandManager.ToolBars[_toolBarID];

	public IBarPopupMenu BarPopupMenu => _plugInCommandManager.PlugInPopupMenu;

	/// <summary>
	/// Explicit implementation, reachable only through IBarManager.
	/// </summary>
	event EventHandler<BarManagerEventArgs> IBarManager.EventHandler
	{
		add
		{
			_barManagerEventHandler -= value;
			_barManagerEventHandler += value;
		}
		remove
		{
			_barManagerEventHandler -= value;
		}
	}

	void IPlugInFormTranslateSupport.SetTranslator(IPlugInFormTranslateSupportCallback translator)
	{
		SetTranslator(translator);
	}

	/// <summary>
	/// Left empty so that no ribbon commands are added; commands go to the bar manager instead.
	/// </summary>
	protected override void FillRibbonCommands()
	{
	}

	protected override void ClearRibbonCommands()
	{
	}

	/// <summary>
	/// Runs only when the application is active and exposes an image list. It rebuilds imageList
	/// index-for-index from the source: an image that fails to load is replaced by the
	/// missing-image placeholder, so later indices still line up with the macro ImageIndex values
	/// used in CreateMacroCustomButtons.
	/// </summary>
	protected virtual void RefreshExtImageList()
	{
		if (ExtensibleApplication.Application.IsActive && ExtensibleApplication is IExtensibleImageList extensibleImageList)
		{
			extensibleImageList.Refresh();
			imageList.Images.Clear();
			// At a display scale of 1.75 or more (for example 175% or 200%) the list switches to
			// 32×32 images.
			if (Display.GetDisplayScaleFactor() >= 1.75)
			{
				imageList.ImageSize = new Size(32, 32);
			}
			Image image = (Image)CommonResources.Resources["missingImage"];
			for (int i = 0; i < extensibleImageList.Count; i++)
			{
				try
				{
					imageList.Images.Add(new Bitmap(extensibleImageList[i]).ScaleImage());
				}
				catch (Exception)
				{
					imageList.Images.Add(image.ScaleImage());
				}
			}
		}
	}

	protected override void SetTheme(IApplicationTheme theme)
	{
		base.SetTheme(theme);
		theme.Apply(_plugInCommandManager.BarManager);
	}

	/// <summary>
	/// Binds the bar manager to this form and its actionList, then registers the main toolbar under
	/// _toolBarID, which the other members use as its key.
	/// </summary>
	private void CreateToolBar()
	{
		_plugInCommandManager = new PlugInBarManager(this, actionList);
		_plugInCommandManager.ToolBars.Add(_toolBarID, "(wsHl2cfyaEkQ7Xm89*jx0g(0*0=*0(*en8otM4ZT66TMpm5B8SRaag=6TM8PMd6Jlw9RUasq1msKFbwh");
	}

	/// <summary>
	/// Removes commands and categories from the last index down, because each removal shrinks the
	/// collection; with 3 commands it removes indexes 2, 1 and 0.
	/// </summary>
	protected override void DisposeResources()
	{
		for (int commandIndex = BarCommands.Count - 1; commandIndex >= 0; commandIndex--)
		{
			BarCommands.RemoveCommand(BarCommands[commandIndex].ItemId);
		}
		for (int categoryIndex = BarCategories.Count - 1; categoryIndex >= 0; categoryIndex--)
		{
			BarCategories.Remove(BarCategories[categoryIndex].CategoryId);
		}
		if (actionList.Items != null)
		{
			actionList.Items.Clear();
		}
		base.DisposeResources();
	}

	/// <summary>
	/// Uses the first loaded assembly whose simple name matches; the lookup checks only assemblies
	/// already loaded into the current AppDomain.
	/// </summary>
	protected static ResourceManager GetResourceManager()
	{
		System.Reflection.Assembly assembly = null;
		System.Reflection.Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
		foreach (System.Reflection.Assembly assembly2 in assemblies)
		{
			if (assembly2.GetName().Name == "Zenvidex.Fenvolin.Forms")
			{
				assembly = assembly2;
				break;
			}
		}
		return new ResourceManager("Zenvidex.Fenvolin.Forms.Properties.Resources", assembly);
	}

	/// <summary>
	/// Walks up the parent chain. It returns true at a BaseDialog, at a modal plug-in form, or when
	/// the chain ends without reaching MainForm. It returns false at MainForm or when the form has
	/// no parent at all, because the loop never starts in that case.
	/// </summary>
	private bool IsDialogForm()
	{
		Control control = base.Parent;
		while (control != null)
		{
			if (control is BaseDialog)
			{
				return true;
			}
			if (control is IPlugInForm && ((IPlugInForm)control).FormState == PlugInFormState.Dialog)
			{
				return true;
			}
			if (control is MainForm)
			{
				break;
			}
			control = control.Parent;
			if (control == null)
			{
				return true;
			}
		}
		return false;
	}

	private void XtraForm_VisibleChanged(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Virtual so derived forms can add commands. Each built-in command is skipped when
	/// CommandDisabled reports its id. Show-toolbar, customize, reset and save-defaults go into the
	/// popup menu; settings and the detail-forms menu go onto the main toolbar.
	/// </summary>
	protected virtual void InitializeToolBar()
	{
		IBarCategory arg = BarCategories.Add(CategoryConst.CustomizeToolBar, "reRJASZSNi2M+UD(0*0=*0(*KYp(0*0=*0(*22nWO2X66NF2RYmBS/nJAQ=4");
		if (!CommandDisabled("uRRbAY9E9Uq4WsRErcsINQ=4"))
		{
			IButtonBarCommand buttonBarCommand = BarCommands.AddButtonCommand("uRRbAY9E9Uq4WsRErcsINQ=4", arg, "xkT7CCOsna3Cjy2eAH15Zw=4", global: false);
			buttonBarCommand.ButtonStyle = ButtonCommandStyle.DropDown;
			buttonBarCommand.ActionExecute += ShowToolBarCommand_Execute;
			buttonBarCommand.ActionUpdate += ShowToolBarCommand_Update;
			buttonBarCommand.ToolTip = "xkT7CCOsna3Cjy2eAH15Zw=4";
			BarPopupMenu.AddCommand(buttonBarCommand.ItemId, Guid.Empty, beginGroup: true);
		}
		if (!CommandDisabled("Rsblw6icqEytrWZg5YAmuA=4"))
		{
			IButtonBarCommand buttonBarCommand2 = BarCommands.AddButtonCommand("Rsblw6icqEytrWZg5YAmuA=4", arg, "12JlgLokL0aXB+5HVyyLsg=4", global: false);
			buttonBarCommand2.ToolTip = "12JlgLokL0aXB+5HVyyLsg=4";
			buttonBarCommand2.IconGlyph = (Image)CommonResources.Resources["largeSettingsImage"];
			buttonBarCommand2.ActionExecute += SettingsCommand_Execute;
			buttonBarCommand2.ActionUpdate += SettingsCommand_Update;
			MainToolBar.AddCommand(buttonBarCommand2.ItemId, Guid.Empty, beginGroup: true);
		}
		if (!CommandDisabled("Mbu2t+s(0*0=*0(*BNUeUfEH+kSqjYOuTL(0*0=*0(*7PHjy3Q8v8yevEaf8K/(0*0=*0(*+DHXVVrJdUCp0AiJj2dHSA=4"))
		{
			IButtonBarCommand buttonBarCommand3 = BarCommands.AddButtonCommand("Mbu2t+s(0*0=*0(*BNUeUfEH+kSqjYOuTL(0*0=*0(*7PHjy3Q8v8yevEaf8K/(0*0=*0(*+DHXVVrJdUCp0AiJj2dHSA=4", arg, "3AbO5XAwfE2cMetBfUrtGA=4", global: false);
			buttonBarCommand3.ActionExecute += CustomizeToolBar_ItemClick;
			buttonBarCommand3.ActionUpdate += CustomizeToolBar_ItemUpdate;
			buttonBarCommand3.ToolTip = "3AbO5XAwfE2cMetBfUrtGA=4";
			BarPopupMenu.AddCommand(buttonBarCommand3.ItemId, Guid.Empty, beginGroup: false);
		}
		if (!CommandDisabled("OSlGDuYQbEKS6nBQa1sD/Q=4"))
		{
			IButtonBarCommand buttonBarCommand = BarCommands.AddButtonCommand("OSlGDuYQbEKS6nBQa1sD/Q=4", arg, "skY1VnxhzEiDnkWnV3ENUQ=4", global: false);
			buttonBarCommand.ActionExecute += ResetLayoutCommand_Execute;
			buttonBarCommand.ActionUpdate += ResetLayoutCommand_Update;
			buttonBarCommand.IconGlyph = (Image)CommonResources.Resources["largeResetImage"];
			buttonBarCommand.ToolTip = "skY1VnxhzEiDnkWnV3ENUQ=4";
			BarPopupMenu.AddCommand(buttonBarCommand.ItemId, Guid.Empty, beginGroup: false);
		}
		// The detail-forms menu command is registered hidden and placed on the toolbar with a
		// group separator.
		IBarCategory barCategory = BarCategories.Add(CategoryConst.DetailFormsCatID, "AAB8zb/(0*0=*0(*DqKKoeL0ZEqA5a0CRW0+8Q=4");
		if (!CommandDisabled("9advA9dph0m/uB92c2Ej6g=4"))
		{
			IMenuBarCommand menuBarCommand = BarCommands.AddMenuCommand("9advA9dph0m/uB92c2Ej6g=4", barCategory, "EIesw9TbdEGgVVUZ9sgo+g=4", global: false);
			((IBarCommand)menuBarCommand).PaintStyle = BarCommandPaintStyle.CaptionGlyph;
			((IBarCommand)menuBarCommand).IconGlyph = (Image)CommonResources.Resources["formImage"];
			((IBarCommand)menuBarCommand).Visible = false;
			((IBarCommand)menuBarCommand).ToolTip = "EIesw9TbdEGgVVUZ9sgo+g=4";
			MainToolBar.AddCommand(((IBarCommand)menuBarCommand).ItemId, "", beginGroup: true);
		}
		if (!CommandDisabled("6Aw4IN2YD0KVkmJXaDWB0A=4"))
		{
			IButtonBarCommand buttonBarCommand = BarCommands.AddButtonCommand("6Aw4IN2YD0KVkmJXaDWB0A=4", arg, "NLlohjTlqUSDLH6RI/gCcg=4", global: false);
			buttonBarCommand.ActionExecute += SaveDefaultsCommand_Execute;
			buttonBarCommand.ActionUpdate += SaveDefaultsCommand_Update;
			buttonBarCommand.ToolTip = "NLlohjTlqUSDLH6RI/gCcg=4";
			BarPopupMenu.AddCommand(buttonBarCommand.ItemId, Guid.Empty, beginGroup: false);
		}
	}

	/// <summary>
	/// Walks from the concrete type up to, but not including, XtraForm, reading attributes with
	/// inherit false so each level is seen once. An id enabled at a level blocks a disable at the
	/// same or a base level, while a disable already recorded at a derived level blocks a later
	/// enable. The most-derived declaration therefore wins: enabling X in a subclass overrides
	/// DisableCommand(X) on its base.
	/// </summary>
	private void DisableCommandsByAttributes()
	{
		_disabledCommands = new Dictionary<string, object>();
		List<string> enabledIds = new List<string>();
		for (Type type = GetType(); type != typeof(XtraForm); type = type.BaseType)
		{
			object[] enableAttributes = type.GetCustomAttributes(typeof(EnableCommandAttribute), inherit: false);
			foreach (object enableAttribute in enableAttributes)
			{
				foreach (string id in ((EnableCommandAttribute)enableAttribute).Ids)
				{
					if (!_disabledCommands.ContainsKey(id))
					{
						enabledIds.Add(id);
					}
				}
			}
			object[] disableAttributes = type.GetCustomAttributes(typeof(DisableCommandAttribute), inherit: false);
			foreach (object disableAttribute in disableAttributes)
			{
				foreach (string disabledId in ((DisableCommandAttribute)disableAttribute).Ids)
				{
					if (!enabledIds.Contains(disabledId) && !_disabledCommands.ContainsKey(disabledId))
					{
						_disabledCommands.Add(disabledId, null);
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns false for every id before DisableCommandsByAttributes has run.
	/// </summary>
	protected internal bool CommandDisabled(string commandId)
	{
		if (_disabledCommands == null)
		{
			return false;
		}
		return _disabledCommands.ContainsKey(commandId);
	}

	/// <summary>
	/// Adds the hot-key page unless DisableHotKeys is present on the type or its bases, and the
	/// macro page unless DisableMacros applies.
	/// </summary>
	protected override void AddFormSettings()
	{
		base.AddFormSettings();
		if (GetType().GetCustomAttributes(typeof(DisableHotKeysAttribute), inherit: true).Length == 0)
		{
			XtraFormHotKeysSettings item = new XtraFormHotKeysSettings(this, ExtensibleApplication);
			FormSettingsCollection.Add(item);
		}
		if (!DisableMacros)
		{
			FormSettings item2 = new MacroCustomizeSettings(this, ExtensibleApplication);
			FormSettingsCollection.Add(item2);
		}
	}

	/// <summary>
	/// Rebuilds every macro command from scratch. Ids are collected before removal because removing
	/// while indexing the category would shift its items. The image list is refreshed so ImageIndex
	/// values resolve. beginGroup puts a separator before only the first appended top-level macro.
	/// </summary>
	internal virtual void CreateMacroCustomButtons()
	{
		if (DisableMacros || !ExtensibleApplication.Application.IsActive)
		{
			return;
		}
		if (BarCategories[CategoryConst.MacroCustomize] == null)
		{
			BarCategories.Add(CategoryConst.MacroCustomize, "pwf+Q0clmEel26MFfJXSlg=4");
		}
		IBarCategory barCategory = BarCategories[CategoryConst.MacroCustomize];
		Collection<Guid> collection = new Collection<Guid>();
		for (int i = 0; i < barCategory.Count; i++)
		{
			IBarCommand barCommand = barCategory[i];
			collection.Add(barCommand.ItemId);
		}
		foreach (Guid item in collection)
		{
			BarCommands.RemoveCommand(item);
		}
		MacroCustomizeForms macroCustomizeForms = ExtensibleApplication.Application.MacroSystem.MacroCustomizeForms(this);
		RefreshExtImageList();
		bool beginGroup = true;
		foreach (MacroCustomizeFormsItem item2 in macroCustomizeForms)
		{
			// The macro link id is packed into a Guid with mod 0; its dropdown copy below uses mod
			// 1, so the two never collide.
			Guid guid = IdToGuid((ulong)item2.LinkID.AsLongInt);
			IBarCommand barCommand2;
			// Menu macros get only a caption, icon and drop-down style; only button macros get a
			// tag, shortcut, handlers and a rich tooltip.
			if ((bool)item2.IsMenu)
			{
				barCommand2 = BarCommands.AddMenuCommand(guid, barCategory, (string)item2.MacroName, global: false);
				barCommand2.SetCaption((string)item2.MacroName, false);
				barCommand2.SetToolTip((string)item2.MacroName, false);
				barCommand2.IconGlyph = imageList.Images[(int)item2.ImageIndex];
				barCommand2.PaintStyle = BarCommandPaintStyle.CaptionGlyph;
			}
			else
			{
				barCommand2 = BarCommands.AddButtonCommand(guid, barCategory, (string)item2.MacroName, global: false);
				barCommand2.SetCaption((string)item2.MacroName, false);
				barCommand2.SetToolTip((string)item2.Comment, false);
				barCommand2.Shortcut = (Shortcut)item2.Shortcut.AsInteger;
				barCommand2.IconGlyph = imageList.Images[(int)item2.ImageIndex];
				// Image index 0 means no chosen image, so the macro manager supplies an icon by
				// method name.
				if ((int)item2.ImageIndex == 0)
				{
					barCommand2.IconGlyph = DataApplication.MacroSystem.MacrosManager.GetMacroIcon(item2.MethodName.AsString);
				}
				barCommand2.Tag = item2.MethodName.AsString;
				barCommand2.ActionUpdate += MacroCommand_ActionUpdate;
				barCommand2.ActionExecute += MacroCommand_ActionExecute;
				MacroBarItemSuperToolTip(barCommand2, item2);
			}
			// A top-level macro with a BeforeItem is inserted before that item with its own group
			// flag; otherwise it is appended, and only the first appended one gets the forced
			// separator.
			if (item2.ParentID.IsNull)
			{
				if (!item2.BeforeItem.IsNull)
				{
					MainToolBar.AddCommand(guid, (Guid)item2.BeforeItem, (bool)item2.BeginGroup);
				}
				else
				{
					MainToolBar.AddCommand(guid, Guid.Empty, beginGroup || (bool)item2.BeginGroup);
					beginGroup = false;
				}
				continue;
			}
			// A nested macro is attached to the command built for its parent id, so parents must
			// appear earlier in the macro list.
			Guid key = IdToGuid((ulong)item2.ParentID.AsLongInt);
			IBarCommand barCommand3 = BarCommands[key];
			if (barCommand3 is IButtonBarCommand buttonBarCommand)
			{
				// The first child turns a button parent into a drop-down. A copy of the parent
				// (same caption, tooltip, icon and tag, no shortcut, guid with mod 1) becomes its
				// first entry, so the parent macro can still be run from the list.
				if (barCommand3.Count == 0)
				{
					key = IdToGuid((ulong)item2.ParentID.AsLongInt, 1);
					IButtonBarCommand buttonBarCommand2 = BarCommands.AddButtonCommand(key, barCategory, barCommand3.Caption, global: false);
					buttonBarCommand2.SetCaption(barCommand3.Caption, false);
					buttonBarCommand2.SetToolTip(barCommand3.ToolTip, false);
					buttonBarCommand2.Shortcut = Shortcut.None;
					buttonBarCommand2.IconGlyph = barCommand3.IconGlyph;
					buttonBarCommand2.Tag = barCommand3.Tag;
					buttonBarCommand2.ActionUpdate += MacroCommand_ActionUpdate;
					buttonBarCommand2.ActionExecute += MacroCommand_ActionExecute;
					BarItem copyBarItem = ((BarButtonCommand)buttonBarCommand2).BarItem;
					copyBarItem.SuperTip = new SuperToolTip();
					copyBarItem.SuperTip.Items.AddTitle(barCommand3.Caption);
					if (!string.IsNullOrEmpty(barCommand3.ToolTip))
					{
						copyBarItem.SuperTip.Items.Add(new ToolTipItem { Text = barCommand3.ToolTip });
					}
					barCommand3.AddCommand(buttonBarCommand2.ItemId, Guid.Empty, false);
				}
				buttonBarCommand.ButtonStyle = ButtonCommandStyle.DropDown;
			}
			// Menu macros nested under another command show as captions inside the menu.
			if (barCommand2 is IMenuBarCommand)
			{
				barCommand2.PaintStyle = BarCommandPaintStyle.CaptionInMenu;
			}
			barCommand3.AddCommand(guid, (Guid)item2.BeforeItem, (bool)item2.BeginGroup);
		}
	}

	/// <summary>
	/// Needs the concrete BarButtonCommand to reach its BarItem. The title is the macro name,
	/// followed by the shortcut text when a shortcut is set, and a second item holds the comment
	/// when there is one. This leaves 1 or 2 base items, which the error helpers rely on.
	/// </summary>
	private void MacroBarItemSuperToolTip(IBarCommand command, MacroCustomizeFormsItem item)
	{
		BarItem barItem = ((BarButtonCommand)command).BarItem;
		barItem.SuperTip = new SuperToolTip();
		string text = HotKeyEditBox.ShortCutToString((Shortcut)item.Shortcut.AsInteger);
		if (item.Shortcut.AsInteger == 0)
		{
			text = "";
			barItem.SuperTip.Items.AddTitle((string)item.MacroName);
		}
		else
		{
			string title = (string)item.MacroName + " " + text + " 13cV70mN9Uq9M6ceEtoPog=4";
			barItem.SuperTip.Items.AddTitle(title);
		}
		if (!string.IsNullOrEmpty((string)item.Comment))
		{
			ToolTipItem toolTipItem = new ToolTipItem();
			toolTipItem.Text = (string)item.Comment;
			barItem.SuperTip.Items.Add(toolTipItem);
		}
	}

	/// <summary>
	/// The base item count is 1, plus 1 when the command's tooltip text is non-empty. At exactly
	/// that count, a new warning item is appended; above it, the last item, an earlier warning, is
	/// overwritten. Example: with a comment, the base is 2; the first error makes 3 items and the
	/// next call rewrites item 3.
	/// </summary>
	private void AddErrorFromTooltip(IBarCommand command, string errorText)
	{
		BarButtonCommand barButtonCommand = (BarButtonCommand)command;
		BarItem barItem = barButtonCommand.BarItem;
		ToolTipItem toolTipItem = (ToolTipItem)barItem.SuperTip.Items[barItem.SuperTip.Items.Count - 1];
		int baseItemCount = 1 + Convert.ToInt32(!string.IsNullOrEmpty(barButtonCommand.ToolTip));
		if (barItem.SuperTip.Items.Count == baseItemCount)
		{
			toolTipItem = new ToolTipItem();
			barItem.SuperTip.Items.Add(toolTipItem);
		}
		toolTipItem.Text = errorText;
		toolTipItem.Image = Properties.Resources.Warning;
	}

	/// <summary>
	/// Removes the last item only when it goes beyond the base count computed as in
	/// AddErrorFromTooltip, so the title and comment are kept.
	/// </summary>
	private void RemoveErrorFromTooltip(IBarCommand command)
	{
		BarButtonCommand barButtonCommand = (BarButtonCommand)command;
		BarItem barItem = barButtonCommand.BarItem;
		int baseItemCount = 1 + Convert.ToInt32(!string.IsNullOrEmpty(barButtonCommand.ToolTip));
		if (barItem.SuperTip.Items.Count > baseItemCount)
		{
			barItem.SuperTip.Items.RemoveAt(barItem.SuperTip.Items.Count - 1);
		}
	}

	/// <summary>
	/// The command tag holds the macro method name; the macro runs with a context wrapping this
	/// form.
	/// </summary>
	internal virtual void MacroCommand_ActionExecute(object sender, ActionExecuteEventArgs e)
	{
		string macroName = (string)BarCommands[e.Action.Id].Tag;
		IMacroContext context = new MacroContext(this);
		DataApplication.MacroSystem.MacrosManager.ExecuteMacro(macroName, null, context);
	}

	/// <summary>
	/// Keeps macro buttons visible and enables them only for NotBlock. Any other status adds a
	/// warning line: CompileError gets fixed text, CompileException gets text formatted with the
	/// method name, and any other status gets an empty line.
	/// </summary>
	protected virtual void MacroCommand_ActionUpdate(object sender, ActionUpdateEventArgs e)
	{
		IBarCommand barCommand = BarCommands[e.Action.Id];
		string methodName = (string)barCommand.Tag;
		_ = e.Action.Enabled;
		e.Action.Visible = true;
		MacroStatus macroStatus = ExtensibleApplication.Application.MacroSystem.MacrosManager.GetMacroStatus(methodName);
		e.Action.Enabled = macroStatus == MacroStatus.Executable;
		if (macroStatus != MacroStatus.Executable)
		{
			string errorText = "";
			if (macroStatus == MacroStatus.CompileError)
			{
				errorText = (string)(Translate)"ObH0BmYaBUSHCJ6rVWBQZw=4";
			}
			else if (macroStatus == MacroStatus.CompileException)
			{
				errorText = string.Format((string)(Translate)"3ttCikA5lUui2yKq1oYr7g=4", methodName);
			}
			AddErrorFromTooltip(barCommand, errorText);
		}
		else
		{
			RemoveErrorFromTooltip(barCommand);
		}
	}

	private static Guid IdToGuid(ulong id)
	{
		return IdToGuid(id, 0);
	}

	/// <summary>
	/// Splits the 64-bit id into the Guid's first three fields (low 32 bits, next 16, top 16) and
	/// puts mod in the last byte. Example: id 0x0001000200000003 with mod 1 gives
	/// 00000003-0002-0001-0000-000000000001.
	/// </summary>
	internal static Guid IdToGuid(ulong id, byte mod)
	{
		uint low = (uint)(id & 0xFFFFFFFFu);
		ushort middle = (ushort)((id & 0xFFFF00000000L) >> 32);
		ushort high = (ushort)((id & 0xFFFF000000000000uL) >> 48);
		return new Guid(low, middle, high, 0, 0, 0, 0, 0, 0, 0, mod);
	}

	/// <summary>
	/// Shown and enabled only after a translator has been set.
	/// </summary>
	protected virtual void SaveDefaultsCommand_Update(object sender, ActionUpdateEventArgs e)
	{
		e.Action.Visible = translator != null;
		e.Action.Enabled = translator != null;
	}

	protected virtual void SaveDefaultsCommand_Execute(object sender, ActionExecuteEventArgs e)
	{
		translator.SaveFormLayout(this);
	}

	private void ResetLayoutCommand_Execute(object sender, ActionExecuteEventArgs e)
	{
		ResetFormSettings();
	}

	private void ResetLayoutCommand_Update(object sender, ActionUpdateEventArgs e)
	{
		e.Action.Enabled = true;
	}

	/// <summary>
	/// Flips the toolbar's visibility; in a dialog context it also flips the dialog-specific flag.
	/// </summary>
	private void ShowToolBarCommand_Execute(object sender, ActionExecuteEventArgs e)
	{
		ShowToolbar = !ShowToolbar;
		if (IsDialogForm())
		{
			ShowToolBarInDialog = !ShowToolBarInDialog;
		}
	}

	/// <summary>
	/// The check mark mirrors the toolbar's actual visibility, which a restored layout can change
	/// without going through ShowToolbar.
	/// </summary>
	private void ShowToolBarCommand_Update(object sender, ActionUpdateEventArgs e)
	{
		e.Action.Checked = _plugInCommandManager.ToolBars[_toolBarID].Visible;
	}

	private void CustomizeToolBar_ItemClick(object sender, ActionExecuteEventArgs e)
	{
		_plugInCommandManager.BarManager.Customize();
	}

	/// <summary>
	/// Visible only when settings pages exist. A refresh deferred by RefreshCustomButtons runs
	/// here. If the dialog is still open, the call simply defers again.
	/// </summary>
	protected virtual void SettingsCommand_Update(object sender, ActionUpdateEventArgs e)
	{
		FormSettingsCollection formSettingsCollection = FormSettingsCollection;
		e.Action.Visible = formSettingsCollection != null && formSettingsCollection.Count != 0;
		e.Action.Enabled = e.Action.Visible;
		if (_delayRefreshCustomButtons)
		{
			RefreshCustomButtons();
		}
	}

	/// <summary>
	/// Marks the dialog as open so RefreshCustomButtons defers its work; finally clears the mark
	/// even if the dialog throws.
	/// </summary>
	protected virtual void SettingsCommand_Execute(object sender, ActionExecuteEventArgs e)
	{
		_inShowFormSettingsButtonSettings = true;
		try
		{
			ShowFormSettings();
		}
		finally
		{
			_inShowFormSettingsButtonSettings = false;
		}
	}

	private void CustomizeToolBar_ItemUpdate(object sender, ActionUpdateEventArgs e)
	{
	}

	/// <summary>
	/// Skipped once disposed. The layout is stamped with the fingerprint from GetLayoutVersion and
	/// is stored only when some category contributed to it, that is when it differs from "{}". The
	/// visibility timestamp is always stored.
	/// </summary>
	public override void SaveFormSettings(IExtensibleSettingsNode formNode)
	{
		base.SaveFormSettings(formNode);
		if (!base.IsDisposed)
		{
			MemoryStream memoryStream = new MemoryStream();
			_plugInCommandManager.BarManager.LayoutVersion = GetLayoutVersion(_plugInCommandManager.BarManager);
			if (_plugInCommandManager.BarManager.LayoutVersion != "{}")
			{
				_plugInCommandManager.BarManager.SaveToStream(memoryStream);
				formNode.StoreValue("fIqJojiTaEaHgvzVIv9h8g=4", memoryStream);
			}
			formNode.StoreValue("hGbGcIEKb0+PFcobOJOr/g=4", _showToolbarChanged);
		}
	}

	/// <summary>
	/// Builds a fingerprint of the current command set, starting with "{}". The macro category adds
	/// "[" plus each command's ItemId hash and child count plus "]", and every other category
	/// except Edit adds "{" plus its index and "(" plus its item count. Example: one macro command
	/// with hash 17 and 2 children adds "[17(2)]".
	/// </summary>
	private string GetLayoutVersion(BarManager barManager)
	{
		StringBuilder stringBuilder = new StringBuilder("{}");
		foreach (BarManagerCategory category in barManager.Categories)
		{
			if (category.Guid == CategoryConst.MacroCustomize)
			{
				IBarCategory barCategory = BarCategories[CategoryConst.MacroCustomize];
				stringBuilder.Append("[");
				for (int i = 0; i < barCategory.Count; i++)
				{
					IBarCommand barCommand = barCategory[i];
					stringBuilder.Append(barCommand.ItemId.GetHashCode());
					stringBuilder.Append("(");
					stringBuilder.Append(barCommand.Count);
					stringBuilder.Append(")");
				}
				stringBuilder.Append("]");
			}
			else if (category.Guid != CategoryConst.Edit)
			{
				stringBuilder.Append("{");
				stringBuilder.Append(category.Index);
				stringBuilder.Append("(");
				stringBuilder.Append(category.GetItemCount());
			}
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Rewinds first because the snapshot's position is left at its end after it is written or
	/// read.
	/// </summary>
	public virtual void ResetBarsLayout()
	{
		if (_defaultBarManagerLayout != null)
		{
			_defaultBarManagerLayout.Position = 0L;
			_plugInCommandManager.BarManager.RestoreFromStream(_defaultBarManagerLayout);
			_barManagerEventHandler?.Invoke(this, new BarManagerEventArgs(BarManagerEventType.Reset));
		}
	}

	/// <summary>
	/// Restores the default bar layout before the base class resets the rest of the form.
	/// </summary>
	public override void ResetFormSettings()
	{
		ResetBarsLayout();
		base.ResetFormSettings();
	}

	/// <summary>
	/// The design-time bar settings are applied first. A stored layout is loaded with
	/// BeforeLoadLayout hooked only for that call, so a default snapshot can be taken just before
	/// it overwrites the bars. With nothing stored, the current layout becomes the default.
	/// </summary>
	public override void RestoreFormSettings(IExtensibleSettingsNode formNode)
	{
		base.RestoreFormSettings(formNode);
		designSaveBars.Apply(_plugInCommandManager.BarManager);
		object storedLayout = formNode.RestoreValue("fIqJojiTaEaHgvzVIv9h8g=4");
		if (storedLayout != null)
		{
			Stream stream = (Stream)storedLayout;
			stream.Position = 0L;
			_plugInCommandManager.BarManager.BeforeLoadLayout += BarManager_BeforeLoadLayout;
			_plugInCommandManager.BarManager.RestoreFromStream(stream);
			_plugInCommandManager.BarManager.BeforeLoadLayout -= BarManager_BeforeLoadLayout;
		}
		else
		{
			SaveDefaultBarLayout(saveAnyWay: false);
		}
		object storedShowToolbarChanged = formNode.RestoreValue("hGbGcIEKb0+PFcobOJOr/g=4");
		if (storedShowToolbarChanged is DateTime value)
		{
			_showToolbarChanged = value;
		}
		else
		{
			_showToolbarChanged = DateTime.MinValue;
		}
		// Whichever side changed visibility later wins. If the form's stamp is later than the main
		// form's, the visibility from the restored layout is kept; on a tie, including both being
		// MinValue, the main form's setting applies.
		_showToolbar = ((Application.MainForm.ShowToolbarChanged < _showToolbarChanged) ? _plugInCommandManager.ToolBars[_toolBarID].Visible : Application.MainForm.ShowToolbar);
		_plugInCommandManager.ToolBars[_toolBarID].Visible = _showToolbar;
		_barManagerEventHandler?.Invoke(this, new BarManagerEventArgs(BarManagerEventType.Reset));
		RestoreShortcuts();
	}

	private void RestoreShortcuts()
	{
		if (((IPlugInSettingsCollection)base.FormSettingsCollection)[XtraFormHotKeysSettings.StaticId] is FormSettings formSettings)
		{
			(formSettings as XtraFormHotKeysSettings).Restore();
		}
	}

	/// <summary>
	/// Takes the default snapshot only when the stored layout's version matches the current
	/// command-set fingerprint; with saveAnyWay false, an existing snapshot is kept.
	/// </summary>
	private void BarManager_BeforeLoadLayout(object sender, LayoutAllowEventArgs e)
	{
		if (GetLayoutVersion(_plugInCommandManager.BarManager) == e.PreviousVersion)
		{
			SaveDefaultBarLayout(saveAnyWay: false);
		}
	}

	/// <summary>
	/// With saveAnyWay, the old snapshot is disposed and a new one taken; otherwise only the first
	/// snapshot is ever kept.
	/// </summary>
	internal void SaveDefaultBarLayout(bool saveAnyWay)
	{
		if (saveAnyWay)
		{
			_defaultBarManagerLayout?.Dispose();
			_defaultBarManagerLayout = null;
		}
		if (_defaultBarManagerLayout == null)
		{
			_defaultBarManagerLayout = new MemoryStream();
			_plugInCommandManager.BarManager.SaveLayoutToStream(_defaultBarManagerLayout);
		}
	}

	/// <summary>
	/// Does nothing when there are no settings pages. The dialog is modal and is closed in finally
	/// even if showing it throws.
	/// </summary>
	protected void ShowFormSettings()
	{
		FormSettingsCollection formSettingsCollection = FormSettingsCollection;
		if (formSettingsCollection != null && formSettingsCollection.Count != 0)
		{
			BaseSettingsDialog baseSettingsDialog = new BaseSettingsDialog((IPlugInSettingsCollection)formSettingsCollection);
			try
			{
				baseSettingsDialog.ShowDialog();
			}
			finally
			{
				baseSettingsDialog.Close();
				baseSettingsDialog.Dispose();
			}
		}
	}

	/// <summary>
	/// Static, so the translator applies to every instance, including through the interface method.
	/// </summary>
	internal static void SetTranslator(IPlugInFormTranslateSupportCallback translator1)
	{
		translator = translator1;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The dock panel is created hidden on the right, and the image list uses 32-bit colour so
	/// alpha-blended macro icons keep their transparency.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zenvidex.Fenvolin.Forms.XtraForm));
		barAndDockingController = new DevExpress.XtraBars.BarAndDockingController(components);
		dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
		dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
		controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
		imageList = new System.Windows.Forms.ImageList(components);
		designSaveBars = new Zenvidex.Fenvolin.Forms.DesignSaveBars(components);
		barAndDockingController.BeginInit();
		dockManager1.BeginInit();
		dockPanel1.SuspendLayout();
		SuspendLayout();
		barAndDockingController.PropertiesBar.AllowLinkLighting = false;
		dockManager1.Controller = barAndDockingController;
		dockManager1.Form = this;
		dockManager1.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[1] { dockPanel1 });
		dockManager1.TopZIndexControls.AddRange(new string[2] { "2aWulLRFdkKJEWFlQ4nUGg=4", "2aWulLRFdkKJEWFlQ4nUGg=4" });
		dockPanel1.Controls.Add(controlContainer1);
		dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
		dockPanel1.ID = MainRibbonCommands.ToId("AAB8Jm0iEUqPOU/T7etMfw=4");
		resources.ApplyResources(dockPanel1, "dockPanel1");
		dockPanel1.Name = "dockPanel1";
		dockPanel1.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
		dockPanel1.SavedIndex = 0;
		dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
		resources.ApplyResources(controlContainer1, "controlContainer1");
		controlContainer1.Name = "controlContainer1";
		imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		resources.ApplyResources(imageList, "imageList");
		imageList.TransparentColor = System.Drawing.Color.Transparent;
		resources.ApplyResources(designSaveBars, "designSaveBars");
		resources.ApplyResources(this, "$this");
		base.Name = "XtraForm";
		barAndDockingController.EndInit();
		dockManager1.EndInit();
		dockPanel1.ResumeLayout(false);
		ResumeLayout(false);
	}
}
