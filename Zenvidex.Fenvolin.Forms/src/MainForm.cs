/*
 * Hosts plug-in forms inside the main window in one of two styles: as pages of mainTabControl or
 * as MDI child windows, plus floating or docked panels created through _dockManager and listed in
 * _floatForms. ShowForm works in two phases: the outer call hands the form to its own ShowRootForm
 * or ShowFloatingForm, and only a call that arrives while _showingRootForm or _showingFloatForm is
 * set builds the host. Tab selections feed _pagesMruList, so closing a tab reactivates the page
 * used before it. Workspace layouts are written by SaveSettings as numbered form nodes plus a dock
 * layout blob and rebuilt by LoadState, with the last ten file paths kept in application settings
 * and mirrored as ribbon buttons. Action update events keep the ribbon toolbar, tab captions and
 * status bar in step with the focused form, and the closing handler asks for exit confirmation
 * before closing the application.
 */
using System.ComponentModel;
using System.Diagnostics;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Base.Settings;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data;
using DevExpress.LookAndFeel;
using DevExpress.Printing.Extensions;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using PlugInFormList = Zenvidex.Fenvolin.Forms.PlugInFormList;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Several narrow interfaces are implemented by explicit members that forward to the internal
    /// methods below, so a caller holding only IWindowManager, ITabPageManager, IStateFileManager,
    /// ICommandExecutor or IApplicationLifecycle works on the same tabs, panels and lists.
    /// </summary>
    internal class MainForm : RibbonForm, IMainFormInternals, IApplicationLifecycle, ICommandExecutor,
        IWindowManager, ITabPageManager, IStateFileManager
    {
        /// <summary>
        /// Set only by the second constructor; its ConnectionLost and AppEvent events are
        /// subscribed there, and its IsActive state decides whether the toolbar is synced, whether
        /// login starts on first show and whether closing goes ahead.
        /// </summary>
        private readonly Application _app;
        private readonly PlugInFormList _plugInFormList;
        /// <summary>
        /// Mirrors the toolbar of the form chosen by TryGetFormToSyncToolbar into the ribbon on
        /// each action update.
        /// </summary>
        private readonly FormToolbarToRibbon _plugInRibbonToolbar;
        /// <summary>
        /// Owns every floating or docked panel created by the docking ShowForm overload; its whole
        /// layout is saved as the DockState value and restored by LoadState.
        /// </summary>
        private readonly DockManager _dockManager;

        /// <summary>
        /// Cached first settings entry of this assembly's plug-in. It is reloaded by
        /// LoadCommonSettings on every read of the settings properties and reset to null by
        /// StartUpApplySettings; the properties treat null as their default.
        /// </summary>
        private IPlugInSettings _commonSettings;

        /// <summary>
        /// Lets MainForm_Shown start the login only once, on the first show.
        /// </summary>
        private bool _firstLogOn = true;

        /// <summary>
        /// Captured in the constructor before the window is maximized; MainForm_ResizeEnd updates
        /// only its width, and only while the window is in normal state.
        /// </summary>
        private Size _normalSize;

        private RibbonControlManager _ribbonControlManager;
        /// <summary>
        /// History of selected tab pages with the most recent on top, holding up to 256 entries.
        /// MainTabControl_SelectedPageChanged pushes onto it and
        /// RemoveTabPageAndActivatePreviousTabPage reads and pops it to pick the page shown after a
        /// close.
        /// </summary>
        private readonly MostRecentlyUsedList<IXtraTabPage> _pagesMruList = new MostRecentlyUsedList<IXtraTabPage>(256);
        /// <summary>
        /// The 32-pixel partner of extImageList. RefreshExtImageList adds exactly one image to each
        /// list per icon record, so one index names the same icon in both.
        /// </summary>
        private readonly ImageList _imgList32;
        /// <summary>
        /// Status bar sections built in the constructor; UpdateStatusBar refreshes them on every
        /// toolbar action update, and Connected and Disconnected pass connection changes to them.
        /// </summary>
        private readonly StatusSectionCommandManager _statusSectionCommands;

        /// <summary>
        /// Keeps the favorites popup menu created in InitRibbonControl for the lifetime of the
        /// form.
        /// </summary>
        private IDisposable _ribbonButtonPopup;
        /// <summary>
        /// Source of the form returned by IWindowManager.GetLastActiveForm.
        /// </summary>
        private readonly ActiveFloatingFormTracker _activeFormTracker;
        /// <summary>
        /// Source of the context returned by GetLastFocusContext.
        /// </summary>
        private readonly FocusTracker _focusTracker;

        /// <summary>
        /// Builds the designer controls and registers mainActionList with components so it is
        /// disposed together with the form. A null components container throws, because this Add
        /// and every later components.Add in the other constructor depend on it.
        /// </summary>
        [DebuggerNonUserCode]
        internal MainForm()
        {
            InitializeComponent();

            if (components == null)
                throw new NotSupportedException();

            components.Add(mainActionList);
        }

        /// <summary>
        /// Wires the form to the application. The order of steps matters: _imgList32 must exist
        /// before ExtImageList32 wraps it, and InitRibbonControl must run before the status section
        /// builder and FormToolbarToRibbon, because MainStatusBar and RibbonControlManager both
        /// read _ribbonControlManager, which is only set there.
        /// </summary>
        [DebuggerNonUserCode]
        internal MainForm(Application app) : this()
        {
            _app = app;
            _app.ConnectionLost += Application_ConnectionLost;

            // Drops the three pages added by InitializeComponent, so every page in the tab control
            // from here on carries a plug-in form in its Tag.
            mainTabControl.TabPages.Clear();
            _plugInFormList = new PlugInFormList(_app);
            _app.AppEvent += Application_EventHandler;
            // Taken before WindowState is set to maximized, so it holds the size from the designer
            // layout.
            _normalSize = new Size(Width, Height);
            WindowState = FormWindowState.Maximized;

            Text = Caption.CompanyProduct;

            _dockManager = new DockManager(this);

            // Constructed with components as its container and added again, so it is disposed
            // along with the form.
            _imgList32 = new ImageList(components) {ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(32, 32)};
            components.Add(_imgList32);
            // Both wrappers get RefreshExtImageList as their refresh callback, which refills the
            // 16- and 32-pixel lists together and keeps their indexes aligned.
            ExtImageList16 = new ImageListWrapper(extImageList, RefreshExtImageList);
            ExtImageList32 = new ImageListWrapper(_imgList32, RefreshExtImageList);

            InitRibbonControl();

            // Registers the section commands in the order of these AddCommand calls and keeps the
            // built manager for UpdateStatusBar, PrepareCommands and the connection callbacks.
            _statusSectionCommands = StatusSectionCommandManagerBuilder.Create(MainStatusBar, _app)
                .AddCommand<ServerStatusSectionCommand>()
                .AddCommand<DatabaseStatusSectionCommand>()
                .AddCommand<UserStatusSectionCommand>()
                .AddCommand<LicenseExpirationStatusSectionCommand>()
                .AddCommand<MemoryStatusSectionCommand>()
                .AddCommand<QueryPlanStatusSectionCommand>()
                .AddCommand<CultureStatusSectionCommand>()
                .AddCommand<EmptyStatusSectionCommand>()
                .Build();

            // The new action belongs to mainActionList and is used here only for its ActionUpdate
            // event, which drives toolbar sync, visibility of the Root ribbon page and the status
            // bar refresh.
            new Action(mainActionList, new Guid("54E57AAA-2A54-4E9B-AC58-10E838E75D21"), false).ActionUpdate +=
                ToolBarAction_ActionUpdate;
            _plugInRibbonToolbar = new FormToolbarToRibbon(RibbonControlManager);
            // Every selection change, including the ones made by code in ShowFormTabbed and
            // RemoveTabPageAndActivatePreviousTabPage, is recorded in _pagesMruList.
            mainTabControl.SelectedPageChanged += MainTabControl_SelectedPageChanged;

            // Both trackers are added to components so they are disposed with the form, and both
            // start tracking at once.
            _activeFormTracker = new ActiveFloatingFormTracker(this);
            components.Add(_activeFormTracker);
            _activeFormTracker.Start();

            _focusTracker = new FocusTracker();
            components.Add(_focusTracker);
            _focusTracker.Start();
        }

        /// <summary>
        /// A null page, meaning no selection, clears the history first and is then pushed as its
        /// only entry; any other page is pushed on top of the existing history.
        /// </summary>
        [DebuggerNonUserCode]
        private void MainTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == null)
                _pagesMruList.Clear();

            _pagesMruList.Push(e.Page);
        }

        /// <summary>
        /// Blocks on a modal message box; OK maps to LostConnectionAction.Reconnect, while Cancel or
        /// closing the box maps to LostConnectionAction.Disconnect, and the choice is handed back through
        /// e.Action.
        /// </summary>
        [DebuggerNonUserCode]
        private static void Application_ConnectionLost(object sender, LostConnectionEventArgs e)
        {
            e.Action = MessageBox.Show(Caption.Db_ConnectionLost, Caption.Error, MessageBoxButtons.OKCancel,
                MessageBoxIcon.Error) == DialogResult.OK
                ? LostConnectionAction.Reconnect
                : LostConnectionAction.Disconnect;
        }

        /// <summary>
        /// Icon list views at 16 and 32 pixels, both created in the constructor around extImageList
        /// and _imgList32.
        /// </summary>
        internal IExtensibleImageList ExtImageList16 { [DebuggerNonUserCode] get; }

        internal IExtensibleImageList ExtImageList32 { [DebuggerNonUserCode] get; }

        internal static PlugInMgr PlugInMgr
        {
            [DebuggerNonUserCode] get { return Application.PlugInMgr; }
        }

        internal PlugInFormList ClassRepository
        {
            [DebuggerNonUserCode] get { return _plugInFormList; }
        }

        /// <summary>
        /// Resolves the plug-in form that has focus inside whichever window Windows Forms reports
        /// as active, which may be a floating window or dialog rather than this form.
        /// GetActiveControl searches under ActiveControl for the control that really has focus;
        /// when none is found the active window itself is returned if it is an IPlugInForm,
        /// otherwise GetPlugInForm climbs from the focused control to the nearest IPlugInForm. No
        /// active window gives null.
        /// </summary>
        internal static IPlugInForm ActivePlugInForm
        {
            [DebuggerNonUserCode]
            get
            {
                var activeForm = ActiveForm;
                if (activeForm == null)
                    return null;

                var ctrl = activeForm.ActiveControl;
                if (ctrl != null)
                    ctrl = GetActiveControl(ctrl);
                return ctrl == null ? activeForm as IPlugInForm : GetPlugInForm(ctrl);
            }
        }

        /// <summary>
        /// Tabbed style returns the form stored in the selected page's Tag; MDI style returns the
        /// Tag of the active MDI child. Any other style, no selection, or a child with no Tag
        /// yields null.
        /// </summary>
        private IPlugInForm ActiveChildPlugInForm
        {
            [DebuggerNonUserCode]
            get
            {
                switch (Application.Style)
                {
                    case ApplicationStyle.Tabbed:
                        return (mainTabControl.SelectedTabPage as Control)?.Tag as IPlugInForm;
                    case ApplicationStyle.MDI when ActiveMdiChild?.Tag != null:
                        return ActiveMdiChild.Tag as IPlugInForm;
                }

                return null;
            }
        }

        Form IWindowManager.ActiveMdiChild
        {
            [DebuggerNonUserCode]
            get { return ActiveMdiChild; }
        }

        /// <summary>
        /// Readable and writable through IWindowManager; while it is true, the docking ShowForm
        /// overload builds the dock panel itself instead of calling ShowFloatingForm.
        /// </summary>
        bool IWindowManager.ShowingFloatForm
        {
            [DebuggerNonUserCode]
            get { return _showingFloatForm; }
            [DebuggerNonUserCode]
            set { _showingFloatForm = value; }
        }

        public RibbonControlManager RibbonControlManager
        {
            [DebuggerNonUserCode]
            get { return _ribbonControlManager; }
        }

        /// <summary>
        /// Only valid after InitRibbonControl has created _ribbonControlManager.
        /// </summary>
        public IStatusBar MainStatusBar
        {
            [DebuggerNonUserCode]
            get { return _ribbonControlManager.StatusBar; }
        }

        /// <summary>
        /// Each read reloads the common settings, connecting this assembly's plug-in if it is not
        /// connected; with no settings loaded the flag defaults to true.
        /// </summary>
        internal bool SaveCommonSettings
        {
            [DebuggerNonUserCode]
            get
            {
                LoadCommonSettings();
                return _commonSettings == null || _commonSettings[PlugInThemeMgr.SaveCommonSettingsPropertyId].AsBoolean;
            }
        }

        /// <summary>
        /// Time stamped by ApplySettings when the show-toolbar setting was modified;
        /// DateTime.MinValue when no settings are loaded.
        /// </summary>
        internal DateTime ShowToolbarChanged
        {
            [DebuggerNonUserCode]
            get
            {
                LoadCommonSettings();
                return _commonSettings != null
                    ? _commonSettings[PlugInThemeMgr.ShowToolBarChargedPropertyId].AsDateTime
                    : DateTime.MinValue;
            }
        }

        /// <summary>
        /// Reloads settings on each read like the other settings properties; null settings count as
        /// locked.
        /// </summary>
        internal bool OpenEditDialogLocked
        {
            [DebuggerNonUserCode]
            get
            {
                LoadCommonSettings();
                return _commonSettings == null ||
                       _commonSettings[PlugInThemeMgr.OpenEditDialogLockedPropertyId].AsBoolean;
            }
        }

        /// <summary>
        /// Reloads settings on each read; without settings the toolbar counts as shown.
        /// </summary>
        internal bool ShowToolbar
        {
            [DebuggerNonUserCode]
            get
            {
                LoadCommonSettings();
                return _commonSettings == null || _commonSettings[PlugInThemeMgr.ShowToolBarPropertyId].AsBoolean;
            }
        }

        /// <summary>
        /// Only tabbed style has a root form here, the Tag of the selected page. MDI style, an
        /// empty tab control or a Tag that is not a plug-in form give null.
        /// </summary>
        [DebuggerNonUserCode]
        private IPlugInForm ActiveRootPlugInForm()
        {
            if (Application.Style == ApplicationStyle.Tabbed)
            {
                var page = mainTabControl.SelectedTabPage;
                if (page != null)
                    return page.Tag as IPlugInForm;
            }

            return null;
        }

        /// <summary>
        /// Decides whether the ribbon toolbar should be synced and with which form. Returns true
        /// with null while the application is inactive, true with the selected tab's form when no
        /// plug-in form has focus, and otherwise walks from the focused form's host up to this
        /// window. Meeting a parentless FloatForm or a BaseDialog on the way means the form lives
        /// outside the main window, and false leaves the toolbar as it is.
        /// </summary>
        [DebuggerNonUserCode]
        private bool TryGetFormToSyncToolbar(out IPlugInForm plugInForm)
        {
            if (!_app.IsActive)
            {
                plugInForm = null;
                return true;
            }

            var topForm = ActivePlugInForm;
            if (topForm == null)
            {
                plugInForm = ActiveRootPlugInForm();
                return true;
            }

            Control control = topForm.ParentControl;
            // The walk ends at this form or at the top of the chain; either way the focused form
            // counts as hosted in the main window.
            while (control != null && !ReferenceEquals(control, this))
            {
                if (control is FloatForm && control.Parent == null)
                {
                    plugInForm = null;
                    return false;
                }

                if (control is BaseDialog)
                {
                    plugInForm = null;
                    return false;
                }

                // A plug-in form is followed through its ParentControl, any other control through
                // Control.Parent, so the walk follows the host a plug-in form reports.
                control = (control as IPlugInForm)?.ParentControl ?? control.Parent;
            }

            plugInForm = topForm;
            return true;
        }

        /// <summary>
        /// Runs on each update of the action created in the constructor: syncs the ribbon toolbar
        /// when TryGetFormToSyncToolbar allows it, shows the Root ribbon page only if it has groups
        /// or a root plug-in form is open, and then refreshes the status bar sections.
        /// </summary>
        [DebuggerNonUserCode]
        private void ToolBarAction_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (TryGetFormToSyncToolbar(out var plugInForm))
                _plugInRibbonToolbar.SyncToolbar(plugInForm);

            var rootPage = RibbonControlManager.RibbonPages[CaptionCommandId.Root];
            rootPage.Visible = rootPage.Groups.Count > 0 || HasRootForms();
            UpdateStatusBar();
        }


        /// <summary>
        /// Maps transaction start, commit, rollback and disconnect events to status bar text; any
        /// other event type leaves the text unchanged.
        /// </summary>
        [DebuggerNonUserCode]
        private static void Application_EventHandler(object sender, AppEventArgs e)
        {
            switch (e.EventType)
            {
                case AppEventType.StartTransaction:
                    Application.SetStatusText(Caption.Db_StartTran);
                    break;
                case AppEventType.CommitTransaction:
                    Application.SetStatusText(Caption.Db_CommitTran);
                    break;
                case AppEventType.CancelTransaction:
                    Application.SetStatusText(Caption.Db_RollbackTran);
                    break;
                case AppEventType.Disconnected:
                    Application.SetStatusText(Caption.Db_UserLoggedOut);
                    break;
            }
        }

        [DebuggerNonUserCode]
        private static void CheckSettingsVersion()
        {
        }

        /// <summary>
        /// Overrides several ribbon settings from InitializeComponent at run time, including
        /// RibbonStyle switched from Office365 to Office2007 and the quick access toolbar hidden.
        /// Reading Handle for the scaled 24-pixel icon size creates the window handle if it does
        /// not exist yet. The Start and Root pages are registered before the command builders run,
        /// and the Root page's visibility is later set by ToolBarAction_ActionUpdate.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitRibbonControl()
        {
            ribbonControl.ApplicationButtonImageOptions.SvgImage =
                CommonResources.Resources[CommonResources.App].ToSvgImage();
            ribbonControl.ApplicationButtonImageOptions.SvgImageSize =
                new Size(Display.Scale(24, Handle), Display.Scale(24, Handle));
            ribbonControl.ShowItemCaptionsInCaptionBar = true;
            ribbonControl.AllowCustomization = false;
            ribbonControl.ShowQatLocationSelector = false;
            ribbonControl.ShowItemCaptionsInQAT = false;
            ribbonControl.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            ribbonControl.RibbonStyle = RibbonControlStyle.Office2007;
            _ribbonControlManager = new RibbonControlManager(ribbonControl, mainActionList);
            _ribbonControlManager.SetController(barAndDockingController1);
            _ribbonControlManager.RibbonPages.AddPage(CaptionCommandId.Start, Guid.Empty, Caption.Start);
            _ribbonControlManager.RibbonPages.AddPage(CaptionCommandId.Root, Guid.Empty, Caption.Root);
            _ribbonControlManager.RibbonPages.AddPage(PlugInConstants.FavoritesRibbonPageId, Guid.Empty, Caption.Favorites);
            StartCommandBuilder.BuildCommands(_ribbonControlManager, this, PlugInThemeMgr.ActiveTheme);
            EditCommandBuilder.BuildCommands(_ribbonControlManager, this, PlugInThemeMgr.ActiveTheme);
            MenuBuilder.BuildTooBar(_ribbonControlManager, this, PlugInThemeMgr.ActiveTheme);
            _ribbonButtonPopup =
                FavoritesPopupMenu.Create(_app, _ribbonControlManager, components);

            // Adds a right-aligned text section in the Common area with an empty identifier and
            // empty text.
            MainStatusBar
                .AddTextStatusSection(StatusBarSection.Common, Guid.Empty, string.Empty, true, true)
                .Alignment = Alignment.Right;
        }

        /// <summary>
        /// Tabbed style shows the panel that holds mainTabControl and turns MDI off; a MaximumSize
        /// of 0 by 0 means no upper limit.
        /// </summary>
        [DebuggerNonUserCode]
        private void SetAppStyleTabbed()
        {
            mainPanelControl.Visible = true;
            IsMdiContainer = false;
            MinimumSize = new Size(300, 200);
            MaximumSize = new Size(0, 0);
        }

        /// <summary>
        /// MDI style hides the tab panel so the MDI client area takes the space; the size limits
        /// are the same as in tabbed style.
        /// </summary>
        [DebuggerNonUserCode]
        private void SetAppStyleMdi()
        {
            mainPanelControl.Visible = false;
            IsMdiContainer = true;
            MinimumSize = new Size(300, 200);
            MaximumSize = new Size(0, 0);
        }

        /// <summary>
        /// Switches the hosting style without losing open forms. The root forms are collected under
        /// the old style first, then hidden, the tab history and pages are cleared, the new style
        /// is applied, and each form is shown again through ShowForm so it gets a host of the new
        /// kind. GetRootForms must run before the pages are cleared, because in tabbed style it
        /// reads the forms from their Tags.
        /// </summary>
        [DebuggerNonUserCode]
        private void SetAppStyle()
        {
            var forms = GetRootForms();
            foreach (var f in forms)
                f.HideForm();

            _pagesMruList.Clear();
            mainTabControl.TabPages.Clear();

            switch (Application.Style)
            {
                case ApplicationStyle.Tabbed:
                    SetAppStyleTabbed();
                    break;
                case ApplicationStyle.MDI:
                    SetAppStyleMdi();
                    break;
            }

            foreach (var f in forms)
                ShowForm(f);
        }

        /// <summary>
        /// Builds a page only when the form is not already on a tab in Root state; otherwise
        /// only the selection logic in the finally block runs. The page carries the form in Tag, is
        /// sized to the tab control before form.ShowForm places the form on it, and subscribes to
        /// Resize and VisibleChanged so the form follows the page. The very first page is shown and
        /// focused at once.
        /// </summary>
        [DebuggerNonUserCode]
        private void ShowFormTabbed(IPlugInForm form)
        {
            // Kept hidden while it is being hosted; the finally block makes it visible again even
            // if hosting throws.
            form.Visible = false;

            try
            {
                if (!(form.ParentControl is XtraTabPage) || form.FormState != PlugInFormState.Root)
                {
                    // Lets icon, caption and detach events of the form update its page;
                    // CloseTabPage and IWindowManager.RemoveRootPluginFormEventHandler remove this
                    // subscription.
                    if (form is IPlugInFormEvents events)
                        events.EventHandler += RootPlugInForm_EventHandler;

                    var tabPage = new XtraTabPage {Tag = form, Text = form.Caption};
                    var icon = form.Icon;
                    if (icon != null)
                        tabPage.Image = icon.Bitmap.ScaleImage();

                    tabPage.Width = mainTabControl.Width;
                    tabPage.Height = mainTabControl.Height;
                    tabPage.Resize += XtraTabPage_Resize;
                    tabPage.VisibleChanged += XtraTabPage_VisibleChanged;
                    form.ShowForm(tabPage);
                    mainTabControl.TabPages.Add(tabPage);

                    if (mainTabControl.TabPages.Count == 1)
                    {
                        form.Visible = true;
                        tabPage.Controls[0].Focus();
                    }
                }
            }
            finally
            {
                // Always selects the page that now hosts the form, falls back to the first page
                // when nothing is selected, and gives focus to the selected page.
                if (mainTabControl.SelectedTabPage != form.ParentControl)
                    mainTabControl.SelectedTabPage = (XtraTabPage) form.ParentControl;
                form.Visible = true;
                if (mainTabControl.SelectedTabPage == null && mainTabControl.TabPages.Count > 0)
                    mainTabControl.SelectedTabPage = mainTabControl.TabPages[0];
                mainTabControl.SelectedTabPage?.Focus();
            }
        }

        /// <summary>
        /// When a page becomes visible its form is made visible and the page's first child control
        /// receives focus; hiding a page, or a page without a plug-in form in Tag, does nothing.
        /// </summary>
        [DebuggerNonUserCode]
        private static void XtraTabPage_VisibleChanged(object sender, EventArgs e)
        {
            if (!(sender is XtraTabPage xtraTabPage))
                return;

            if (!xtraTabPage.Visible)
                return;

            if (!(xtraTabPage.Tag is IPlugInForm form))
                return;

            form.Visible = true;
            if (xtraTabPage.Controls.Count > 0)
                xtraTabPage.Controls[0].Focus();
        }

        /// <summary>
        /// Wraps the form in a new sizable XtraForm made an MDI child of this window with Windows
        /// default bounds and the form in Tag (read by ActiveChildPlugInForm); the form stays hidden until the finally block shows it.
        /// </summary>
        [DebuggerNonUserCode]
        private void ShowFormMdi(IPlugInForm form)
        {
            try
            {
                form.Visible = false;
                var container = new DevExpress.XtraEditors.XtraForm
                {
                    MdiParent = this,
                    Tag = form,
                    FormBorderStyle = FormBorderStyle.Sizable,
                    StartPosition = FormStartPosition.WindowsDefaultBounds
                };
                form.ShowForm(container);
            }
            finally
            {
                form.Visible = true;
            }
        }

        /// <summary>
        /// A form already in Root state is only brought forward, by selecting its page in tabbed
        /// style. Otherwise the outer call hands over to form.ShowRootForm and returns; only a call
        /// made while _showingRootForm is true, such as one nested inside ShowRootForm, creates the
        /// tab or MDI host. The flag is reset in finally, so an exception cannot leave later calls
        /// building hosts directly.
        /// </summary>
        [DebuggerNonUserCode]
        internal void ShowForm(IPlugInForm form)
        {
            if (form.FormState == PlugInFormState.Root)
            {
                if (Application.Style == ApplicationStyle.Tabbed)
                {
                    if (!ReferenceEquals(mainTabControl.SelectedTabPage, form.ParentControl))
                        mainTabControl.SelectedTabPage = (XtraTabPage) form.ParentControl;
                }
                return;
            }

            if (!_showingRootForm)
            {
                try
                {
                    _showingRootForm = true;
                    form.ShowRootForm();
                    return;
                }
                finally
                {
                    _showingRootForm = false;
                }
            }

            switch (Application.Style)
            {
                case ApplicationStyle.Tabbed:
                    ShowFormTabbed(form);
                    break;
                case ApplicationStyle.MDI:
                    ShowFormMdi(form);
                    break;
            }
            // A form moved from a floating panel to a root host is taken off the floating list and
            // loses its floating close handler.
            RemoveFromFloatingList(form);
        }

        /// <summary>
        /// Same two-phase entry as the root overload: the outer call hands over to
        /// form.ShowFloatingForm, and a call made while _showingFloatForm is set builds the dock
        /// panel. A form already in Root state is left untouched, even in tabbed style.
        /// </summary>
        [DebuggerNonUserCode]
        internal void ShowForm(IPlugInForm form, DockStyle dock)
        {
            if (form.FormState == PlugInFormState.Root)
                return;

            if (!_showingFloatForm)
            {
                try
                {
                    _showingFloatForm = true;
                    form.ShowFloatingForm(dock);
                    return;
                }
                finally
                {
                    _showingFloatForm = false;
                }
            }

            // The floating panel gets half the client width and height, with its top-left at a
            // quarter of each: for a 1600×900 client area the panel is 800×450 at (400, 225).
            var w = ClientSize.Width / 2;
            var h = ClientSize.Height / 2;
            var panel =
                _dockManager.AddPanel(new Point(ClientSize.Width / 4, ClientSize.Height / 4));
            panel.FloatForm.Width = w;
            panel.FloatForm.Height = h;
            panel.Text = form.Caption;
            // Adds a make-top-window item at the head of this panel's popup menu unless an item
            // with that caption is already there; the item calls MakeWindowTop on the captured
            // form, which the cast requires to be a BaseForm. The manager is shared, so menus of
            // other panels are left to their own handlers.
            panel.DockManager.PopupMenuShowing += (sender, args) =>
            {
                if (args.Control != panel)
                    return;
                var menu = args.Menu;
                Translate makeTopCaption = Caption.Menu_MakeTopWindow;

                if (menu.Items.All(i => i.Caption != (string) makeTopCaption))
                {
                    var item = new DXMenuItem((string) makeTopCaption, MakeTopWindow);
                    item.Image = (Image) CommonResources.Resources[CommonResources.Top];
                    menu.Items.Insert(0, item);
                }

                void MakeTopWindow(object o, EventArgs eventArgs)
                {
                    ((BaseForm) form).MakeWindowTop();
                }
            };

            // Panel icons share one image list keyed by the form's type name, so every form of one
            // type reuses a single image; the list itself is created on first use.
            if (form.Icon != null)
            {
                if (_dockManager.Images == null)
                    _dockManager.Images = new ImageList();
                var imageList = (ImageList) _dockManager.Images;
                var key = form.GetType().ToString();
                int imageIndex;
                if (imageList.Images.ContainsKey(key))
                    imageIndex = imageList.Images.IndexOfKey(key);
                else
                {
                    imageList.Images.Add(key, form.Icon.Icon);
                    imageIndex = imageList.Images.Count - 1;
                }

                panel.ImageIndex = imageIndex;
            }

            // The form is placed in the panel before Tag and ClosedPanel are set, so closing the
            // panel later closes the form through DockPanel_ClosedPanel; the MakeFloat
            // notice goes out before the dock style is applied.
            form.ShowForm(panel);
            panel.Tag = form;
            panel.ClosedPanel += DockPanel_ClosedPanel;
            if (form is IPlugInFormEvents events)
                events.NotifyPlugInForm(this,
                    new PlugInFormEventArgsCode(PlugInFormEventType.MakeFloat));
            panel.Dock = DockConverter.ToDockingStyle(dock);

            // A form owned by an ObjectPlugInForm is listed under its owner instead of itself.
            AddToFloatingList(form.OwnerForm is ObjectPlugInForm ? form.OwnerForm : form);
        }

        /// <summary>
        /// A MultiForm with an owner is listed under that owner, so the list holds root forms only,
        /// while the close-query handler is attached to the form passed in.
        /// </summary>
        [DebuggerNonUserCode]
        private void AddToFloatingList(IPlugInForm form)
        {
            var rootForm = form is MultiForm && form.OwnerForm != null
                ? form.OwnerForm
                : form;
            var events = form as IPlugInFormEvents;
            if (events != null)
                events.EventHandler += CloseFloatingForm_EventHandler;

            _floatForms.Add(rootForm);
        }

        /// <summary>
        /// Mirrors AddToFloatingList: maps a MultiForm to its owner, does nothing when that root is
        /// not listed, and otherwise unlists it and detaches the close-query handler from the form
        /// passed in.
        /// </summary>
        [DebuggerNonUserCode]
        private void RemoveFromFloatingList(IPlugInForm form)
        {
            var rootForm = form is MultiForm && form.OwnerForm != null
                ? form.OwnerForm
                : form;

            if (!_floatForms.Contains(rootForm))
                return;

            _floatForms.Remove(rootForm);

            var events = form as IPlugInFormEvents;
            if (events == null)
                return;

            events.EventHandler -= CloseFloatingForm_EventHandler;
        }

        /// <summary>
        /// Reacts only to ClosingForm. It detaches itself first so it runs once per form, then
        /// unlists the root form and walks up from that form's host: the first DockPanel owned by
        /// _dockManager is removed, or the first FloatForm without a parent is closed, whichever
        /// comes first.
        /// </summary>
        [DebuggerNonUserCode]
        private void CloseFloatingForm_EventHandler(object sender, PlugInFormEventArgs e)
        {
            if (e.Event != PlugInFormEventType.ClosingForm)
                return;

            if (!(sender is IPlugInForm plugInForm))
                return;

            var events = plugInForm as IPlugInFormEvents;
            if (events == null)
                return;

            events.EventHandler -= CloseFloatingForm_EventHandler;

            var rootForm = plugInForm is MultiForm && plugInForm.OwnerForm != null
                ? plugInForm.OwnerForm
                : plugInForm;

            if (!_floatForms.Contains(rootForm))
                return;

            _floatForms.Remove(rootForm);

            for (var ctrl = rootForm.ParentControl; ctrl != null; ctrl = ctrl.Parent)
            {
                if (ctrl is DockPanel panel && _dockManager.Panels.Contains(panel))
                {
                    _dockManager.RemovePanel(panel);

                    break;
                }
                if (ctrl is FloatForm {Parent: null} floatForm)
                {
                    floatForm.Close();
                    break;
                }
            }
        }

        /// <summary>
        /// True only while form.ShowRootForm runs inside ShowForm; a nested ShowForm then builds
        /// the tab or MDI host.
        /// </summary>
        private bool _showingRootForm;
        /// <summary>
        /// True only while form.ShowFloatingForm runs inside the docking ShowForm, or while set
        /// through IWindowManager.ShowingFloatForm.
        /// </summary>
        private bool _showingFloatForm;
        /// <summary>
        /// Set while CloseAllForms closes forms so each CloseTabPage skips its own forced
        /// collection; a single collection runs at the end instead.
        /// </summary>
        private bool _doNotRunGcOnClosingForm;

        /// <summary>
        /// Root forms currently shown in floating or docked panels, in the order shown;
        /// SaveSettings writes them after the tabbed or MDI roots.
        /// </summary>
        private readonly List<IPlugInForm> _floatForms = new List<IPlugInForm>();


        /// <summary>
        /// Linear search comparing each page's Tag by reference; null when no page hosts the form.
        /// </summary>
        [DebuggerNonUserCode]
        private XtraTabPage GetTabPageByForm(IPlugInForm form)
        {
            foreach (XtraTabPage tabPage in mainTabControl.TabPages)
                if (tabPage.Tag == form)
                    return tabPage;
            return null;
        }

        /// <summary>
        /// Ignored outside tabbed style and for forms without a page. Icon and caption changes are
        /// copied to the page. On ParentChanged the form's own page has its Tag cleared and
        /// is removed from the tabs and from the history, without a close query or CloseForm call.
        /// </summary>
        [DebuggerNonUserCode]
        private void RootPlugInForm_EventHandler(object sender, PlugInFormEventArgs e)
        {
            if (Application.Style != ApplicationStyle.Tabbed)
                return;

            var tabPage = GetTabPageByForm(e.PlugInForm);
            if (tabPage == null)
                return;

            switch (e.Event)
            {
                case PlugInFormEventType.IconChanged:
                    tabPage.Image = e.PlugInForm.Icon?.Bitmap.ScaleImage();
                    break;
                case PlugInFormEventType.CaptionChanged:
                    tabPage.Text = e.PlugInForm.Caption;
                    break;
                case PlugInFormEventType.ParentChanged:
                    tabPage.Tag = null;
                    mainTabControl.TabPages.Remove(tabPage);

                    _pagesMruList.Remove(tabPage);
                    break;
            }
        }


        [DebuggerNonUserCode]
        void IApplicationLifecycle.Login()
        {
            Login();
        }

        /// <summary>
        /// With AutoLogin assigned and true, logs in directly with the server, database, user name
        /// and authentication mode from the saved settings, adding a password only when one was
        /// passed as a startup parameter; otherwise the interactive login dialog is shown.
        /// </summary>
        [DebuggerNonUserCode]
        private void Login()
        {
            if (StartupParameters.AutoLogin.IsAssigned && StartupParameters.AutoLogin.Value)
            {
                var login = new FormsAppLogInStrategy(PlugInMgr.ClientPlugIn) {
                    Server = Data.Application.Settings.ServerName,
                    Database = Data.Application.Settings.DatabaseName,
                    UserName = Data.Application.Settings.UserName,
                    WindowsAuthentication = Data.Application.Settings.IntegratedSecurity
                };

                if (StartupParameters.Password.IsAssigned) 
                    login.SetPassword(StartupParameters.Password.Value);

                login.Login();
                return;
            }
            
            _app.LoginDialog();

        }

        /// <summary>
        /// Finds the plug-in registered under this assembly's file location and connects it when it
        /// is not connected yet; StartUpApplySettings disconnects it again after start-up.
        /// </summary>
        [DebuggerNonUserCode]
        internal static PlugInAdapter LoadClientSettingsPlugIn()
        {
            var plugIn = PlugInMgr[Assembly.GetExecutingAssembly().Location];
            if (!plugIn.Connected)
                PlugInMgr.ConnectPlugIn(plugIn);
            return plugIn;
        }

        /// <summary>
        /// Closes the open root and floating forms through CloseAllForms and then clears the
        /// plug-in form list.
        /// </summary>
        [DebuggerNonUserCode]
        internal void CloseAll()
        {
            CloseAllForms();
            _plugInFormList.ClearForms();
        }

        /// <summary>
        /// Keeps the hosted form filling its page by setting its Rect to the page's full size at
        /// origin 0,0.
        /// </summary>
        [DebuggerNonUserCode]
        private static void XtraTabPage_Resize(object sender, EventArgs e)
        {
            if (!(sender is XtraTabPage xtraTabPage))
                return;

            if (!(xtraTabPage.Tag is IPlugInForm plugInForm))
                return;

            try
            {
                plugInForm.Rect = new Rectangle(0, 0, xtraTabPage.Width, xtraTabPage.Height);
            }
            catch (ObjectDisposedException)
            {
                // Запросы закрытия окна
            }
        }

        /// <summary>
        /// Climbs the parent chain recursively and returns the first control that is itself an
        /// IPlugInForm, starting with the given control; null once the top is reached.
        /// </summary>
        [DebuggerNonUserCode]
        private static IPlugInForm GetPlugInForm(Control control)
        {
            if (control == null)
                return null;
            if (control is IPlugInForm plugInForm)
                return plugInForm;
            return control.Parent != null ? GetPlugInForm(control.Parent) : null;
        }

        /// <summary>
        /// Depth-first search of the control tree for the focused control, testing each control
        /// before its children; null when nothing below it has focus.
        /// </summary>
        [DebuggerNonUserCode]
        private static Control GetActiveControl(Control ctrl)
        {
            if (ctrl.Focused)
                return ctrl;
            foreach (Control control in ctrl.Controls)
            {
                var c = GetActiveControl(control);
                if (c != null)
                    return c;
            }
            return null;
        }

        [DebuggerNonUserCode]
        Control ICommandExecutor.GetFocusedControl()
        {
            return GetFocusedControl();
        }

        /// <summary>
        /// Searches the active window's control tree; with no active window it falls back to the
        /// native focus handle and maps that to a control, which gives null when no handle has
        /// focus or the handle belongs to no Windows Forms control.
        /// </summary>
        [DebuggerNonUserCode]
        internal static Control GetFocusedControl()
        {
            var form = ActiveForm;
            if (form != null)
                return GetActiveControl(form);
            return GetFocusedControlByHandle();
        }

        [DebuggerNonUserCode]
        internal static Control GetFocusedControlByHandle()
        {
            var handle = NativeMethods.GetFocus();
            return handle == IntPtr.Zero ? null : Control.FromHandle(handle);
        }

        /// <summary>
        /// Looks the command id up in the bar commands of the focused plug-in form; null when no
        /// plug-in form has focus or that form does not implement IBarManager.
        /// </summary>
        [DebuggerNonUserCode]
        private static IBarCommand GetChildFormCommand(Guid id)
        {
            var plugInForm = ActivePlugInForm;
            if (plugInForm == null)
                return null;
            var barManager = plugInForm as IBarManager;
            return barManager?.BarCommands[id];
        }

        [DebuggerNonUserCode]
        bool ICommandExecutor.UpdateChildCommand(string commandId, IAction action)
        {
            return UpdateChildCommand(commandId, action);
        }

        /// <summary>
        /// The string id is parsed as a GUID, so a malformed id throws from the Guid constructor.
        /// </summary>
        [DebuggerNonUserCode]
        private static bool UpdateChildCommand(string id, IAction action)
        {
            return UpdateChildCommand(MainRibbonCommands.ToId(id), action);
        }

        /// <summary>
        /// Copies the child command's state onto the ribbon action and returns true; Checked comes
        /// from button commands only and is false for any other kind. Returns false and leaves the
        /// action unchanged when the focused form has no such command.
        /// </summary>
        [DebuggerNonUserCode]
        private static bool UpdateChildCommand(Guid id, IAction action)
        {
            var child = GetChildFormCommand(id);
            if (child == null)
                return false;

            action.Checked = child is IButtonBarCommand button && button.Checked;
            action.Enabled = child.Enabled;
            action.Visible = child.Visible;
            return true;
        }

        [DebuggerNonUserCode]
        bool ICommandExecutor.ExecuteChildCommand(string id)
        {
            return ExecuteChildCommand(id);
        }

        [DebuggerNonUserCode]
        private static bool ExecuteChildCommand(string id)
        {
            return ExecuteChildCommand(MainRibbonCommands.ToId(id));
        }

        /// <summary>
        /// Runs the focused form's command with this id and returns true; false means no command
        /// was found and nothing ran.
        /// </summary>
        [DebuggerNonUserCode]
        private static bool ExecuteChildCommand(Guid id)
        {
            var child = GetChildFormCommand(id);
            if (child == null)
                return false;
            child.Execute();
            return true;
        }

        /// <summary>
        /// Works in two passes over root and floating forms. First every form with events receives
        /// ClosingForm, and one that refuses (answers CanClosing true) stops everything with false
        /// before any form closes; forms without events are not asked. Then every form except
        /// exceptForm is closed with per-form collection suppressed, followed by one aggressive
        /// collection. Each pass takes its own list copy, so forms leaving _floatForms or the tabs
        /// while closing do not disturb the loop.
        /// </summary>
        [DebuggerNonUserCode]
        internal bool CloseAllForms(IPlugInForm exceptForm = null)
        {
            try
            {
                Application.SetWaitCursor(true);

                foreach (var f in GetFloatingAndTabbedRootForms())
                {
                    if (!(f is IPlugInFormEvents events))
                        continue;
                    var args = new PlugInFormEventArgsCode(PlugInFormEventType.ClosingForm);
                    events.NotifyPlugInForm(this, args);

                    if (args.FormParams.NotAssigned(FormParamName.CanClosing) || !args.FormParams[FormParamName.CanClosing].AsBoolean)
                        continue;
                    return false;
                }

                try
                {
                    _doNotRunGcOnClosingForm = true;

                    foreach (var f in GetFloatingAndTabbedRootForms())
                    {
                        if (f != exceptForm)
                            f.CloseForm();
                    }
                }
                finally
                {
                    _doNotRunGcOnClosingForm = false;
                    GCExtensions.CollectAggressive();
                }

                return true;
            }
            finally
            {
                Application.SetWaitCursor(false);
            }
        }

        /// <summary>
        /// Acts only in tabbed style. It closes the page hosting the form, which first sends the
        /// form a close query, then looks for a dock panel tagged with the form and closes it with
        /// Tag cleared beforehand, so DockPanel_ClosedPanel does not call CloseForm on that form
        /// again.
        /// </summary>
        [DebuggerNonUserCode]
        internal void RemoveForm(IPlugInForm form)
        {
            if (Application.Style == ApplicationStyle.Tabbed)
            {
                foreach (XtraTabPage page in mainTabControl.TabPages)
                    if (page.Tag == form)
                    {
                        CloseTabPage(page);
                        break;
                    }
                DockPanel panel = null;
                for (var i = 0; _dockManager.Panels.Count > i; i++)
                    if (_dockManager.Panels[i].Tag == form)
                    {
                        panel = _dockManager.Panels[i];
                        break;
                    }

                if (panel != null)
                {
                    panel.Tag = null;
                    panel.Close();
                }
            }
        }

        [DebuggerNonUserCode]
        void ITabPageManager.CloseTabPage(XtraTabPage tabPage)
        {
            CloseTabPage(tabPage);
        }

        [DebuggerNonUserCode]
        bool IWindowManager.CloseAllForms(IPlugInForm exceptForm)
        {
            return CloseAllForms(exceptForm);
        }

        [DebuggerNonUserCode]
        int ITabPageManager.GetTabPageCount()
        {
            return mainTabControl.TabPages.Count;
        }

        /// <summary>
        /// Tag is cleared before CloseForm, so GetTabPageByForm, GetRootForms and the caption
        /// update no longer see this page. Unless the form refused the close query (its
        /// CanClosing answer), the finally block detaches the root event handler, removes the
        /// page, selects the previous page from the history and forces a collection unless
        /// CloseAllForms has turned it off.
        /// </summary>
        [DebuggerNonUserCode]
        private void CloseTabPage(XtraTabPage tabPage)
        {
            if (tabPage == null)
                return;
            if (!(tabPage.Tag is IPlugInForm form))
                return;
            var events = form as IPlugInFormEvents;

            try
            {
                if (events != null)
                {
                    var args = new PlugInFormEventArgsCode(PlugInFormEventType.ClosingForm);
                    events.NotifyPlugInForm(this, args);

                    if (!args.FormParams.NotAssigned(FormParamName.CanClosing) && args.FormParams[FormParamName.CanClosing].AsBoolean)
                        return;
                }

                tabPage.Tag = null;
                form.CloseForm();
            }
            finally
            {
                if (tabPage.Tag == null)
                {
                    if (events != null)
                        events.EventHandler -= RootPlugInForm_EventHandler;
                    RemoveTabPageAndActivatePreviousTabPage(tabPage);
                    if (!_doNotRunGcOnClosingForm)
                        GCExtensions.CollectAggressive();
                }
            }
        }

        /// <summary>
        /// Picks the next page from the history: the top entry, or the one below when the top is
        /// the page being closed; the closed page is then purged from the history and the tabs.
        /// Removing a page can itself change the selection and push that page, so when the pushed
        /// page is not the chosen one it is popped before the chosen page is selected. Example:
        /// history A, B, C with C on top, closing C pops C, picks B, removes C and selects B. With
        /// nothing left to pick, the history is cleared.
        /// </summary>
        [DebuggerNonUserCode]
        private void RemoveTabPageAndActivatePreviousTabPage(XtraTabPage tabPage)
        {
            // Решение проблемы с чрезмерным перерисовыванием вкладочного интерфейса
            using (ControlPaintingLock.Lock(mainTabControl))
            {
                IXtraTabPage pageToActivate = _pagesMruList.Peek();
                if (pageToActivate == tabPage)
                {
                    _pagesMruList.Pop();
                    pageToActivate = _pagesMruList.Peek();
                }

                _pagesMruList.Remove(tabPage);

                mainTabControl.TabPages.Remove(tabPage);
                if (pageToActivate != null)
                {
                    if (mainTabControl.SelectedTabPage != pageToActivate &&
                        mainTabControl.SelectedTabPage == _pagesMruList.Peek())
                    {
                        _pagesMruList.Pop();
                    }

                    mainTabControl.SelectedTabPage = (XtraTabPage) pageToActivate;
                }
                else
                    _pagesMruList.Clear();
            }
        }

        [DebuggerNonUserCode]
        void IWindowManager.RemoveRootPluginFormEventHandler(IPlugInFormEvents events)
        {
            events.EventHandler -= RootPlugInForm_EventHandler;
        }

        [DebuggerNonUserCode]
        IPlugInForm IWindowManager.GetLastActiveForm()
        {
            return _activeFormTracker.PlugInForm;
        }

        internal FocusContext GetLastFocusContext()
        {
            return _focusTracker.FocusContext;
        }

        /// <summary>
        /// The event args are cast to ClosePageButtonEventArgs, so this handler suits only the tab
        /// control's close button; the wait cursor is shown while the page closes.
        /// </summary>
        [DebuggerNonUserCode]
        private void mainTabControl_CloseButtonClick(object sender, EventArgs e)
        {
            try
            {
                Application.SetWaitCursor(true);
                var args = (ClosePageButtonEventArgs) e;
                if (args.Page != null)
                    CloseTabPage((XtraTabPage) args.Page);
            }
            finally
            {
                Application.SetWaitCursor(false);
            }
        }

        /// <summary>
        /// Returns the control itself or its nearest ancestor that is an IPlugInForm; null when
        /// none is found.
        /// </summary>
        [DebuggerNonUserCode]
        internal static IPlugInForm GetFirstParentPlugInForm(Control control)
        {
            for (var c = control; c != null; c = c.Parent)
            {
                if (c is IPlugInForm form)
                    return form;
            }

            return null;
        }

        /// <summary>
        /// Starts at the native focus and climbs repeatedly: each step finds the nearest plug-in
        /// form, remembers it and continues from that form's parent, so the last one found is the
        /// outermost plug-in form around the focus. Example: focus in a grid inside form B, which
        /// sits inside form A, finds B, then A, and returns A. A MultiForm result is replaced by
        /// its owner.
        /// </summary>
        [DebuggerNonUserCode]
        internal static IPlugInForm GetFocusedTopPlugInForm()
        {
            IPlugInForm rootForm = null;
            var focused = GetFocusedControlByHandle();

            while (focused != null)
            {
                var form = GetFirstParentPlugInForm(focused);
                if (form == null)
                    break;
                rootForm = form;
                if (!(form is Control ctrl))
                    break;
                focused = ctrl.Parent;
            }

            if (rootForm is MultiForm multiForm)
                return multiForm.OwnerForm;
            return rootForm;
        }

        [DebuggerNonUserCode]
        XtraTabPage ITabPageManager.GetSelectedTabPage()
        {
            return mainTabControl.SelectedTabPage;
        }

        [DebuggerNonUserCode]
        void ITabPageManager.RemoveTabPageAndActivatePreviousTabPage(XtraTabPage tabPage)
        {
            RemoveTabPageAndActivatePreviousTabPage(tabPage);
        }

        Form[] IWindowManager.MdiChildren
        {
            [DebuggerNonUserCode]
            get { return MdiChildren; }
        }

        [DebuggerNonUserCode]
        void IStateFileManager.SaveSettings(SettingsRepo settings)
        {
            SaveSettings(settings);
        }

        [DebuggerNonUserCode]
        void IStateFileManager.AddRecentStateFile(string fileName)
        {
            AddRecentStateFile(fileName);
        }

        [DebuggerNonUserCode]
        bool IStateFileManager.LoadState(string fileName)
        {
            return LoadState(fileName);
        }

        [DebuggerNonUserCode]
        void IStateFileManager.AddRecentStateFileMenuItem(string file)
        {
            AddRecentStateFileMenuItem(file);
        }

        [DebuggerNonUserCode]
        IPlugInForm IWindowManager.GetFocusedTopPlugInForm()
        {
            return GetFocusedTopPlugInForm();
        }

        IPlugInForm IWindowManager.ActiveChildPlugInForm
        {
            [DebuggerNonUserCode]
            get { return ActiveChildPlugInForm; }
        }

        Application IApplicationLifecycle.ExtApp
        {
            [DebuggerNonUserCode]
            get { return ExtApp; }
        }

        /// <summary>
        /// Keeps the list oldest first with the newest entry last, comparing paths
        /// case-insensitively. A file that is already last is left alone; a file found elsewhere is
        /// moved to the end together with its ribbon button; beyond ten entries the oldest is
        /// dropped, so adding an eleventh path removes the first. Settings are saved after each
        /// change.
        /// </summary>
        [DebuggerNonUserCode]
        private void AddRecentStateFile(string fileName)
        {
            var recentStateFiles = RecentStateFiles;
            if (recentStateFiles.Count > 0 &&
                string.Equals(recentStateFiles[recentStateFiles.Count - 1], fileName,
                    StringComparison.InvariantCultureIgnoreCase))
                return;

            if (recentStateFiles.Cast<string>()
                .Where(file => string.Equals(file, fileName, StringComparison.InvariantCultureIgnoreCase))
                .Select(file => 1)
                .Any())
            {
                recentStateFiles.Remove(fileName);
                RemoveRecentStateFileMenuItem(fileName);
            }

            recentStateFiles.Add(fileName);
            AddRecentStateFileMenuItem(fileName);
            if (recentStateFiles.Count > 10)
            {
                RemoveRecentStateFileMenuItem(recentStateFiles[0]);
                recentStateFiles.RemoveAt(0);
            }

            Data.Application.Settings.Save();
        }

        /// <summary>
        /// Buttons are matched by their tooltip, which holds the full path, using a
        /// case-insensitive comparison.
        /// </summary>
        [DebuggerNonUserCode]
        private void RemoveRecentStateFileMenuItem(string fileName)
        {
            var group = _ribbonControlManager.RibbonCommands[CaptionCommandId.LoadState];
            for (var i = 0; i < group.Count; i++)
            {
                IPlugInRibbonCommand command = group[i];
                if (string.Equals(command.ToolTip, fileName, StringComparison.InvariantCultureIgnoreCase))
                    _ribbonControlManager.RibbonCommands.RemoveCommand(command.ItemId);
            }
        }

        /// <summary>
        /// The button caption is the file name without folder and extension, the tooltip keeps the
        /// full path for RemoveRecentStateFileMenuItem, and clicking loads the captured path; null
        /// or empty names throw.
        /// </summary>
        [DebuggerNonUserCode]
        private void AddRecentStateFileMenuItem(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentException((string) (Translate) $"{nameof(fileName)} is null or empty", nameof(fileName));

            var group = _ribbonControlManager.RibbonCommands[CaptionCommandId.LoadState];
            var command = _ribbonControlManager.RibbonCommands.AddButtonCommand(Guid.NewGuid(),
                Path.GetFileNameWithoutExtension(fileName), false);
            command.ActionExecute += (s, e) => LoadRecentFile(fileName);

            command.ToolTip = fileName;
            group.AddCommand(command.ItemId, Guid.Empty, false);
        }

        /// <summary>
        /// Writes one numbered child under RootForms for each storable form, tabbed or MDI roots
        /// first and floating forms after, with numbering continuing across both so each index is
        /// unique; forms that do not implement IStoreableSettings are skipped without using up an
        /// index. Floating entries also record Dock and the ID of the hosting DockPanel as SetupId,
        /// which LoadState puts back on the new panel before restoring the dock layout saved under
        /// DockState.
        /// </summary>
        [DebuggerNonUserCode]
        private void SaveSettings(SettingsRepo settings)
        {
            var formsRepo = settings.CreateNode("RootForms");
            var rootIndex = 0;
            foreach (var form in GetRootForms())
            {
                if (!(form is IStoreableSettings f))
                    continue;
                var node = formsRepo.CreateNode(rootIndex.ToString(CultureInfo.InvariantCulture));
                f.SaveSettings(node);
                rootIndex++;
            }

            foreach (var form in GetFloatForms())
            {
                if (!(form is IStoreableSettings f))
                    continue;
                var node = formsRepo.CreateNode(rootIndex.ToString(CultureInfo.InvariantCulture));
                node["Dock"] = form.Dock.ToString();
                // Requires the form's host control to sit directly inside a DockPanel; the cast
                // throws for any other parent.
                var setupId = ((DockPanel)form.ParentControl.Parent).ID;
                node["SetupId"] = setupId;
                f.SaveSettings(node);

                rootIndex++;
            }

            using (var stream = new MemoryStream())
            {
                _dockManager.SaveLayoutToStream(stream);
                settings["DockState"] = stream.ToArray();
            }
        }

        /// <summary>
        /// Creates and stores an empty collection on first access, so callers never receive null;
        /// the new collection is kept only when Settings.Save runs later.
        /// </summary>
        private StringCollection RecentStateFiles
        {
            [DebuggerNonUserCode]
            get
            {
                var result = (StringCollection) Data.Application.Settings["RecentStateFiles"];
                if (result == null)
                {
                    result = new StringCollection();
                    Data.Application.Settings["RecentStateFiles"] = result;
                }

                return result;
            }
        }

        /// <summary>
        /// A path that no longer exists is reported and removed from the ribbon and from the saved
        /// list instead of being loaded.
        /// </summary>
        [DebuggerNonUserCode]
        private void LoadRecentFile(string fileName)
        {
            if (!System.IO.File.Exists(fileName))
            {
                MessageBox.Show(string.Format(Caption.Message_Error_FileNotExists, fileName),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                RemoveRecentStateFileMenuItem(fileName);
                RecentStateFiles.Remove(fileName);
                Data.Application.Settings.Save();
            }
            else
                LoadState(fileName);
        }

        /// <summary>
        /// Replaces the current workspace with the one in the file. It shows a progress section,
        /// closes all forms and every dock panel, and hides the tab control while forms are
        /// recreated. Each child of RootForms becomes a form of its FormClass from the first
        /// plug-in, hosted as floating when it has a Dock value or as root otherwise, and then
        /// loads its own settings. The finally block removes the progress section, resets the
        /// cursor and shows the tab control again, even when loading throws or returns false. A
        /// form that refuses to close ends the load with false before anything is removed.
        /// </summary>
        [DebuggerNonUserCode]
        private bool LoadState(string fileName)
        {
            var progressBarSection = MainStatusBar.AddProgressBarSection(Guid.NewGuid(), StatusBarSection.Common,
                Caption.StateLoadProgress, true, false);
            progressBarSection.BeginGroup = true;
            progressBarSection.Width = 200;
            progressBarSection.ProgressBarHeight = 5;
            try
            {
                Application.SetWaitCursor(true);
                // Lets pending messages run so the progress section and wait cursor are drawn
                // before the long work starts.
                System.Windows.Forms.Application.DoEvents();
                if (!CloseAllForms())
                    return false;
                // Removes panels from the last index down, so removing one does not shift the
                // indexes still to be visited.
                for (var i = _dockManager.Panels.Count - 1; i >= 0; i--)
                    _dockManager.RemovePanel(_dockManager.Panels[i]);
                mainTabControl.Visible = false;
                var settingsRepo = SettingsRepo.Load(fileName);
                if (!settingsRepo.TryGetNode("RootForms", out var rootForms))
                    return false;
                var pluginInfo = PlugInMgr[0];
                if (pluginInfo == null)
                    return false;
                // The progress maximum is the number of nodes under RootForms at every depth, form
                // nodes included.
                var totalNodesCount = IterateNodes(rootForms, node => true).Count();
                progressBarSection.MaxValue = totalNodesCount;
                var currentProgress = 0;
                foreach (var childNode in rootForms.ChildNodes)
                {
                    var formTypeName = (string) childNode["FormClass"];
                    var plugInForm = ((IExtensibleForms)pluginInfo).GetFormEx(formTypeName, new PlugInFormParams(), true);

                    if (childNode.TryGetValue("Dock", out var s))
                    {
                        var dock = (DockStyle) Enum.Parse(typeof(DockStyle), (string) s);
                        var setupId = (Guid) childNode["SetupId"];
                        ((IExtensibleForms)pluginInfo).ShowForm(plugInForm, dock);
                        ((DockPanel)plugInForm.ParentControl.Parent).ID = setupId;
                    }
                    else
                        ((IExtensibleForms)pluginInfo).ShowForm(plugInForm);

                    ((IStoreableSettings)plugInForm).LoadSettings(childNode, (sender, args) =>
                    {
                        // Called for each node a form reports as loaded. The report adds one for
                        // the node plus the number of its descendants not yet marked StateLoaded,
                        // then marks the node; for example, a node with three unmarked children
                        // under it advances the bar by 4.
                        if (!(args is SettingsNodeEventArgs nodeArgs))
                            return;
                        var loadedNode = nodeArgs.Node;
                        var notLoadedCount = IterateNodes(loadedNode,
                            node => !node.GetWithDefault<bool>("StateLoaded", false)).Count();
                        loadedNode["StateLoaded"] = true;
                        currentProgress += notLoadedCount + 1;
                        ReportStateLoadProgress(progressBarSection, currentProgress);
                    });
                }

                // Applied only after all floating panels exist and carry their saved IDs.
                if (settingsRepo.TryGetValue("DockState", out var dockState))
                {
                    var memoryStream = new MemoryStream((byte[])dockState);
                    _dockManager.RestoreFromStream(memoryStream);
                }
            }
            finally
            {
                MainStatusBar.RemoveSection(progressBarSection.ItemId);
                Application.SetWaitCursor(false);
                mainTabControl.Visible = true;
            }

            return true;
        }

        [DebuggerNonUserCode]
        private static void ReportStateLoadProgress(IProgressBarSection progressBarSection, int progress)
        {
            progressBarSection.Position = progress;
        }

        /// <summary>
        /// Collects the matching nodes below the given one, excluding the node itself: direct
        /// children first, then their matching descendants. A child that fails the filter hides its
        /// whole subtree.
        /// </summary>
        [DebuggerNonUserCode]
        private static IEnumerable<SettingsNode> IterateNodes(SettingsNode node,
            Func<SettingsNode, bool> isIncluded)
        {
            var includedChildNodes = node.ChildNodes.Where(isIncluded).ToArray();
            var result = includedChildNodes.SelectMany(childNode => IterateNodes(childNode, isIncluded));
            return includedChildNodes.Concat(result);
        }

        /// <summary>
        /// Closing a panel closes the form stored in its Tag; RemoveForm clears the Tag first, so
        /// this handler does nothing for panels closed there.
        /// </summary>
        [DebuggerNonUserCode]
        private static void DockPanel_ClosedPanel(object sender, DockPanelEventArgs e)
        {
            if (e.Panel.Tag is IPlugInForm form)
                form.CloseForm();
        }

        /// <summary>
        /// A right click anywhere on the tab control opens the main popup menu at the cursor, as
        /// long as at least one page exists.
        /// </summary>
        [DebuggerNonUserCode]
        private void mainTabControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && mainTabControl.TabPages.Count > 0)
                _ribbonControlManager.MainPopupMenu.ShowPopup(MousePosition);
        }

        /// <summary>
        /// Releasing the middle button closes whichever page is currently selected.
        /// </summary>
        [DebuggerNonUserCode]
        private void mainTabControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle && mainTabControl.TabPages.Count > 0)
                CloseTabPage(mainTabControl.SelectedTabPage);
        }

        [DebuggerNonUserCode]
        internal void AppStyleChanged()
        {
            SetAppStyle();
        }

        [DebuggerNonUserCode]
        internal void ThemeChanged()
        {
            SetTheme(Application.Theme);
        }

        /// <summary>
        /// Applies the current application theme to the default look and feel, the bar and docking
        /// controller and the ribbon, then passes it to the menu builder and to every form in the
        /// plug-in form list.
        /// </summary>
        [DebuggerNonUserCode]
        private void SetTheme(IApplicationTheme theme)
        {
            Application.Theme.Apply(defaultLookAndFeel1);
            Application.Theme.Apply(barAndDockingController1.LookAndFeel);
            Application.Theme.Apply(ribbonControl);

            MenuBuilder.ThemeChanged(_ribbonControlManager, Application.Theme);

            for (var i = 0; i < _plugInFormList.Count; i++)
                _plugInFormList[i].SetTheme(Application.Theme);
        }

        [DebuggerNonUserCode]
        internal void UpdateStatusBar()
        {
            _statusSectionCommands.UpdateCommands();
        }

        /// <summary>
        /// Prepares the status sections and closes the splash screen unless the UpdateConfig
        /// startup flag is set and true. Login starts only on the first show, while the application
        /// is not active yet and this is the only open form.
        /// </summary>
        [DebuggerNonUserCode]
        private void MainForm_Shown(object sender, EventArgs e)
        {
            CheckSettingsVersion();

            _statusSectionCommands.PrepareCommands();
            if (!StartupParameters.UpdateConfig.IsAssigned || !StartupParameters.UpdateConfig.Value)
                SplashScreenManager.CloseForm(false, 0, this, true);

            if (!_firstLogOn || _app.IsActive || System.Windows.Forms.Application.OpenForms.Count != 1)
                return;
            _firstLogOn = false;
            Login();
        }

        /// <summary>
        /// Maximizing or minimizing leaves the stored width alone.
        /// </summary>
        [DebuggerNonUserCode]
        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Normal) return;
            _normalSize.Width = Width;
        }

        /// <summary>
        /// Rebuilds both image lists from the application's icon records in one pass. Exactly one
        /// image is added to each list per record, and a record whose image fails to convert gets
        /// the transparent empty image in that list, so indexes stay aligned. An icon set that is
        /// already active is reset with CancelAll; otherwise it is opened first.
        /// </summary>
        [DebuggerNonUserCode]
        private void RefreshExtImageList()
        {
            extImageList.Images.Clear();
            _imgList32.Images.Clear();

            var transparent = (Image) CommonResources.Resources[CommonResources.Empty];

            var icons = _app.General.Icons;

            if (icons.IsActive)
                icons.CancelAll();
            else
                icons.Open();

            foreach (Data.Icon icon in icons)
            {
                var image = icon.Image.AsImage;

                try
                {
                    extImageList.Images.Add(new Bitmap(image));
                }
                catch (Exception)
                {
                    extImageList.Images.Add(transparent);
                }

                try
                {
                    _imgList32.Images.Add(image.ToImage(32));
                }
                catch (Exception)
                {
                    _imgList32.Images.Add(transparent);
                }
            }
        }

        /// <summary>
        /// Runs on every update of actionTabCaptions. In tabbed style each page's text follows the
        /// form's TabText, its tooltip follows Caption and a page without an image gets the form's
        /// icon; the tab control is shown only while it has pages. Dock panel captions follow
        /// TabText as well, and the window title is reset to the product caption. Each value is
        /// written only when it differs.
        /// </summary>
        private void actionTabCaptions_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (Application.Style == ApplicationStyle.Tabbed)
            {
                foreach (XtraTabPage tabPage in mainTabControl.TabPages)
                {
                    var plugInForm = tabPage.Tag as IPlugInForm;
                    if (plugInForm == null)
                        continue;
                    if (tabPage.Text != plugInForm.TabText)
                        tabPage.Text = plugInForm.TabText;
                    if (tabPage.Tooltip != plugInForm.Caption)
                        tabPage.Tooltip = plugInForm.Caption;
                    if (tabPage.Image == null)
                        tabPage.Image = plugInForm.Icon?.Bitmap.ScaleImage();
                }

                // True whenever at least one page exists; it decides the visibility of the tab
                // control.
                var layoutModified = mainTabControl.TabPages.Count != 0;
                if (layoutModified != mainTabControl.Visible)
                    mainTabControl.Visible = layoutModified;
            }

            foreach (DockPanel panel in _dockManager.Panels)
            {
                if (!(panel.Tag is IPlugInForm plugInForm))
                    continue;
                if (!string.Equals(panel.Text, plugInForm.TabText))
                    panel.Text = plugInForm.TabText;
            }

            if (_app != null && !string.Equals(Text, Caption.CompanyProduct))
                Text = Caption.CompanyProduct;
        }

        /// <summary>
        /// Always takes the first settings entry of this assembly's plug-in, connecting the plug-in
        /// when needed.
        /// </summary>
        [DebuggerNonUserCode]
        private void LoadCommonSettings()
        {
            _commonSettings = LoadClientSettingsPlugIn().PlugInSettingsCollection[0];
        }

        /// <summary>
        /// First entry of the client plug-in's settings collection, or null when the plug-in has no
        /// collection.
        /// </summary>
        [DebuggerNonUserCode]
        internal IPlugInSettings GetCommonSettings()
        {
            return PlugInMgr.ClientPlugIn.PlugInSettingsCollection == null
                ? null
                : PlugInMgr.ClientPlugIn.PlugInSettingsCollection[0];
        }

        /// <summary>
        /// Entry at index 2 of the same collection, or null when the plug-in has no collection.
        /// </summary>
        [DebuggerNonUserCode]
        internal IPlugInSettings GetProxySettings()
        {
            return PlugInMgr.ClientPlugIn.PlugInSettingsCollection == null
                ? null
                : PlugInMgr.ClientPlugIn.PlugInSettingsCollection[2];
        }

        /// <summary>
        /// Resolves the theme named in the loaded common settings; returns true only when it
        /// differs from the current theme and has been assigned. Requires _commonSettings to be
        /// loaded first.
        /// </summary>
        [DebuggerNonUserCode]
        private bool ApplyThemeSettings()
        {
            var theme = PlugInThemeMgr.GetTheme(_commonSettings[PlugInThemeMgr.ApplicationThemePropertyId].AsString);
            if (theme == Application.Theme)
                return false;
            Application.Theme = theme;
            return true;
        }

        PlugInMgr IStateFileManager.PlugInMgr
        {
            [DebuggerNonUserCode]
            get { return PlugInMgr; }
        }

        [DebuggerNonUserCode]
        void IApplicationLifecycle.ApplySettings()
        {
            ApplySettings();
        }

        Application IApplicationLifecycle.Application
        {
            [DebuggerNonUserCode]
            get { return ExtApp; }
        }

        StringCollection IStateFileManager.RecentStateFiles
        {
            [DebuggerNonUserCode]
            get { return RecentStateFiles; }
        }

        /// <summary>
        /// Reloads the common settings and applies style and theme; ss records whether anything
        /// changed, so application settings are saved only then. A modified show-toolbar setting is
        /// stamped with the current time, which ShowToolbarChanged reports.
        /// </summary>
        [DebuggerNonUserCode]
        internal void ApplySettings()
        {
            LoadCommonSettings();

            var ss = false;
            var applicationStyle = (ApplicationStyle) _commonSettings[PlugInThemeMgr.ApplicationStylePropertyId].AsInteger;

            if (Application.Style != applicationStyle)
            {
                Application.Style = applicationStyle;
                ss = true;
            }

            if (ApplyThemeSettings())
                ss = true;

            if (_commonSettings[PlugInThemeMgr.ShowToolBarPropertyId].Modified)
            {
                _commonSettings[PlugInThemeMgr.ShowToolBarChargedPropertyId].AsDateTime = DateTime.Now;
                ss = true;
            }

            if (ss)
                _app.SaveSettings();
        }

        /// <summary>
        /// Returns a list copy, so callers may close forms while enumerating it.
        /// </summary>
        [DebuggerNonUserCode]
        private IEnumerable<IPlugInForm> GetFloatingAndTabbedRootForms()
        {
            return GetRootForms().Concat(GetFloatForms()).ToList();
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        [DebuggerNonUserCode]
        private List<IPlugInForm> GetFloatForms()
        {
            return _floatForms;
        }

        /// <summary>
        /// Starts from the configured style but follows the windows that exist: tabbed style with
        /// no pages but MDI children counts as MDI, and MDI style with pages but no MDI children
        /// counts as tabbed. It then reports whether any page or MDI child hosts a plug-in form.
        /// </summary>
        [DebuggerNonUserCode]
        private bool HasRootForms()
        {
            var appStyle = Application.Style;
            if (appStyle == ApplicationStyle.Tabbed && mainTabControl.TabPages.Count == 0 &&
                MdiChildren.Length != 0)
                appStyle = ApplicationStyle.MDI;
            if (appStyle == ApplicationStyle.MDI && mainTabControl.TabPages.Count > 0 && MdiChildren.Length == 0)
                appStyle = ApplicationStyle.Tabbed;

            switch (appStyle)
            {
                case ApplicationStyle.Tabbed:
                    return mainTabControl.TabPages.Any(tabPage => tabPage.Tag is IPlugInForm);
                case ApplicationStyle.MDI:
                    foreach (var mdiChild in MdiChildren)
                    {
                        for (var i = 0; i < mdiChild.Controls.Count; i++)
                        {
                            if (mdiChild.Controls[i] is IPlugInForm)
                                return true;
                        }
                    }

                    break;
            }

            return false;
        }

        /// <summary>
        /// Applies the same style correction as HasRootForms. Tabbed style lists the forms found in
        /// page Tags in tab order; MDI style takes the first plug-in form among each child's direct
        /// controls and lists its owner when it has one.
        /// </summary>
        [DebuggerNonUserCode]
        internal List<IPlugInForm> GetRootForms()
        {
            var result = new List<IPlugInForm>();
            var appStyle = Application.Style;
            if (appStyle == ApplicationStyle.Tabbed && mainTabControl.TabPages.Count == 0 &&
                MdiChildren.Length != 0)
                appStyle = ApplicationStyle.MDI;
            if (appStyle == ApplicationStyle.MDI && mainTabControl.TabPages.Count > 0 && MdiChildren.Length == 0)
                appStyle = ApplicationStyle.Tabbed;

            switch (appStyle)
            {
                case ApplicationStyle.Tabbed:
                    foreach (XtraTabPage tabPage in mainTabControl.TabPages)
                    {
                        var plugInForm = tabPage.Tag as IPlugInForm;
                        if (plugInForm != null)
                            result.Add(plugInForm);
                    }

                    break;
                case ApplicationStyle.MDI:
                    foreach (var mdiChild in MdiChildren)
                    {
                        for (var i = 0; i < mdiChild.Controls.Count; i++)
                        {
                            var plugInForm = mdiChild.Controls[i] as IPlugInForm;
                            if (plugInForm != null)
                            {
                                if (plugInForm.OwnerForm != null)
                                    result.Add(plugInForm.OwnerForm);
                                else
                                    result.Add(plugInForm);
                                break;
                            }
                        }
                    }

                    break;
            }

            return result;
        }

        /// <summary>
        /// Connects and initializes the client plug-in when needed so its settings can be read.
        /// With the exit-without-confirmation setting on, it exits at once. Otherwise a
        /// three-button box is shown: OK turns that setting on, saves and exits; Retry exits
        /// without changing the setting and is the default and accept button; Cancel or closing the
        /// box keeps the application open. The OK and no-confirmation paths disconnect the plug-in
        /// again when this method initialized it.
        /// </summary>
        [DebuggerNonUserCode]
        private bool ConfirmExit()
        {
            if (PlugInMgr.ClientPlugIn == null)
                PlugInMgr.ConnectPlugIns(true);

            var clientPlugIn = PlugInMgr.ClientPlugIn;

            // True when the client plug-in had no instance yet, in which case it is initialized
            // and connected here.
            var initializedHere = clientPlugIn.PlugIn == null;
            if (initializedHere)
            {
                clientPlugIn.Initialize();
                clientPlugIn.Connect();

                Application.SetStatusText(string.Empty);
            }

            var settings = ((IPlugInSettingsCollection) PlugInMgr.ClientPlugIn.PlugIn)[new Guid(CaptionCommandId.Settings)];
            if (settings[PlugInThemeMgr.ExitWithoutConfirmationPropertyId].AsBoolean)
            {
                if (initializedHere)
                    PlugInMgr.ClientPlugIn.Disconnect();

                Application.SetStatusText(string.Empty);
                return true;
            }

            var box = new XtraMessageBoxArgs {
                LookAndFeel = this.LookAndFeel.ActiveLookAndFeel,
                Caption = Caption.CompanyProduct,
                Text = string.Format(Caption.ConfirmServerExit, Caption.InterfaceProcessServer) +
                       string.Format(Caption.ConfirmDatabaseShortExit1.Value
                           .Replace(Captions.InterfaceServerAppExit, Captions.ProcessServerAppExit),
                           Caption.InterfaceServerExit, Captions.PartBefore, Caption.ConfirmDatabaseShortExit2),
                Buttons = new[] {DialogResult.OK, DialogResult.Retry, DialogResult.Cancel},
                DefaultButtonIndex = 1,
                Icon = Converter.ToIcon((Image) CommonResources.Resources[CommonResources.App])
            };

            // Relabels the buttons once the box is built: Retry gets the exit caption and answers
            // Enter, OK gets the no-settings caption and grows to fit it, Cancel answers Escape,
            // and the box uses this form's icon.
            void ShowingHandler(object sender, XtraMessageShowingArgs e)
            {
                SimpleButton buttonRetry = e.Buttons[DialogResult.Retry];
                buttonRetry.Text = Caption.InterfaceServerExit;
                var buttonOk = (Control) e.Buttons[DialogResult.OK];
                buttonOk.Text = string.Format(Captions.ConfirmExitNoSettings, Captions.PartBefore);
                buttonOk.AutoSize = true;
                e.Form.AcceptButton = buttonRetry;
                e.Form.CancelButton = e.Buttons[DialogResult.Cancel];
                e.Form.Icon = Icon;
            }

            box.Showing += ShowingHandler;
            switch (XtraMessageBox.Show(box))
            {
                case DialogResult.OK:
                    settings[PlugInThemeMgr.ExitWithoutConfirmationPropertyId].AsBoolean = true;
                    _app.SaveSettings();

                    if (initializedHere)
                        PlugInMgr.ClientPlugIn.Disconnect();

                    Application.SetStatusText(string.Empty);
                    return true;
                case DialogResult.Retry:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// When true, closing goes ahead at once and the rest of the closing handler is skipped.
        /// </summary>
        public bool IsExitForced { get; set; }

        /// <summary>
        /// Skips only the confirmation box; closing the application still follows.
        /// </summary>
        internal bool SkipExitConfirm { get; set; }

        /// <summary>
        /// A forced exit bypasses everything. Otherwise a declined confirmation cancels the close,
        /// and after the application is closed the form stays open if the application is still
        /// active; the tab history is cleared only when closing goes ahead.
        /// </summary>
        [DebuggerNonUserCode]
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsExitForced)
            {
                e.Cancel = false;
                return;
            }

            if (!SkipExitConfirm && !ConfirmExit())
            {
                e.Cancel = true;
                return;
            }

            using (Stream stream = new MemoryStream())
            {
                Application.PlugInMgr.CommonSettings
                    .GetSettings(nameof(MainForm))
                    .StoreValue(PlugInSettings.PlugInLayoutState, stream);
            }

            _app.Close();
            e.Cancel = _app.IsActive;

            if (!e.Cancel)
                _pagesMruList.Clear();
        }

        internal Application ExtApp
        {
            [DebuggerNonUserCode]
            get { return _app; }
        }

        /// <summary>
        /// Applies settings once at start, then disconnects this assembly's plug-in that
        /// LoadCommonSettings connected and drops the cached settings, so later reads load them
        /// again.
        /// </summary>
        [DebuggerNonUserCode]
        internal void StartUpApplySettings()
        {
            ApplySettings();

            var plugIn = PlugInMgr[Assembly.GetExecutingAssembly().Location];
            if (plugIn != null)
                if (plugIn.Connected)
                    plugIn.Disconnect();

            _commonSettings = null;
        }

        [DebuggerNonUserCode]
        public void Disconnected()
        {
            _statusSectionCommands.Disconnected();
        }

        [DebuggerNonUserCode]
        public void Connected()
        {
            _statusSectionCommands.Connected();
        }

        /// <summary>
        /// Exceptions thrown while disposing the owned components are swallowed, so base disposal
        /// always runs.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                try
                {
                    components.Dispose();
                }
                catch (Exception)
                {
                }

            base.Dispose(disposing);
        }

        #region Win Form Designer

        /// <summary>
        /// Owns the designer components plus mainActionList, _imgList32 and the two trackers added
        /// by the constructors.
        /// </summary>
        private IContainer components;
        private RibbonControl ribbonControl;
        private ApplicationMenu applicationMenu;
        private RibbonStatusBar ribbonStatusBar;
        private BarAndDockingController barAndDockingController1;
        private ImageCollection imageCollection1;
        private PopupMenu mainTabPopupMenu;
        /// <summary>
        /// Its actions' ActionUpdate events drive the tab caption refresh and, through the action
        /// added in the constructor, the toolbar and status bar sync.
        /// </summary>
        private ActionList mainActionList;
        private Action disconnectAction;
        private Action connectAction;
        private Action closeTabAction;
        private Action closeAllAction;
        private Action duplicateWindowAction;
        private PanelControl mainPanelControl;
        internal XtraTabControl mainTabControl;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private XtraTabPage xtraTabPage3;
        internal DefaultLookAndFeel defaultLookAndFeel1;
        private ImageList extImageList;
        private Action actionTabCaptions;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private PopupMenu popupMenu1;
        private RibbonPage ribbonPage2;
        private BarButtonItem barButtonItem3;
        private PopupMenu popupMenu2;

        /// <summary>
        /// Builds the controls from the designer. Several values are replaced at run time: the
        /// three pages are cleared by the constructor, and the ribbon style and toolbar options are
        /// changed by InitRibbonControl. IsMdiContainer starts true and is changed later by
        /// SetAppStyleTabbed or SetAppStyleMdi. A SplashScreenManager is created for this form
        /// before any control.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            components = new Container();
            new SplashScreenManager(this, null, true, true);
            var resources = new ComponentResourceManager(typeof(MainForm));
            connectAction = new Action();
            barAndDockingController1 = new BarAndDockingController(components);
            imageCollection1 = new ImageCollection(components);
            ribbonControl = new RibbonControl();
            applicationMenu = new ApplicationMenu(components);
            barButtonItem3 = new BarButtonItem();
            popupMenu2 = new PopupMenu(components);
            barButtonItem2 = new BarButtonItem();
            popupMenu1 = new PopupMenu(components);
            barButtonItem1 = new BarButtonItem();
            ribbonStatusBar = new RibbonStatusBar();
            mainTabPopupMenu = new PopupMenu(components);
            mainActionList = new ActionList();
            actionTabCaptions = new Action();
            closeTabAction = new Action();
            closeAllAction = new Action();
            disconnectAction = new Action();
            duplicateWindowAction = new Action();
            mainPanelControl = new PanelControl();
            mainTabControl = new XtraTabControl();
            xtraTabPage1 = new XtraTabPage();
            xtraTabPage2 = new XtraTabPage();
            xtraTabPage3 = new XtraTabPage();
            defaultLookAndFeel1 = new DefaultLookAndFeel(components);
            extImageList = new ImageList(components);
            ribbonPage2 = new RibbonPage();
            ((System.ComponentModel.ISupportInitialize) barAndDockingController1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) imageCollection1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) ribbonControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize) applicationMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize) popupMenu2).BeginInit();
            ((System.ComponentModel.ISupportInitialize) popupMenu1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) mainTabPopupMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize) mainPanelControl).BeginInit();
            mainPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) mainTabControl).BeginInit();
            mainTabControl.SuspendLayout();
            SuspendLayout();
            // 
            // connectAction
            // 
            resources.ApplyResources(connectAction, "connectAction");
            // 
            // barAndDockingController1
            // 
            barAndDockingController1.LookAndFeel.UseWindowsXPTheme = true;
            barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // imageCollection1
            // 
            imageCollection1.ImageStream =
                ((DevExpress.Utils.ImageCollectionStreamer) (resources.GetObject("imageCollection1.ImageStream")));
            resources.ApplyResources(imageCollection1, "imageCollection1");
            // 
            // ribbonControl
            // 
            ribbonControl.ApplicationButtonDropDownControl = applicationMenu;
            ribbonControl.CaptionBarItemLinks.Add(barButtonItem3);
            ribbonControl.CaptionBarItemLinks.Add(barButtonItem2);
            ribbonControl.Categories.AddRange(new BarManagerCategory[]
                {(BarManagerCategory) resources.GetObject("ribbonControl.Categories")});
            ribbonControl.Controller = barAndDockingController1;
            ribbonControl.EmptyAreaImageOptions.ImagePadding = new Padding(480, 221, 480, 221);
            ribbonControl.ExpandCollapseItem.Id = 0;
            ribbonControl.Images = imageCollection1;
            ribbonControl.Items.AddRange(new BarItem[]
                {barButtonItem3, barButtonItem2, ribbonControl.ExpandCollapseItem, ribbonControl.SearchEditItem, barButtonItem1});
            resources.ApplyResources(ribbonControl, "ribbonControl");
            ribbonControl.MaxItemId = 5;
            ribbonControl.Name = "ribbonControl";
            ribbonControl.OptionsMenuMinWidth = 5280;
            ribbonControl.RibbonCaptionAlignment = RibbonCaptionAlignment.Right;
            ribbonControl.RibbonStyle = RibbonControlStyle.Office365;
            ribbonControl.StatusBar = ribbonStatusBar;
            ribbonControl.TransparentEditorsMode = DefaultBoolean.True;
            // 
            // applicationMenu
            // 
            applicationMenu.MenuDrawMode = MenuDrawMode.LargeImagesText;
            applicationMenu.Name = "applicationMenu";
            applicationMenu.Ribbon = ribbonControl;
            // 
            // barButtonItem3
            // 
            barButtonItem3.ActAsDropDown = true;
            barButtonItem3.ButtonStyle = BarButtonStyle.DropDown;
            resources.ApplyResources(barButtonItem3, "barButtonItem3");
            barButtonItem3.DropDownControl = popupMenu2;
            barButtonItem3.Id = 4;
            barButtonItem3.Name = "barButtonItem3";
            // 
            // popupMenu2
            // 
            popupMenu2.Name = "popupMenu2";
            popupMenu2.Ribbon = ribbonControl;
            // 
            // barButtonItem2
            // 
            barButtonItem2.ActAsDropDown = true;
            barButtonItem2.ButtonStyle = BarButtonStyle.DropDown;
            resources.ApplyResources(barButtonItem2, "barButtonItem2");
            barButtonItem2.DropDownControl = popupMenu1;
            barButtonItem2.Id = 3;
            barButtonItem2.ImageOptions.Image = Properties.Resources.About32;
            barButtonItem2.Name = "barButtonItem2";
            // 
            // popupMenu1
            // 
            popupMenu1.Name = "popupMenu1";
            popupMenu1.Ribbon = ribbonControl;
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(barButtonItem1, "barButtonItem1");
            barButtonItem1.Id = 2;
            barButtonItem1.Name = "barButtonItem1";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.ItemLinks.Add(barButtonItem1);
            resources.ApplyResources(ribbonStatusBar, "ribbonStatusBar");
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbonControl;
            // 
            // mainTabPopupMenu
            // 
            mainTabPopupMenu.MenuDrawMode = MenuDrawMode.LargeImagesText;
            mainTabPopupMenu.Name = "mainTabPopupMenu";
            // 
            // mainActionList
            // 
            mainActionList.Items.AddRange(new object[]
                {actionTabCaptions, closeTabAction, closeAllAction, connectAction, disconnectAction, duplicateWindowAction});
            mainActionList.Parent = this;
            // 
            // actionTabCaptions
            // 
            actionTabCaptions.ActionUpdate += actionTabCaptions_ActionUpdate;
            // 
            // closeTabAction
            // 
            resources.ApplyResources(closeTabAction, "closeTabAction");
            // 
            // closeAllAction
            // 
            resources.ApplyResources(closeAllAction, "closeAllAction");
            // 
            // disconnectAction
            // 
            resources.ApplyResources(disconnectAction, "disconnectAction");
            // 
            // duplicateWindowAction
            // 
            resources.ApplyResources(duplicateWindowAction, "duplicateWindowAction");
            // 
            // mainPanelControl
            // 
            mainPanelControl.Appearance.BackColor = SystemColors.Control;
            mainPanelControl.Appearance.Options.UseBackColor = true;
            mainPanelControl.BorderStyle = BorderStyles.NoBorder;
            mainPanelControl.Controls.Add(mainTabControl);
            resources.ApplyResources(mainPanelControl, "mainPanelControl");
            mainPanelControl.Name = "mainPanelControl";
            // 
            // mainTabControl
            // 
            resources.ApplyResources(mainTabControl, "mainTabControl");
            mainTabControl.LookAndFeel.UseWindowsXPTheme = true;
            mainTabControl.Name = "mainTabControl";
            mainTabControl.SelectedTabPage = xtraTabPage1;
            mainTabControl.TabPages.AddRange(new XtraTabPage[] {xtraTabPage1, xtraTabPage2, xtraTabPage3});
            mainTabControl.CloseButtonClick += mainTabControl_CloseButtonClick;
            mainTabControl.MouseDown += mainTabControl_MouseDown;
            mainTabControl.MouseUp += mainTabControl_MouseUp;
            // 
            // xtraTabPage1
            // 
            resources.ApplyResources(xtraTabPage1, "xtraTabPage1");
            xtraTabPage1.Name = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            resources.ApplyResources(xtraTabPage2, "xtraTabPage2");
            xtraTabPage2.Name = "xtraTabPage2";
            // 
            // xtraTabPage3
            // 
            resources.ApplyResources(xtraTabPage3, "xtraTabPage3");
            xtraTabPage3.Name = "xtraTabPage3";
            // 
            // defaultLookAndFeel1
            // 
            defaultLookAndFeel1.LookAndFeel.SkinName = "The Asphalt World";
            defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // extImageList
            // 
            extImageList.ColorDepth = ColorDepth.Depth32Bit;
            resources.ApplyResources(extImageList, "extImageList");
            extImageList.TransparentColor = Color.Empty;
            // 
            // ribbonPage2
            // 
            ribbonPage2.Name = "ribbonPage2";
            resources.ApplyResources(ribbonPage2, "ribbonPage2");
            // 
            // MainForm
            // 
            AllowFormGlass = DefaultBoolean.True;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(ribbonStatusBar);
            Controls.Add(mainPanelControl);
            Controls.Add(ribbonControl);
            IconOptions.Icon = ((System.Drawing.Icon) (resources.GetObject("MainForm.IconOptions.Icon")));
            IsMdiContainer = true;
            Name = "MainForm";
            Ribbon = ribbonControl;
            StatusBar = ribbonStatusBar;
            WindowState = FormWindowState.Maximized;
            FormClosing += MainForm_FormClosing;
            Shown += MainForm_Shown;
            ResizeEnd += MainForm_ResizeEnd;
            ((System.ComponentModel.ISupportInitialize) barAndDockingController1).EndInit();
            ((System.ComponentModel.ISupportInitialize) imageCollection1).EndInit();
            ((System.ComponentModel.ISupportInitialize) ribbonControl).EndInit();
            ((System.ComponentModel.ISupportInitialize) applicationMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize) popupMenu2).EndInit();
            ((System.ComponentModel.ISupportInitialize) popupMenu1).EndInit();
            ((System.ComponentModel.ISupportInitialize) mainTabPopupMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize) mainPanelControl).EndInit();
            mainPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) mainTabControl).EndInit();
            mainTabControl.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Closing through the lifecycle interface raises FormClosing, so it goes through
        /// MainForm_FormClosing like any other close.
        /// </summary>
        [DebuggerNonUserCode]
        void IApplicationLifecycle.Close()
        {
            Close();
        }
    }
}
