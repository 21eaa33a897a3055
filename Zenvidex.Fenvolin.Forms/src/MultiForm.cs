/*
 * Hosts up to three kinds of plug-in forms in one docking window: a browser form on a left dock
 * panel, a master form filling the client panel, and any number of detail forms, each in its own
 * dock panel. Each hosted form's notifications arrive in a handler for its role. That handler
 * forwards them to the owner form, to the other hosted form, to the detail forms collection, or
 * through NotifyPlugInForm to all of them. Detail forms appear as button commands under a menu
 * command on whichever hosted form implements IBarManager, and that menu is rebuilt on each bar
 * repaint. The bounds, dock and visibility of a detail panel are tracked in shared fields as
 * panels change, and are saved and restored together with the browser panel layout, the hosted
 * forms' own settings and the dock manager's layout stream.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Base.Settings;
using Zenvidex.Fenvolin.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Caption and TabText come from the master form first, then the browser form, then the base
    /// form. Icon checks the owner form before these, so each setter writes only to the first form
    /// present.
    /// </summary>
    public class MultiForm : BaseForm, IPlugInMultiForm
    {
        private const string BrowserFormNodeName = "BrowserFormNodeName";
        private const string DetailFormsBtnID = "MNU_ATTACHEDFORMS";
        private const string DetailFormsNodeName = "DetailFormsNodeName";
        private const string MasterFormNodeName = "MasterFormNodeName";
        private const string MenuSplitButtonById = "MenuSplitButtonById";
        private const string btnShowBrowserPanelName = "btnShowBrowserPanelName";
        /// <summary>
        /// Created once in the full constructor with this form as its owner.
        /// BrowserFormNotifyHandler puts it into the form parameters of every parameter request
        /// from the browser. It stays null when the parameterless constructor is used.
        /// </summary>
        private readonly IMasterDetailMappings _masterMappings;
        /// <summary>
        /// Receives caption and hint changes from the master form, answers some GetMasterPlugInForm
        /// requests, and is tagged on the parent control when this form is shown. CloseForm closes
        /// it and clears it last.
        /// </summary>
        private IPlugInForm _ownerForm;
        private IPlugInForm _browserForm;
        /// <summary>
        /// Created lazily by the IPlugInMultiForm.DetailForms getter. Most members test it for null
        /// before use, and CloseForm sets it back to null after closing every detail form.
        /// </summary>
        private DetailForms _detailForms;
        private IPlugInForm _masterForm;
        /// <summary>
        /// Bounds, dock and visibility of a detail panel, overwritten by whichever detail panel
        /// last moved, resized or became visible. All detail panels share this one slot, and
        /// InternalCreateDockPanel uses it as the template for the next panel it creates.
        /// </summary>
        private Rectangle _storedDetailFormPanelBounds;
        private DockingStyle _storedDetailFormPanelDock;
        private DockVisibility _storedDetailFormPanelVisibility;
        /// <summary>
        /// Mirrors the browser panel's visibility on every VisibilityChanged, and is the visibility
        /// that SaveFormSettings writes.
        /// </summary>
        private DockVisibility _storedDocVisibility;
        /// <summary>
        /// Set once the stored detail geometry describes a real panel, whether from tracking, from
        /// a closed panel or from restored settings. It gates both applying that geometry to new
        /// panels and saving it. SaveFormSettings clears it after each save.
        /// </summary>
        private bool _storeDetailFormPanel;
        /// <summary>
        /// Order in which RestoreDetailFormsButton re-inserts detail commands into the detail menu.
        /// When it is null, no reordering takes place.
        /// </summary>
        private List<Guid> _detailFormIdList;
        /// <summary>
        /// Makes the body of CloseForm run at most once per instance, even when CloseForm is called
        /// again while closing or afterwards.
        /// </summary>
        private bool _isClosing;
        private System.ComponentModel.IContainer components;
        private Action actnCaptions;
        private BarAndDockingController barAndDockingController1;
        protected DockPanel browserDockPanel;
        protected PanelControl clientPanelControl;
        private ControlContainer dockPanel1_Container;
        protected DetailFormDockManager frmDockManager;
        protected AutoHideContainer hideContainerLeft;
        private ImageCollection leftPanelImages;

        /// <summary>
        /// Only builds the designer layout. No application, owner or mappings are set, so
        /// MasterMappings returns null and the designer's browser panel stays in place.
        /// </summary>
        public MultiForm()
        {
            InitializeComponent();
        }

        public MultiForm(IExtensibleApplication app, IPlugInForm ownerForm)
            : base(app)
        {
            _ownerForm = ownerForm;
            // Subscribed before InitializeComponent so that any parent change from then on redocks
            // a floating browser panel.
            ParentChanged += MultiForm_ParentChanged;
            InitializeComponent();
            Text = null;
            // Removes the designer-created browser panel. From then on a browser panel exists only
            // after PutFormOnTreePanel creates one through CreateTreeDockPanel. No forms are
            // hosted yet, so the notification calls inside it subscribe nothing.
            RemoveTreePanel();
            _masterMappings = new MasterDetailMappings(this);
        }

        /// <summary>
        /// Example: with both a master and a browser hosted, reading Caption returns the master's
        /// caption, and setting it changes only the master's caption, never the browser's.
        /// </summary>
        public override string Caption
        {
            get
            {
                if (_masterForm != null)
                    return _masterForm.Caption;
                if (_browserForm != null)
                    return _browserForm.Caption;
                return base.Caption;
            }
            set
            {
                if (_masterForm != null)
                    _masterForm.Caption = value;
                else if (_browserForm != null)
                    _browserForm.Caption = value;
                else
                    base.Caption = value;
            }
        }

        public override string TabText
        {
            get
            {
                if (_masterForm != null)
                    return _masterForm.TabText;
                if (_browserForm != null)
                    return _browserForm.TabText;
                return base.TabText;
            }
            set
            {
                if (_masterForm != null)
                    _masterForm.TabText = value;
                else if (_browserForm != null)
                    _browserForm.TabText = value;
                else
                    base.TabText = value;
            }
        }

        /// <summary>
        /// Unlike Caption and TabText, the owner form takes precedence here. With an owner present,
        /// the hosted forms' icons are neither read nor written through this property.
        /// </summary>
        protected override IPlugInFormIcon Icon
        {
            get
            {
                if (_ownerForm != null)
                    return _ownerForm.Icon;
                if (_masterForm != null)
                    return _masterForm.Icon;
                if (_browserForm != null)
                    return _browserForm.Icon;
                return base.Icon;
            }
            set
            {
                if (_ownerForm != null)
                    _ownerForm.Icon = value;
                else if (_masterForm != null)
                    _masterForm.Icon = value;
                else if (_browserForm != null)
                    _browserForm.Icon = value;
                else
                    base.Icon = value;
            }
        }

        public IPlugInForm BrowserForm
        {
            get { return _browserForm; }
        }

        public IPlugInForm MasterForm
        {
            get { return _masterForm; }
        }

        internal List<Guid> DetailFormIdList
        {
            get { return _detailFormIdList; }
            set { _detailFormIdList = value; }
        }

        /// <summary>
        /// Returns 0 while the collection does not exist yet, so SaveSettings and LoadSettings can
        /// loop over detail forms without forcing the collection to be created.
        /// </summary>
        internal int DetailFormsCount
        {
            get
            {
                if (_detailForms != null)
                    return _detailForms.Count;
                return 0;
            }
        }

        IPlugInForm IPlugInMultiForm.BrowserForm
        {
            get { return BrowserForm; }
        }

        IPlugInForm IPlugInMultiForm.MasterForm
        {
            get { return MasterForm; }
        }

        /// <summary>
        /// Creates the collection on first access and subscribes DetailForms_EventHandler exactly
        /// once, at creation. ProcessClipboardNotify reads the collection through this getter, so
        /// it can create an empty collection as a side effect.
        /// </summary>
        IPlugInDetailForms IPlugInMultiForm.DetailForms
        {
            get
            {
                if (_detailForms == null)
                {
                    _detailForms = new DetailForms(this);
                    _detailForms.EventHandler += DetailForms_EventHandler;
                }
                return _detailForms;
            }
        }

        public IMasterDetailMappings MasterMappings
        {
            get { return _masterMappings; }
        }

        /// <summary>
        /// Acts only when this form has just lost its parent and the browser panel exists and is
        /// floating. That panel is then docked back to the left and shown. The cast treats the
        /// sender as a MultiForm.
        /// </summary>
        private void MultiForm_ParentChanged(object sender, EventArgs e)
        {
            if (((MultiForm)sender).Parent != null)
                return;
            if (browserDockPanel == null || browserDockPanel.Dock != DockingStyle.Float)
                return;
            browserDockPanel.Dock = DockingStyle.Left;
            browserDockPanel.Show();
        }

        /// <summary>
        /// Empty override, so the base minimum-size check never runs for this container.
        /// </summary>
        protected override void CheckMinimumSize() { }

        /// <summary>
        /// Applies the theme to this form and its dock manager, then passes it on to each hosted
        /// form and to the detail forms collection when these exist.
        /// </summary>
        protected override void SetTheme(IApplicationTheme theme)
        {
            base.SetTheme(theme);
            theme.Apply(frmDockManager);
            if (_masterForm != null)
                _masterForm.SetTheme(theme);
            if (_browserForm != null)
                _browserForm.SetTheme(theme);
            if (_detailForms == null)
                return;
            _detailForms.SetTheme(theme);
        }

        /// <summary>
        /// Returns null in this class. Because it is internal and virtual, a derived class can
        /// supply parameters for a detail form.
        /// </summary>
        internal virtual IPlugInFormParams GetFormParams(DetailForm detailForm)
        {
            return null;
        }

        /// <summary>
        /// Marks the stored detail geometry for saving, then removes the detail form bound to the
        /// closed panel from the collection.
        /// </summary>
        private void DockPanel_ClosedPanel(object sender, DockPanelEventArgs e)
        {
            _storeDetailFormPanel = true;
            _detailForms.CloseDetailForm(e.Panel);
        }

        /// <summary>
        /// Detail commands are created with the detail form's Id as their item id (see
        /// CreateDetailFormItem), so the action id looks the form up directly. An unknown id
        /// returns null and is ignored.
        /// </summary>
        public void DetailForm_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            IPlugInDetailForm detailForm = _detailForms[e.Action.Id];
            if (detailForm == null)
                return;
            detailForm.ShowForm();
        }

        /// <summary>
        /// The command is always visible. It is enabled only when the master form is an
        /// IPlugInDataForm and is not a DataViewForm whose DataControl is a pivot grid. Example: a
        /// DataViewForm master showing a pivot grid disables every detail command.
        /// </summary>
        public void DetailForm_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            var plugInDataForm = MasterForm as IPlugInDataForm;
            DataViewForm dataViewForm = plugInDataForm as DataViewForm;
            if (dataViewForm != null && dataViewForm.DataControl is IPivotGridControl)
            {
                e.Action.Enabled = false;
            }
            else
            {
                e.Action.Enabled = plugInDataForm != null;
            }
            e.Action.Visible = true;
        }

        /// <summary>
        /// Collects what a new detail form needs to build its panel: this form, the dock manager,
        /// the close handler, the current size of this form and the tab caption.
        /// </summary>
        internal DetailFormCreateParams GetDetailFormCreateParams(DetailForm detailForm)
        {
            var createParams1 = new DetailFormCreateParams
            {
                MultiForm = this,
                DockManager = frmDockManager,
                PanelClosed = DockPanel_ClosedPanel,
                OwnerWidth = Width,
                OwnerHeight = Height,
                TabText = ((IPlugInDetailForm)detailForm).TabCaption
            };
            // The event owner is the master form when it handles plug-in events, otherwise the
            // browser form. When neither handles them, OwnerForm is left unset.
            if (_masterForm is IPlugInFormEvents)
            {
                createParams1.OwnerForm = _masterForm;
            }
            else if (_browserForm is IPlugInFormEvents)
            {
                createParams1.OwnerForm = _browserForm;
            }
            // Finds an existing panel on the side matching the detail form's dock, so that the new
            // panel can be tabbed into it. When none exists this is null.
            createParams1.ParentPanel = FindParentDockPanel(DockConverter.ToDockingStyle(detailForm.Dock));
            return createParams1;
        }

        /// <summary>
        /// Returns the first panel, in the dock manager's order, that is docked directly to this
        /// form on the given side, or whose parent container is docked to this form on that side.
        /// Returns null when no panel matches.
        /// </summary>
        protected DockPanel FindParentDockPanel(DockingStyle dock)
        {
            foreach (DockPanel dockPanel in frmDockManager.Panels)
            {
                if (dockPanel.Parent == this && dockPanel.Dock == dock)
                    return dockPanel;
                DockPanel parent = dockPanel.Parent as DockPanel;
                if (parent != null && parent.Parent == this && parent.Dock == dock)
                    return dockPanel;
            }
            return null;
        }

        /// <summary>
        /// Notifications are unsubscribed before the browser form is hidden, so hiding it does not
        /// route events through BrowserFormNotifyHandler. The finally block subscribes again for
        /// the master form, whatever happens here.
        /// </summary>
        protected internal void RemoveTreePanel()
        {
            if (browserDockPanel == null)
                return;
            try
            {
                ClearFormNotify();
                if (_browserForm != null)
                {
                    _browserForm.Visible = false;
                    if (_browserForm.FormState != PlugInFormState.Disposed)
                        _browserForm.HideForm();
                    _browserForm = null;
                }
                // IndexOf returns -1 when the panel is not a root panel, and the removal from
                // RootPanels is skipped in that case.
                int rootPanelIndex = frmDockManager.RootPanels.IndexOf(browserDockPanel);
                if (rootPanelIndex >= 0)
                {
                    frmDockManager.RootPanels.RemoveAt(rootPanelIndex);
                }
                frmDockManager.RemovePanel(browserDockPanel);
                browserDockPanel.Controls.Clear();
                browserDockPanel = null;
                // Removes the show-browser button from the master's bar commands, since the panel
                // it shows no longer exists.
                IBarManager btnsForm = MasterForm as IBarManager;
                if (btnsForm != null)
                    btnsForm.BarCommands.RemoveCommand(btnShowBrowserPanelName);
            }
            finally
            {
                SetFormNotify();
            }
        }

        /// <summary>
        /// Takes the field by reference so that the caller's field is nulled after the form is
        /// hidden and closed. A null form is left as it is.
        /// </summary>
        private static void RemoveOldChildForm(ref IPlugInForm form)
        {
            if (form == null)
                return;
            form.Visible = false;
            form.CloseForm();
            form = null;
        }

        /// <summary>
        /// Does nothing when a browser panel already exists. Otherwise it adds a left panel, wires
        /// its events and tabs it into an existing left-side panel if there is one.
        /// </summary>
        private void CreateTreeDockPanel()
        {
            if (browserDockPanel != null)
                return;
            browserDockPanel = frmDockManager.AddPanel(DockingStyle.Left);
            browserDockPanel.TabsPosition = TabsPosition.Top;
            browserDockPanel.ClosedPanel += BrowserDockPanel_ClosedPanel;
            browserDockPanel.VisibilityChanged += treeDockPanel_VisibilityChanged;
            ResetBrowserForm();
            DockPanel parentDockPanel = FindParentDockPanel(DockingStyle.Left);
            if (parentDockPanel != null)
                browserDockPanel.DockAsTab(parentDockPanel);
            else
                browserDockPanel.Dock = DockingStyle.Left;
            // The defaults are set first and the saved layout is applied after them, so saved
            // dock, bounds and visibility override the defaults.
            RestoreBrowserPanel(ExtensibleFormSettingsNode);
            browserDockPanel.Show();
        }

        private void ResetBrowserForm()
        {
            browserDockPanel.Dock = DockingStyle.Left;
            // A width of 235 pixels is used whenever no saved bounds are restored.
            browserDockPanel.Width = 235;
        }

        private void treeDockPanel_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            _storedDocVisibility = browserDockPanel.Visibility;
        }

        private void ShowBrowserDockPanel()
        {
            browserDockPanel.Show();
        }

        protected virtual void barBtnShowBrowserPanel_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            ShowBrowserDockPanel();
        }

        /// <summary>
        /// Enabled only when a browser panel exists and is currently hidden, so the button can
        /// never show a panel that is already visible.
        /// </summary>
        protected void barBtnShowBrowserPanel_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = browserDockPanel != null && !browserDockPanel.Visible;
        }

        public void AddFromAnother_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = ((IPlugInDataForm)BrowserForm).DataSource != null;
        }

        private static void BrowserDockPanel_ClosedPanel(object sender, DockPanelEventArgs e) { }

        
        /// <summary>
        /// Replaces the master form. The old master is hidden and closed first. A null form leaves
        /// the client panel without a master, and the finally block still ends the batched update.
        /// </summary>
        internal void PutFormInClientPanel(IPlugInForm form)
        {
            // BeginUpdate and EndUpdate are paired in try and finally, so every path, including
            // the early return, ends the batched layout update.
            barAndDockingController1.BeginUpdate();
            try
            {
                RemoveOldChildForm(ref _masterForm);
                if (form == null)
                    return;
                form.ShowForm(clientPanelControl);
                clientPanelControl.BringToFront();
                _masterForm = form;
                // Subscribes this form to the new master's notifications. The previous
                // subscriptions are dropped first, inside SetFormNotify.
                SetFormNotify();
                CreateBtn_ShowLeftPanel();
            }
            finally
            {
                barAndDockingController1.EndUpdate();
            }
        }

        /// <summary>
        /// Adds the show-browser button only when a browser exists and the master implements
        /// IBarManager. It is called from both placement methods, so whichever form is placed
        /// second creates the button. Example: the master is placed first while the browser is
        /// still null, so nothing happens; placing the browser then adds the button.
        /// </summary>
        public void CreateBtn_ShowLeftPanel()
        {
            if (BrowserForm == null || !(MasterForm is IBarManager))
                return;
            IBarCategory foldersToolBarCategory = GetFoldersToolBarCategory();
            if (foldersToolBarCategory == null)
                return;
            IBarManager masterForm = (IBarManager)MasterForm;            
            if (masterForm.BarCommands[btnShowBrowserPanelName] != null)
                return;
            // The button is created with an empty caption, and its tooltip is set from whatever
            // caption the command then reports.
            IBarCommand barCommand = masterForm.BarCommands.AddButtonCommand(btnShowBrowserPanelName, foldersToolBarCategory, "", false);
            barCommand.SetToolTip(barCommand.Caption, false);
            barCommand.IconGlyph = (Image)CommonResources.Resources["Folder"];            
            barCommand.ActionExecute += barBtnShowBrowserPanel_ItemClick;
            barCommand.ActionUpdate += barBtnShowBrowserPanel_ItemUpdate;
            // Also adds the button to the master's popup menu, which gives the panel a second way
            // to be shown.
            masterForm.BarPopupMenu.AddCommand(barCommand.ItemId, Guid.Empty, false);
        }
        
        /// <summary>
        /// The old browser is closed before the panel is created or reused, and the new form is
        /// shown inside it. The panel's text and image then follow the new form.
        /// </summary>
        public void PutFormOnTreePanel(IPlugInForm form)
        {
            barAndDockingController1.BeginUpdate();
            try
            {
                RemoveOldChildForm(ref _browserForm);
                CreateTreeDockPanel();
                form.ShowForm(browserDockPanel);
                _browserForm = form;
                browserDockPanel.Text = _browserForm.Caption;
                // The browser icon is appended to the image collection, and the panel's
                // ImageIndex refers to the index it was given.
                if (_browserForm.Icon != null)
                {
                    browserDockPanel.ImageIndex = leftPanelImages.Images.Add(_browserForm.Icon.Bitmap);
                }
                SetFormNotify();
                CreateBtn_ShowLeftPanel();
            }
            finally
            {
                barAndDockingController1.EndUpdate();
            }
        }

        /// <summary>
        /// Removes this form's handlers from the hosted forms that raise plug-in events. It is
        /// called before every subscription and during panel removal.
        /// </summary>
        private void ClearFormNotify()
        {
            if (_browserForm is IPlugInFormEvents)
                ((IPlugInFormEvents)_browserForm).EventHandler -= BrowserFormNotifyHandler;
            if (_masterForm is IPlugInFormEvents)
                ((IPlugInFormEvents)_masterForm).EventHandler -= MasterFormNotifyHandler;
        }

        private void SetFormNotify()
        {
            // Clearing first means each handler is attached to a form at most once, even though
            // this method runs after every placement.
            ClearFormNotify();
            if (_browserForm is IPlugInFormEvents)
                ((IPlugInFormEvents)_browserForm).EventHandler += BrowserFormNotifyHandler;
            if (_masterForm is IPlugInFormEvents)
                ((IPlugInFormEvents)_masterForm).EventHandler += MasterFormNotifyHandler;
        }

        /// <summary>
        /// Routes the master form's notifications. Caption and hint changes are raised again on the
        /// owner form, with the owner as the form in the arguments. ShowForm goes to detail
        /// activation through NotifyPlugInForm. Parameter, clip and folder requests go to the owner,
        /// cast to PlugInForm. GetFormParams goes to the browser. Other event types are ignored.
        /// </summary>
        private void MasterFormNotifyHandler(object sender, PlugInFormEventArgs e)
        {
            switch (e.Event)
            {
                case PlugInFormEventType.CaptionChanged:
                    ((IPlugInFormEvents)_ownerForm).NotifyPlugInForm(sender, new PlugInFormEventArgsCode(PlugInFormEventType.CaptionChanged, _ownerForm));
                    break;
                case PlugInFormEventType.FormHintChanged:
                    ((IPlugInFormEvents)_ownerForm).NotifyPlugInForm(sender, new PlugInFormEventArgsCode(PlugInFormEventType.FormHintChanged, _ownerForm));
                    break;
                case PlugInFormEventType.ShowForm:
                    NotifyPlugInForm(sender, e);
                    break;
                case PlugInFormEventType.UnBindForm:
                    NotifyUnBindDetailForm();
                    break;
                case PlugInFormEventType.ProcessDetailFormParamsReq:
                    ((PlugInForm)_ownerForm).PrepareDetailFormParams(e);
                    break;
                case PlugInFormEventType.SetFolderID:
                case PlugInFormEventType.SetCurrentItemClip:
                    ((PlugInForm)_ownerForm).NotifyPlugInForm(sender, e);
                    break;
                case PlugInFormEventType.GetFormParams:
                    var plugInFormEvents1 = _browserForm as IPlugInFormEvents;
                    if(plugInFormEvents1 == null)
                        break;
                    plugInFormEvents1.NotifyPlugInForm(sender, e);
                    break;
                case PlugInFormEventType.GetMasterPlugInForm:
                    // Passes the master as the sender, so NotifyPlugInForm answers with the
                    // browser form, or with the owner form when there is no browser.
                    NotifyPlugInForm(_masterForm, e);
                    break;
                // A hosted form's OwnerForm asks this; its owner is the plug-in form holding this multi-form.
                case PlugInFormEventType.GetOwnerForm:
                    e.PlugInForm = _ownerForm;
                    break;
            }
        }

        /// <summary>
        /// Routes the notifications of detail forms. ShowForm and UnBindForm go to
        /// NotifyPlugInForm. Parameter and clip requests go to the master when it handles events,
        /// and otherwise to the browser. GetMasterPlugInForm is answered directly with the master,
        /// which can be null.
        /// </summary>
        internal void DetailFormNotifyHandler(object sender, PlugInFormEventArgs e)
        {
            switch (e.Event)
            {
                case PlugInFormEventType.ShowForm:
                    NotifyPlugInForm(sender, e);
                    break;
                case PlugInFormEventType.UnBindForm:
                    NotifyPlugInForm(sender, e);
                    break;
                case PlugInFormEventType.GetFormParams:
                case PlugInFormEventType.ProcessCurrentItemClipFromDetail:
                    var plugInFormEvents1 = _masterForm as IPlugInFormEvents;
                    if(plugInFormEvents1 != null)
                    {
                        plugInFormEvents1.NotifyPlugInForm(sender, e);
                        // Breaking here means that, when the master handles these requests, the
                        // browser never receives them.
                        break;
                    }
                    var plugInFormEvents2 = _browserForm as IPlugInFormEvents;
                    if(plugInFormEvents2 == null)
                        break;
                    plugInFormEvents2.NotifyPlugInForm(sender, e);
                    break;
                case PlugInFormEventType.GetMasterPlugInForm:
                    e.PlugInForm = _masterForm;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Routes the browser form's notifications. Scroll notices and parameter requests gain the
        /// mappings object and then go to the master. GetMasterPlugInForm is answered by
        /// NotifyPlugInForm with the owner form. ShowForm goes to detail activation.
        /// </summary>
        private void BrowserFormNotifyHandler(object sender, PlugInFormEventArgs e)
        {
            switch (e.Event)
            {
                case PlugInFormEventType.Scroll:
                case PlugInFormEventType.GetFormParams:
                case PlugInFormEventType.ProcessDetailFormParamsReq:
                    // The indexer's result is used without a check, so the request parameters must
                    // already contain a MasterMappings entry.
                    e.FormParams["MasterMappings"].Value = _masterMappings;
                    var plugInFormEvents = _masterForm as IPlugInFormEvents;
                    if(plugInFormEvents == null)
                        break; 
                    plugInFormEvents.NotifyPlugInForm(sender, e);
                    break;
                case PlugInFormEventType.GetMasterPlugInForm:
                    NotifyPlugInForm(_browserForm, e);
                    break;
                case PlugInFormEventType.GetOwnerForm:
                    e.PlugInForm = _ownerForm;
                    break;
                case PlugInFormEventType.ShowForm:
                    NotifyPlugInForm(sender, e);
                    break;
                 default:
                    break;
            }
        }

        /// <summary>
        /// ShowForm and UnBindForm end here when a detail form handles them, and otherwise fall
        /// through to the broadcast below. GetMasterPlugInForm resolves the chain browser to owner,
        /// and master to browser or owner. Any other sender leaves the result unchanged.
        /// UnBindFormRequest goes only to the browser and the master.
        /// </summary>
        public override void NotifyPlugInForm(object sender, PlugInFormEventArgs e)
        {
            switch (e.Event)
            {
                case PlugInFormEventType.ShowForm:
                    if (_detailForms != null && _detailForms.ActivateDetailForm(e.PlugInForm))
                        return;
                    break;
                case PlugInFormEventType.UnBindForm:
                    if (_detailForms != null && _detailForms.UnBindDetailForm(e.PlugInForm))
                        return;
                    break;
                case PlugInFormEventType.GetMasterPlugInForm:
                    if (sender == _browserForm)
                        e.PlugInForm = _ownerForm;
                    else if (sender == _masterForm)
                        e.PlugInForm = _browserForm ?? _ownerForm;
                    return;
                case PlugInFormEventType.UnBindFormRequest:
                    var plugInFormEvents1 = _browserForm as IPlugInFormEvents;
                    if(plugInFormEvents1 != null)
                        plugInFormEvents1.NotifyPlugInForm(sender, e);
                    var plugInFormEvents2 = _masterForm as IPlugInFormEvents;
                    if(plugInFormEvents2 != null)
                        plugInFormEvents2.NotifyPlugInForm(sender, e);
                    return;
            }
            // The base form is told only about events from a hosted form. Both hosted forms then
            // receive the event as well, including the one that sent it.
            if (sender == _browserForm || sender == _masterForm)
                base.NotifyPlugInForm(sender, e);
            var plugInFormEvents = _browserForm as IPlugInFormEvents;
            if (plugInFormEvents != null)
                plugInFormEvents.NotifyPlugInForm(sender, e);
            var plugInFormEvents3 = _masterForm as IPlugInFormEvents;
            if (plugInFormEvents3 != null)
                plugInFormEvents3.NotifyPlugInForm(sender, e);
        }

        /// <summary>
        /// Sends the given object to the browser form as a SetCurrentItemClip event. Nothing is
        /// sent when there is no browser or it does not handle events.
        /// </summary>
        protected void NotifySetFolderID(BizObject bizObject)
        {
            if (BrowserForm == null)
                return;
            var plugInFormEvents = BrowserForm as IPlugInFormEvents;
            if(plugInFormEvents == null)
                return;
            plugInFormEvents.NotifyPlugInForm(this, new PlugInFormEventArgsCode(PlugInFormEventType.SetCurrentItemClip, bizObject));
        }

        /// <summary>
        /// Passes the master's current item to the browser. Nothing happens when the master is not
        /// an IPlugInDataForm.
        /// </summary>
        public void SetFolder_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            var plugInDataForm = MasterForm as IPlugInDataForm;
            if (plugInDataForm != null)
                NotifySetFolderID(plugInDataForm.CurrentItem);
        }

        public void SetFolder_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            e.Action.Enabled = BrowserForm != null;
        }

        /// <summary>
        /// Returns the Folders category of the master's bar manager, and adds it with the given
        /// caption on first use. Returns null when there is no master or it has no bar manager.
        /// </summary>
        public IBarCategory GetFoldersToolBarCategory()
        {
            if (MasterForm == null)
                return null;
            var barManager = MasterForm as IBarManager;
            if (barManager == null)
                return null;
            return barManager.BarCategories[CategoryConst.Folders] ?? barManager.BarCategories.Add(CategoryConst.Folders, "طربق");
        }

        /// <summary>
        /// Shows the detail menu command when detail forms exist or the owner form can attach one,
        /// and removes it otherwise. The menu and its category are created only once and reused
        /// after that.
        /// </summary>
        private void CheckDetailFormsButton()
        {
            var barManager1 = GetDetailFormsOwner() as IBarManager;
            if(barManager1 == null)
                return;
            IBarCategory barCategory = barManager1.BarCategories[CategoryConst.DetailFormsCatID];
            IBarCommand barCommand = barManager1.BarCommands[DetailFormsBtnID];
            // Example: with no detail forms and an owner whose CanAttachForm returns false, the
            // else branch removes the command.
            if ((_detailForms != null && _detailForms.Count > 0) || (_ownerForm is PlugInForm && ((PlugInForm)_ownerForm).CanAttachForm()))
            {
                if (barCategory == null)
                    barCategory = barManager1.BarCategories.Add(CategoryConst.DetailFormsCatID, "ضةإءضرئلرً");
                if (barCommand == null)
                {
                    barCommand = barManager1.BarCommands.AddMenuCommand(DetailFormsBtnID, barCategory, CategoryConst.DetailFormsCaption, false);
                    barCommand.PaintStyle = BarCommandPaintStyle.CaptionGlyph;
                    barCommand.IconGlyph = (Image)CommonResources.Resources["DetailFormsBtnImg"];
                    barCommand.Visible = true;
                    barCommand.ToolTip = CategoryConst.DetailFormsCaption;
                    barManager1.MainToolBar.AddCommand(barCommand.ItemId, Guid.Empty, true);
                }
            }
            else
            {
                if (barCommand != null)
                    barManager1.BarCommands.RemoveCommand(barCommand.ItemId);
                if (barCategory != null)
                    barManager1.BarCategories.Remove(CategoryConst.DetailFormsCatID);
            }
            IPlugInForm detailFormsOwner = GetDetailFormsOwner();
            if (detailFormsOwner == null)
                return;
            var barManager2 = detailFormsOwner as IBarManager;
            if (barManager2 == null)
                return;
            // Removing the handler before adding it keeps exactly one subscription, however often
            // this method runs.
            barManager2.EventHandler -= DetailFormsOwner_BarManagerEventHandler;
            barManager2.EventHandler += DetailFormsOwner_BarManagerEventHandler;            
        }

        /// <summary>
        /// Rebuilds the detail menu from scratch. The category and command are removed,
        /// CheckDetailFormsButton decides whether to recreate them, and one item is added back per
        /// detail form. The split button is then moved from the main toolbar into the menu, after
        /// the items are reordered.
        /// </summary>
        public void ResetDetailFormsButton()
        {
            var detailFormsOwner = GetDetailFormsOwner() as IBarManager;
            if (detailFormsOwner == null)
                return;
            detailFormsOwner.BarCategories.Remove(CategoryConst.DetailFormsCatID);
            detailFormsOwner.BarCommands.RemoveCommand(DetailFormsBtnID);
            // This recreates the category and menu command only when there is something to show.
            // Otherwise the command lookup below returns null and the method stops.
            CheckDetailFormsButton();
            if (_detailForms != null)
            {
                foreach (IPlugInDetailForm plugInDetailForm in _detailForms)
                {
                    // Each call first removes any existing command with the same id, so rebuilding
                    // never duplicates an item.
                    CreateDetailFormItem(plugInDetailForm.Id);
                }
            }
            var barCommand = detailFormsOwner.BarCommands[DetailFormsBtnID];
            if (barCommand == null)
                return;
            detailFormsOwner.MainToolBar.RemoveCommand(MenuSplitButtonById);
            if (detailFormsOwner.BarCommands[MenuSplitButtonById] != null)
            {
                RestoreDetailFormsButton();
                barCommand.AddCommand(MenuSplitButtonById, Guid.Empty, true);
            }
        }

        /// <summary>
        /// Moves the commands listed in DetailFormIdList out of the main toolbar and the menu, then
        /// adds them back in list order. Each is placed using the item that follows the split
        /// button as the position argument, or Guid.Empty when the split button is missing or last.
        /// </summary>
        private void RestoreDetailFormsButton()
        {
            if (DetailFormIdList == null)
                return;
            var detailFormsOwner = GetDetailFormsOwner() as IBarManager;
            if (detailFormsOwner == null)
                return;
            var barCommand = detailFormsOwner.BarCommands[DetailFormsBtnID];
            if (barCommand == null)
                return;
            foreach (Guid detailFormId in DetailFormIdList)
            {
                detailFormsOwner.MainToolBar.RemoveCommand(detailFormId);
                barCommand.RemoveCommand(detailFormId);
            }
            var empty = Guid.Empty;
            for (int index = 0; index < barCommand.Count; ++index)
            {
                // The ids are compared as strings, ignoring case and using the invariant culture,
                // because MenuSplitButtonById is compared in its string form.
                if (string.Compare(barCommand[index].ItemId.ToString(), MenuSplitButtonById, true, CultureInfo.InvariantCulture) == 0)
                {
                    if (index >= barCommand.Count - 1)
                        break;
                    empty = barCommand[index + 1].ItemId;
                    break;
                }
            }
            foreach (Guid detailFormId in DetailFormIdList)
            {
                // The result is used without a check, so every id in the list must belong to a
                // current detail form.
                IPlugInDetailForm detailForm = _detailForms[detailFormId];
                barCommand.AddCommand(detailFormId, empty, detailForm.BeginGroup);
            }
        }

        /// <summary>
        /// Reacts only to Repaint events, and rebuilds the detail menu after each repaint of the
        /// owner's bars.
        /// </summary>
        private void DetailFormsOwner_BarManagerEventHandler(object sender, BarManagerEventArgs e)
        {
            if (e.EventType != BarManagerEventType.Reset)
                return;
            ResetDetailFormsButton();
        }

        /// <summary>
        /// The master takes precedence over the browser. Every bar-command method uses this owner,
        /// so all detail commands land on the same form.
        /// </summary>
        private IPlugInForm GetDetailFormsOwner()
        {
            if (_masterForm is IBarManager)
                return _masterForm;
            if (_browserForm is IBarManager)
                return _browserForm;
            return null;
        }


        public IPlugInForm OwnerForm
        {
            get { return _ownerForm; }
        }

        /// <summary>
        /// With a browser present, a copy of the parameters is written into the master's existing
        /// parameters, and the browser is opened with that copy; the master is not opened here.
        /// Without a browser, the master is opened with a fresh copy. The visible detail forms are
        /// then opened in both cases.
        /// </summary>
        protected override void OpenForm(IPlugInFormParams formParams)
        {
            base.OpenForm(formParams);
            if (_browserForm != null)
            {
                var formParams1 = new PlugInFormParams(formParams);
                if (_masterForm != null && _masterForm.FormParams != null)
                    ((PlugInFormParams)_masterForm.FormParams).Assign(formParams1);
                _browserForm.OpenForm(formParams1);
            }
            else
            {
                if (_masterForm != null)
                {
                    var plugInFormParams = new PlugInFormParams();
                    plugInFormParams.Assign(formParams);
                    _masterForm.OpenForm(plugInFormParams);
                }
            }
            if (_detailForms == null)
                return;
            _detailForms.OpenVisible();
        }

        /// <summary>
        /// Copies the browser's caption to its panel only when the two differ, then asks every
        /// detail form to refresh its own caption.
        /// </summary>
        private void actnCaptions_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (_browserForm != null && browserDockPanel.Text != _browserForm.Caption)
                browserDockPanel.Text = _browserForm.Caption;
            if (_detailForms == null)
                return;
            foreach (DetailForm detailForm in _detailForms)
            {
                detailForm.UpdateCaption();
            }
        }

        public override PlugInFormShowResult ShowDialog()
        {
            barAndDockingController1.BeginUpdate();
            try
            {
                return base.ShowDialog();
            }
            finally
            {
                barAndDockingController1.EndUpdate();
            }
        }

        /// <summary>
        /// After the base form is shown as the root form, the parent control is tagged with the
        /// owner form and the master is shown again in its own parent control. The master must not
        /// be null here.
        /// </summary>
        public override void ShowRootForm()
        {
            barAndDockingController1.BeginUpdate();
            try
            {
                base.ShowRootForm();
                if (((IPlugInForm)this).ParentControl != null)
                    ((IPlugInForm)this).ParentControl.Tag = _ownerForm;
                if (_masterForm.ParentControl != null)
                    _masterForm.ShowForm(_masterForm.ParentControl);
            }
            finally
            {
                barAndDockingController1.EndUpdate();
            }
        }

        /// <summary>
        /// Follows the same order as ShowRootForm, for a floating form docked with the given style.
        /// </summary>
        public override void ShowFloatingForm(DockStyle dock)
        {
            barAndDockingController1.BeginUpdate();
            try
            {
                base.ShowFloatingForm(dock);
                if (((IPlugInForm)this).ParentControl != null)
                    ((IPlugInForm)this).ParentControl.Tag = _ownerForm;
                if (_masterForm.ParentControl != null)
                    _masterForm.ShowForm(_masterForm.ParentControl);
            }
            finally
            {
                barAndDockingController1.EndUpdate();
            }
        }

        /// <summary>
        /// Only when this form is floating, the master is shown again in its parent control after
        /// focus is set.
        /// </summary>
        protected override void SetFocus()
        {
            base.SetFocus();
            if (((IPlugInForm)this).FormState == PlugInFormState.Floating && _masterForm != null)
                _masterForm.ShowForm(_masterForm.ParentControl);
        }

        /// <summary>
        /// Runs the base save first, and stops when the form is already disposed. Only the browser
        /// panel's live bounds and dock are read; its visibility comes from the mirrored field.
        /// </summary>
        public override void SaveFormSettings(IExtensibleSettingsNode formNode)
        {
            base.SaveFormSettings(formNode);
            if (IsDisposed)
                return;
            if (browserDockPanel != null)
            {
                formNode.StoreValue("BrowserDockPanelBounds", browserDockPanel.Bounds);
                formNode.StoreValue("BrowserDockPanelDock", browserDockPanel.Dock);
                formNode.StoreValue("BrowserDockPanelVisibility", _storedDocVisibility);
            }
            // Detail geometry is written only when it has a non-zero height and was marked as
            // changed. The width and height are also stored as fractions of the form's size; for
            // example, 300 pixels on a form 1200 pixels wide gives 0.25.
            if (_storedDetailFormPanelBounds.Height != 0 && _storeDetailFormPanel)
            {
                formNode.StoreValue("DetailFormPanelBounds", _storedDetailFormPanelBounds);
                formNode.StoreValue("DetailFormPanelDock", _storedDetailFormPanelDock);
                formNode.StoreValue("DetailFormPanelVisibility", _storedDetailFormPanelVisibility);
                formNode.StoreValue("DetailFormPanelWidth", _storedDetailFormPanelBounds.Width / (float)Width);
                formNode.StoreValue("DetailFormPanelHeight", _storedDetailFormPanelBounds.Height / (float)Height);
            }
            var browserForm = BrowserForm as IExtensibleFormSettings;
            if (browserForm != null)
                browserForm.Save(formNode.AddNode("BrowserForm"));
            var masterForm = MasterForm as IExtensibleFormSettings;
            if (masterForm != null)
                masterForm.Save(formNode.AddNode("MasterForm"));
            // Cleared so that the detail geometry is not written again until a panel changes,
            // closes or is restored.
            _storeDetailFormPanel = false;
        }

        /// <summary>
        /// The base restore and the restore for this form both run inside one batched dock update.
        /// </summary>
        public override void RestoreFormSettings(IExtensibleSettingsNode formNode)
        {
            barAndDockingController1.BeginUpdate();
            try
            {
                base.RestoreFormSettings(formNode);
                RestoreSettingsMultiForm(formNode);
            }
            finally
            {
                barAndDockingController1.EndUpdate();
            }
        }

        /// <summary>
        /// The detail geometry counts as present only when the bounds key exists. Dock and
        /// visibility are then read if saved, and the flag is set so that the next detail panel
        /// uses them. The fraction values written by SaveFormSettings are not read here.
        /// </summary>
        private void RestoreSettingsMultiForm(IExtensibleSettingsNode formNode)
        {
            RestoreBrowserPanel(formNode);
            object storedValue = formNode.RestoreValue("DetailFormPanelBounds");
            if (storedValue != null)
            {
                _storedDetailFormPanelBounds = (Rectangle)storedValue;
                storedValue = formNode.RestoreValue("DetailFormPanelVisibility");
                if (storedValue != null)
                    _storedDetailFormPanelVisibility = (DockVisibility)storedValue;
                storedValue = formNode.RestoreValue("DetailFormPanelDock");
                if (storedValue != null)
                    _storedDetailFormPanelDock = (DockingStyle)storedValue;
                _storeDetailFormPanel = true;
            }
            var browserFormNode = formNode["BrowserForm"];
            if (browserFormNode != null)
            {
                var browserForm = BrowserForm as IExtensibleFormSettings;
                if (browserForm != null)
                    browserForm.Restore(browserFormNode);
            }
            var masterFormNode = formNode["MasterForm"];
            if (masterFormNode != null)
            {
                var masterForm = MasterForm as IExtensibleFormSettings;
                if (masterForm != null)
                    masterForm.Restore(masterFormNode);
            }
            // Hosted forms restore first, then the detail menu is rebuilt, so it reflects the
            // restored state.
            ResetDetailFormsButton();
        }

        /// <summary>
        /// Returns when there is no settings node or no browser panel. Otherwise dock, then bounds,
        /// then visibility are applied, each only when saved, so the stored rectangle is the last
        /// size set.
        /// </summary>
        private void RestoreBrowserPanel(IExtensibleSettingsNode formNode)
        {
            if (formNode == null)
                return;
            object storedValue = formNode.RestoreValue("BrowserDockPanelDock");
            if (browserDockPanel == null)
                return;
            if (storedValue != null)
            {
                browserDockPanel.Dock = (DockingStyle)storedValue;
            }
            storedValue = formNode.RestoreValue("BrowserDockPanelBounds");
            if (storedValue != null)
                browserDockPanel.Bounds = (Rectangle)storedValue;
            storedValue = formNode.RestoreValue("BrowserDockPanelVisibility");
            if (storedValue == null)
                return;
            browserDockPanel.Visibility = (DockVisibility)storedValue;
            // The mirror is taken from the panel after assignment, so the next save writes the
            // visibility the panel actually took.
            _storedDocVisibility = browserDockPanel.Visibility;
        }

        /// <summary>
        /// Creates a dock panel for a hosted plug-in form. With a parent panel and a non-floating
        /// dock, the panel is added at a point far off-screen and at once tabbed into the parent.
        /// Its float location is set to the parent's position in screen coordinates, which is where
        /// it appears if it is later floated.
        /// </summary>
        private DockPanel InternalCreateDockPanel(
            DockPanel parentPanel,
            IPlugInForm plugInForm,
            DockingStyle dock)
        {
            DockPanel dockPanel;
            if (parentPanel != null && dock != DockingStyle.Float)
            {
                dockPanel = frmDockManager.AddPanel(new Point(-10000, -10000));
                dockPanel.DockAsTab(parentPanel);
                dockPanel.FloatLocation = parentPanel.PointToScreen(Point.Empty);
            }
            else
            {
                dockPanel = frmDockManager.AddPanel(dock);
            }
            ((DetailFormDockPanel)dockPanel).PlugInForm = plugInForm;
            // Stored geometry is applied to every new panel once it has been marked. A zero height
            // becomes 150 pixels.
            if (_storeDetailFormPanel)
            {
                dockPanel.Dock = _storedDetailFormPanelDock;
                dockPanel.Bounds = _storedDetailFormPanelBounds;
                dockPanel.Visibility = _storedDetailFormPanelVisibility;
                if (dockPanel.Bounds.Height == 0)
                    dockPanel.Height = 150;
                // The ratios come from the panel's bounds after assignment. Example: on a 1000 by
                // 800 form, a panel 900 by 300 gives 0.9 and 0.375, so the stored width becomes
                // 500 while the height stays 300.
                double widthRatio = dockPanel.Bounds.Width / (float)Width;
                double heightRatio = dockPanel.Bounds.Height / (float)Height;
                if (_storedDetailFormPanelDock != DockingStyle.Float)
                {
                    if (widthRatio > 0.8)
                        _storedDetailFormPanelBounds.Width = Width / 2;
                    if (heightRatio > 0.8)
                        _storedDetailFormPanelBounds.Height = Height / 2;
                    // After halving, the stored size is clamped to the form's size and applied
                    // again. Floating panels keep their stored bounds unchanged.
                    if (_storedDetailFormPanelBounds.Width > Width)
                        _storedDetailFormPanelBounds.Width = Width;
                    if (_storedDetailFormPanelBounds.Height > Height)
                        _storedDetailFormPanelBounds.Height = Height;
                    dockPanel.Bounds = _storedDetailFormPanelBounds;
                }
            }
            // Processes queued window messages before the tracking handlers are attached, so panel
            // events raised while these messages are processed do not reach the handlers below.
            System.Windows.Forms.Application.DoEvents();
            dockPanel.Text = TranslateHelper.GetValue("α");
            // These handlers copy the panel's geometry into the shared stored fields whenever it
            // moves, resizes or becomes visible.
            dockPanel.VisibilityChanged += Panel_VisibilityChanged;
            dockPanel.Resize += Panel_Resize;
            dockPanel.DockChanged += Panel_DockChanged;
            return dockPanel;
        }

        /// <summary>
        /// The cast converts by underlying value, so each DockStyle member becomes the DockingStyle
        /// member with the same number. Detail panels also get the close handler that removes their
        /// detail form.
        /// </summary>
        internal DockPanel CreateDockPanel(DockPanel parentPanel, IPlugInForm plugInForm, DockStyle dock)
        {
            var dock1 = (DockingStyle)dock;
            DockPanel dockPanel = InternalCreateDockPanel(parentPanel, plugInForm, dock1);
            dockPanel.ClosedPanel += DockPanel_ClosedPanel;
            return dockPanel;
        }

        /// <summary>
        /// Hides the plug-in form kept in the closed panel's Tag. Nothing happens when the Tag
        /// holds no plug-in form.
        /// </summary>
        private static void PlugInFormDockPanel_ClosedPanel(object sender, DockPanelEventArgs e)
        {
            var name = e.Panel.Tag as IPlugInForm;
            if (name == null)
                return;
            name.HideForm();
        }

        /// <summary>
        /// Gets the form from the application by its type's name, opens it with the given
        /// parameters, and docks it on the given side without a parent panel. Stored detail
        /// geometry, when marked, applies to this panel as well.
        /// </summary>
        protected void ShowPlugInFormAsDock(Type formType, IPlugInFormParams formParams, DockingStyle dock)
        {
            IPlugInForm form = ((IExtensibleForms)((IPlugInForm)this).ExtensibleApplication).GetForm(formType.ToString(), true);
            form.OpenForm(formParams);
            DockPanel dockPanel = this.InternalCreateDockPanel(null, form, dock);
            dockPanel.ClosedPanel += PlugInFormDockPanel_ClosedPanel;
            form.ShowForm(dockPanel);
            dockPanel.Show();
        }

        private void Panel_DockChanged(object sender, EventArgs e)
        {
            GetDockPanelVisualParameters(sender);
        }

        private void Panel_Resize(object sender, EventArgs e)
        {
            GetDockPanelVisualParameters(sender);
        }

        /// <summary>
        /// Hidden states are ignored, so the stored visibility and geometry keep the panel's last
        /// visible state.
        /// </summary>
        private void Panel_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            if (e.Visibility == DockVisibility.Hidden)
                return;
            _storedDetailFormPanelVisibility = e.Visibility;
            GetDockPanelVisualParameters(sender);
        }

        /// <summary>
        /// Every detail panel writes to this one shared slot, so the panel that changed last
        /// determines what is saved and what the next panel uses.
        /// </summary>
        private void GetDockPanelVisualParameters(object sender)
        {
            _storedDetailFormPanelBounds = ((DockPanel)sender).Bounds;
            _storedDetailFormPanelDock = ((DockPanel)sender).Dock;
            _storeDetailFormPanel = true;
        }

        /// <summary>
        /// Removes the split button from the owner's bars. It then unsubscribes every handler from
        /// the detail forms, the master and the browser before closing any of them, so that closing
        /// raises no routed notifications. Detail forms, the master, the browser, the base form and
        /// the owner are then closed, in that order.
        /// </summary>
        public override void CloseForm()
        {
            if (_isClosing)
                return;
            _isClosing = true;
            var detailFormsOwner = GetDetailFormsOwner() as IBarManager;
            if (detailFormsOwner != null)
            {
                detailFormsOwner.MainToolBar.RemoveCommand(MenuSplitButtonById);
                detailFormsOwner.BarCommands.RemoveCommand(MenuSplitButtonById);
            }
            if (_detailForms != null)
            {
                foreach (DetailForm detailForm in _detailForms)
                {
                    if (detailForm.PlugInForm != null)
                    {
                        var plugInFormEvents = detailForm.PlugInForm as IPlugInFormEvents;
                        if (plugInFormEvents != null)
                            plugInFormEvents.EventHandler -= DetailFormNotifyHandler;
                    }
                }
            }
            if (MasterForm != null)
            {
                var masterForm = MasterForm as IPlugInFormEvents;
                if (masterForm != null)
                    masterForm.EventHandler -= MasterFormNotifyHandler;
            }
            if (BrowserForm != null)
            {
                var plugInFormEvents = BrowserForm as IPlugInFormEvents;
                if (plugInFormEvents != null)
                    plugInFormEvents.EventHandler -= BrowserFormNotifyHandler;
            }
            if (_detailForms != null)
            {
                foreach (DetailForm detailForm in _detailForms)
                {
                    if (detailForm.PlugInForm != null)
                        detailForm.CloseForm();
                }
                // The collection is dropped after its forms are closed. A later access through the
                // interface getter would create a new, empty collection.
                _detailForms = null;
            }
            if (MasterForm != null)
                MasterForm.CloseForm();
            if (BrowserForm != null)
                BrowserForm.CloseForm();
            base.CloseForm();
            if (_ownerForm == null)
                return;
            _ownerForm.CloseForm();
            _ownerForm = null;
        }

        /// <summary>
        /// Offers the clipboard event to the browser, then to the master, then to each detail form
        /// in order, and stops at the first that marks it as processed.
        /// </summary>
        protected override void ProcessClipboardNotify(PlugInFormEventArgs e)
        {
            var plugInFormEvents1 = _browserForm as IPlugInFormEvents;
            if (plugInFormEvents1 != null)
            {
                plugInFormEvents1.NotifyPlugInForm(this, e);
                if (e.Processed)
                    return;
            }
            var plugInFormEvents2 = _masterForm as IPlugInFormEvents;
            if (plugInFormEvents2 != null)
            {
                plugInFormEvents2.NotifyPlugInForm(this, e);
                if (e.Processed)
                    return;
            }
            for (int index = 0; index < ((IPlugInMultiForm)this).DetailForms.Count; ++index)
            {
                IPlugInDetailForm plugInDetailForm = ((IPlugInMultiForm)this).DetailForms[index];
                if (plugInDetailForm.PlugInForm != null)
                {
                    var plugInFormEvents3 = plugInDetailForm.PlugInForm as IPlugInFormEvents;
                    if (plugInFormEvents3 != null)
                    {
                        plugInFormEvents3.NotifyPlugInForm(this, e);
                        if (e.Processed)
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the detail menu in step with the collection. An addition makes sure the menu
        /// exists before adding the item, a deletion removes the item, a change of an item
        /// only checks the menu again, and ResetMenu rebuilds everything.
        /// </summary>
        internal void DetailForms_EventHandler(object sender, DetailFormsEventArgs e)
        {
            switch (e.EventType)
            {
                case DetailFormsEventType.ItemAdded:
                    // Must run before CreateDetailFormItem. That method casts the menu command
                    // without a check, and the collection is no longer empty at this point, so the
                    // menu command exists.
                    CheckDetailFormsButton();
                    CreateDetailFormItem(e.ItemID);
                    break;
                case DetailFormsEventType.ItemChanged:
                    CheckDetailFormsButton();
                    break;
                case DetailFormsEventType.ItemDeleted:
                    CheckDetailFormsButton();
                    DeleteDetailFormItem(e.ItemID);
                    break;
                case DetailFormsEventType.Refresh:
                    ResetDetailFormsButton();
                    break;
            }
        }

        /// <summary>
        /// Removes the command whose id equals the detail form's id from the owner's bar commands.
        /// </summary>
        private void DeleteDetailFormItem(Guid itemId)
        {
            IPlugInForm ownerForm = GetDetailFormsOwner();
            if (ownerForm == null)
                return;
            var barManager = ownerForm as IBarManager;
            if (barManager == null)
                return;
            barManager.BarCommands.RemoveCommand(itemId);
        }

        /// <summary>
        /// Adds a button command with the detail form's id, captioned and tooltipped with its tab
        /// caption, to the detail menu. A command with the same id is removed first, so repeated
        /// rebuilds replace the button instead of duplicating it.
        /// </summary>
        private void CreateDetailFormItem(Guid itemId)
        {
            IPlugInForm ownerForm = GetDetailFormsOwner();
            if (ownerForm == null)
                return;
            var barManager = ownerForm as IBarManager;
            if (barManager == null)
                return;
            IBarCategory barCategory = barManager.BarCategories[CategoryConst.DetailFormsCatID];
            var barCommand1 = (IMenuBarCommand)barManager.BarCommands[DetailFormsBtnID];
            IPlugInDetailForm plugInDetailForm = _detailForms[itemId];
            var btnCommand = barManager.BarCommands[plugInDetailForm.Id] as IButtonBarCommand;
            if (btnCommand != null)
                barManager.BarCommands.RemoveCommand(btnCommand.ItemId);
            IButtonBarCommand barCommand2 = barManager.BarCommands.AddButtonCommand(plugInDetailForm.Id, barCategory, "", false);
            barCommand2.SetCaption(plugInDetailForm.TabCaption, false);
            barCommand2.SetToolTip(plugInDetailForm.TabCaption, false);
            IPlugInFormIcon icon = plugInDetailForm.Icon;
            if (icon != null)
            {
                barCommand2.IconGlyph = icon.Bitmap;
                var detailForm = plugInDetailForm as DetailForm;
                // The icon is appended to the dock manager's image collection once, the first time
                // the item is built, and its index is stored on the detail form, which lets the
                // detail panel show that image.
                if (detailForm != null && detailForm.ImageIndex < 0)
                    detailForm.ImageIndex = leftPanelImages.Images.Add(icon.Bitmap);
            }
            barCommand2.ActionExecute += DetailForm_ItemClick;
            barCommand2.ActionUpdate += DetailForm_ItemUpdate;
            barCommand2.Visible = true;
            barCommand1.AddCommand(barCommand2.ItemId, Guid.Empty, plugInDetailForm.BeginGroup);
        }

        /// <summary>
        /// The master and browser data forms save into their named child nodes, and the browser
        /// node also gets the panel ID. Each visible detail form saves under its id string,
        /// together with its panel ID; hidden ones are skipped. The whole dock layout is then
        /// stored as a byte array.
        /// </summary>
        public override void SaveSettings(SettingsNode settings)
        {
            base.SaveSettings(settings);
            var dataForm1 = MasterForm as DataForm;
            if (dataForm1 != null)
            {
                SettingsNode settings1 = settings.CreateNode(MasterFormNodeName);
                dataForm1.SaveSettings(settings1);
            }
            var dataForm2 = BrowserForm as DataForm;
            if (dataForm2 != null)
            {
                SettingsNode settings2 = settings.CreateNode(BrowserFormNodeName);
                dataForm2.SaveSettings(settings2);
                // The panel ID is saved next to the layout stream, so LoadSettings can give the
                // panel the same ID before that stream is restored.
                settings2["PanelID"] = browserDockPanel.ID;
            }
            SettingsNode node = settings.CreateNode(DetailFormsNodeName);
            for (int index = 0; index < DetailFormsCount; ++index)
            {
                IPlugInDetailForm plugInDetailForm = _detailForms[index];
                if (plugInDetailForm.Visible)
                {
                    SettingsNode settings2 = node.CreateNode(plugInDetailForm.Id.ToString());
                    ((IStoreableSettings)plugInDetailForm.PlugInForm).SaveSettings(settings2);
                    settings2["PanelID"] = ((DetailForm)plugInDetailForm).DockPanel.ID;
                }
            }
            using (var memoryStream = new MemoryStream())
            {
                frmDockManager.SaveLayoutToStream(memoryStream);
                var buffer = memoryStream.ToArray();
                settings["DockLayoutStream"] = buffer;
            }
        }

        /// <summary>
        /// The base form loads with a null callback, so onNodeLoaded is invoked once, at the end,
        /// for this node. A detail form with a saved node is shown if hidden, loaded, and given its
        /// panel ID back. A detail form without a saved node is hidden.
        /// </summary>
        public override void LoadSettings(SettingsNode settings, EventHandler<EventArgs> onNodeLoaded)
        {
            base.LoadSettings(settings, null);
            barAndDockingController1.BeginUpdate();
            try
            {
                var dataForm1 = BrowserForm as DataForm;
                SettingsNode settings1;
                if (dataForm1 != null && settings.TryGetNode(BrowserFormNodeName, out settings1))
                {
                    dataForm1.LoadSettings(settings1, onNodeLoaded);
                    browserDockPanel.ID = (Guid)settings1["PanelID"];
                }
                var dataForm2 = MasterForm as DataForm;
                SettingsNode settings2;
                if (dataForm2 != null && settings.TryGetNode(MasterFormNodeName, out settings2))
                    dataForm2.LoadSettings(settings2, onNodeLoaded);
                SettingsNode settings3;
                if (settings.TryGetNode(DetailFormsNodeName, out settings3))
                {
                    for (int index = 0; index < DetailFormsCount; ++index)
                    {
                        IPlugInDetailForm plugInDetailForm = _detailForms[index];
                        SettingsNode settings4;
                        if (settings3.TryGetNode(plugInDetailForm.Id.ToString(), out settings4))
                        {
                            if (!plugInDetailForm.Visible)
                                plugInDetailForm.ShowForm();
                            var plugInForm = plugInDetailForm.PlugInForm as PlugInForm;
                            if (plugInForm != null)
                                plugInForm.LoadSettings(settings4, onNodeLoaded);
                            ((DetailForm)plugInDetailForm).DockPanel.ID = (Guid)settings4["PanelID"];
                        }
                        else
                            plugInDetailForm.Visible = false;
                    }
                }
                object buffer;
                // The layout stream is restored after the panel IDs are set, so the IDs it holds
                // match those written next to it by SaveSettings.
                if (settings.TryGetValue("DockLayoutStream", out buffer))
                {
                    var memoryStream = new MemoryStream((byte[])buffer);
                    frmDockManager.RestoreFromStream(memoryStream);
                }
                // The callback runs inside the try block, so EndUpdate still runs after it, and
                // also when no callback is given.
                if (onNodeLoaded == null)
                    return;
                onNodeLoaded(this, new SettingsNodeEventArgs() {Node = settings});
            }
            finally
            {
                barAndDockingController1.EndUpdate();
            }
        }

        /// <summary>
        /// Returns the master's stored bindings. Otherwise a new empty dictionary is returned on
        /// each read, so entries added to it are not kept.
        /// </summary>
        internal Dictionary<string, object> StoredDetailBindings
        {
            get
            {
                var detailForm = MasterForm as IStoreableDetailForm;
                if (detailForm != null)
                    return detailForm.StoredDetailBindings;
                return new Dictionary<string, object>();
            }
        }

        /// <summary>
        /// The components container owns the docking controller and the image collection, which
        /// were both created with it, so disposing it disposes them as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: the client panel fills the form, and a left-only browser
        /// panel that cannot float is registered as a root panel. The full constructor removes that
        /// panel again right afterwards. BeginInit and EndInit bracket the DevExpress components so
        /// their settings are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiForm));
            frmDockManager = new DetailFormDockManager();
            barAndDockingController1 = new BarAndDockingController(components);
            leftPanelImages = new ImageCollection(components);
            browserDockPanel = new DockPanel();
            dockPanel1_Container = new ControlContainer();
            hideContainerLeft = new AutoHideContainer();
            clientPanelControl = new PanelControl();
            actnCaptions = new Action();
            ((System.ComponentModel.ISupportInitialize)frmDockManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barAndDockingController1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)leftPanelImages).BeginInit();
            browserDockPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)clientPanelControl).BeginInit();
            SuspendLayout();
            // 
            // frmDockManager
            // 
            frmDockManager.Controller = barAndDockingController1;
            frmDockManager.DockingOptions.HidePanelsImmediately = DevExpress.XtraBars.Docking.Helpers.HidePanelsImmediatelyMode.Always;
            frmDockManager.Form = this;
            frmDockManager.Images = leftPanelImages;
            frmDockManager.RootPanels.AddRange(new DockPanel[] {
            browserDockPanel});
            frmDockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl"});
            // 
            // leftPanelImages
            // 
            leftPanelImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("leftPanelImages.ImageStream")));
            // 
            // browserDockPanel
            // 
            browserDockPanel.Controls.Add(dockPanel1_Container);
            browserDockPanel.Dock = DockingStyle.Left;
            browserDockPanel.ID = new Guid("2493a41d-e5ca-4466-9727-8e54f800eba1");
            browserDockPanel.Location = new Point(0, 0);
            browserDockPanel.Margin = new Padding(5, 5, 5, 5);
            browserDockPanel.Name = "browserDockPanel";
            browserDockPanel.Options.AllowDockBottom = false;
            browserDockPanel.Options.AllowDockFill = false;
            browserDockPanel.Options.AllowDockRight = false;
            browserDockPanel.Options.AllowDockTop = false;
            browserDockPanel.Options.AllowFloating = false;
            browserDockPanel.Options.FloatOnDblClick = false;
            browserDockPanel.Options.ShowCloseButton = false;
            browserDockPanel.Options.ShowMaximizeButton = false;
            browserDockPanel.Size = new Size(333, 648);
            browserDockPanel.Text = "طربق";
            // 
            // dockPanel1_Container
            // 
            dockPanel1_Container.Location = new Point(5, 45);
            dockPanel1_Container.Margin = new Padding(5, 5, 5, 5);
            dockPanel1_Container.Name = "dockPanel1_Container";
            dockPanel1_Container.Size = new Size(319, 598);
            dockPanel1_Container.TabIndex = 0;
            // 
            // hideContainerLeft
            // 
            hideContainerLeft.Dock = DockStyle.Left;
            hideContainerLeft.Location = new Point(0, 0);
            hideContainerLeft.Name = "hideContainerLeft";
            hideContainerLeft.Size = new Size(19, 366);
            // 
            // clientPanelControl
            // 
            clientPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            clientPanelControl.Dock = DockStyle.Fill;
            clientPanelControl.Location = new Point(333, 0);
            clientPanelControl.Margin = new Padding(5, 5, 5, 5);
            clientPanelControl.Name = "clientPanelControl";
            clientPanelControl.Size = new Size(585, 648);
            clientPanelControl.TabIndex = 1;
            // 
            // actnCaptions
            // 
            actionList.Items.AddRange(new object[] { actnCaptions });
            actnCaptions.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(actnCaptions_ActionUpdate);
            // 
            // MultiForm
            // 
            AutoScaleDimensions = new SizeF(10F, 23F);
            Controls.Add(clientPanelControl);
            Controls.Add(browserDockPanel);
            Margin = new Padding(8, 9, 8, 9);
            Name = "MultiForm";
            ((System.ComponentModel.ISupportInitialize)frmDockManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)barAndDockingController1).EndInit();
            ((System.ComponentModel.ISupportInitialize)leftPanelImages).EndInit();
            browserDockPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)clientPanelControl).EndInit();
            ResumeLayout(false);

        }
    }
}
