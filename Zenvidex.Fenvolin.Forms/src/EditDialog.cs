/*
 * Hosts a record editor inside a dialog and drives record navigation for a data form. SetEditForm
 * attaches the editor and sizes the window to its requested rectangle, and the Shown handler
 * corrects that size once the real layout exists. Four actions (next, prior, new item, edit) are
 * bound to buttons. Their update handlers recompute visibility and enabled state from the
 * ShowXxxButton flags, the editor's current item and the data form's Bof, Eof and CanInsert. Each
 * navigation step saves the current item through the editor first, then moves the data form's
 * cursor, hands the resulting item to the editor and puts focus back on the control that had it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Relies on the base dialog for panelContainer, btnOK, actnList, PlugInForm and the Apply,
    /// Cancel and caption hooks overridden here.
    /// </summary>
    public class EditDialog : BaseFormDialog
    {
        /// <summary>
        /// Once set, this always implements IPlugInEditForm, because SetEditForm rejects anything
        /// else, so EditForm is non-null whenever this field is.
        /// </summary>
        private IPlugInForm _editForm;
        /// <summary>
        /// Floor for MinimumSize, a scaled 547 by 128; every minimum-size calculation takes the
        /// larger of this and the editor's own need.
        /// </summary>
        private Size _initMinSize;
        private Size _minSize;
        /// <summary>
        /// Client rectangle the editor asked for, copied from its Rect in SetEditForm; a zero width
        /// means no editor was attached and makes the Shown handler skip resizing.
        /// </summary>
        private Rectangle _mustBeClient = new Rectangle(0, 0, 0, 0);
        private string _editFormCaption;
        /// <summary>
        /// Caller-requested visibility per button; the ActionUpdate handlers hide an action
        /// whenever its flag is false, so these flags decide what stays shown.
        /// </summary>
        private bool _priorVisible;
        private bool _nextVisible;
        private bool _newItemVisible;
        private bool _editVisible;
        private IContainer components;
        private SimpleButton btnPrevious;
        private SimpleButton btnNext;
        private SimpleButton btnNewItem;
        private SimpleButton btnEdit;
        private Action actnNext;
        private Action actnPrior;
        private Action actnNewItem;
        private Action actnEdit;

        public EditDialog()
            : base()
        {
            // This constructor does not scale the button images, set shortcuts or hook Shown, so
            // the first-display size correction only happens with the other constructor.
            _initMinSize = Display.Scale(new Size(547, 128));
            InitializeComponent();
        }

        public EditDialog(IPlugInForm dataForm)
            : base(dataForm)
        {
            _initMinSize = Display.Scale(new Size(547, 128));
            try
            {
                InitializeComponent();
                btnNext.Image = btnNext.Image.ScaleImage();
                btnPrevious.Image = btnPrevious.Image.ScaleImage();
                // Plain PageUp and PageDown step backwards and forwards, and Ctrl+Shift+N creates
                // a copied item.
                actnPrior.Shortcut = HotKeyEditBox.CreateShortCut(Keys.PageUp, false, false, false);
                actnNext.Shortcut = HotKeyEditBox.CreateShortCut(Keys.PageDown, false, false, false);
                actnNewItem.Shortcut = Shortcut.CtrlShiftN;
                actnNewItem.Text = (string)(Data.Translate)"&新增";
                // The Shown handler repeats the sizing once the window has its real layout.
                Shown += new EventHandler(EditDialog_Shown);
            }
            catch (Exception)
            {
                throw;
            }
        }

        internal IPlugInEditForm EditForm
        {
            get { return _editForm as IPlugInEditForm; }
        }

        /// <summary>
        /// Null when the base dialog's PlugInForm is not an IPlugInDataForm, and every navigation
        /// action is then disabled.
        /// </summary>
        internal IPlugInDataForm DataForm
        {
            get { return PlugInForm as IPlugInDataForm; }
        }

        protected override bool CanApply
        {
            get
            {
                if (_editForm == null)
                    return false;
                // Apply is offered only while the edited item has unsaved changes; no item or an
                // unmodified one disables it.
                return ((EditForm.DataSource != null) && EditForm.DataSource.Modified);
            }
        }

        protected virtual bool CanNext
        {
            get
            {
                if ((EditForm == null) || (DataForm == null))
                    return false;
                else
                    return !DataForm.Eof;
            }
        }

        /// <summary>
        /// Also enables Next while a new item is being edited, because Next then saves it and
        /// starts another copy instead of moving.
        /// </summary>
        protected virtual bool CanNew
        {
            get
            {
                if ((EditForm == null) || (DataForm == null))
                    return false;
                else
                    return DataForm.DataSource.CanInsert;
            }
        }

        protected virtual bool CanPrior
        {
            get
            {
                if ((EditForm == null) || (DataForm == null))
                    return false;
                else
                    return !DataForm.Bof;
            }
        }

        /// <summary>
        /// A null argument only clears the panel and keeps the previous editor; anything not an
        /// IPlugInEditForm throws NotSupportedException after the panel has already been cleared.
        /// </summary>
        public void SetEditForm(IPlugInForm editForm)
        {
            panelContainer.Controls.Clear();
            if (editForm == null)
                return;
            if (!(editForm is IPlugInEditForm))
                throw new NotSupportedException();
            _editForm = editForm;
            if (_editForm is BaseEditForm)
                ((BaseEditForm)_editForm).SetEditDlg(this);
            var icon = _editForm.Icon;
            if (icon != null)
                Icon = icon.Icon;
            // Window size plus the gap between the editor's minimum and the panel's size, floored
            // by _initMinSize; e.g. Width 600, panel 500, editor MinSize.Width 450 gives 600 +
            // (450 - 500) = 550, above a floor of 547.
            _minSize.Width = Math.Max(_initMinSize.Width, Width + (_editForm.MinSize.Width - panelContainer.Width));
            _minSize.Height = Math.Max(_initMinSize.Height, Height + (_editForm.MinSize.Height - panelContainer.Height));
            // The client area changes by exactly the gap between the editor's Rect and the panel's
            // current size; e.g. client 473, panel 450, Rect 600 wide gives 473 + 150 = 623.
            int width = ClientSize.Width + (_editForm.Rect.Width - panelContainer.Width);
            int height = ClientSize.Height + (_editForm.Rect.Height - panelContainer.Height);
            ClientSize = new Size(width, height);
            MinimumSize = _minSize;
            // Kept for the Shown handler, which redoes this sizing against the panel's ClientSize
            // after display.
            _mustBeClient = _editForm.Rect;
            _editFormCaption = _editForm.Caption;
        }

        /// <summary>
        /// Each setter records the flag read by the ActionUpdate handlers, applies it at once and
        /// relays out the buttons; the getter reports the action's current Visible, which an update
        /// handler may have turned off even with the flag true.
        /// </summary>
        public bool ShowPriorButton
        {
            get { return actnPrior.Visible; }
            set
            {
                _priorVisible = value;
                actnPrior.Visible = _priorVisible;
                AlignButtons();
            }
        }

        public bool ShowNextButton
        {
            get { return actnNext.Visible; }
            set
            {
                _nextVisible = value;
                actnNext.Visible = _nextVisible;
                AlignButtons();
            }
        }

        public bool ShowNewItemButton
        {
            get { return actnNewItem.Visible; }
            set
            {
                _newItemVisible = value;
                actnNewItem.Visible = _newItemVisible;
                AlignButtons();
            }
        }

        public bool ShowEditButton
        {
            get { return actnEdit.Visible; }
            set
            {
                _editVisible = value;
                actnEdit.Visible = _editVisible;
                AlignButtons();
            }
        }

        /// <summary>
        /// Repeats the sizing against the panel's ClientSize, which can differ from its outer size.
        /// It only raises _minSize, and sets Size by adding the border (Size minus ClientSize) to
        /// the wanted client size; e.g. Size 500, ClientSize 484, wanted client 623 gives Size 639.
        /// </summary>
        void EditDialog_Shown(object sender, EventArgs e)
        {
            if (_mustBeClient.Width != 0)
            {
                int width = ClientSize.Width + (_mustBeClient.Width - panelContainer.ClientSize.Width);
                int height = ClientSize.Height + (_mustBeClient.Height - panelContainer.ClientSize.Height);
                _minSize.Width = Math.Max(_minSize.Width, Width + (_editForm.MinSize.Width - panelContainer.ClientSize.Width));
                _minSize.Height = Math.Max(_minSize.Height, Height + (_editForm.MinSize.Height - panelContainer.ClientSize.Height));
                MinimumSize = _minSize;
                Size = new Size(Size.Width - ClientSize.Width + width, Size.Height - ClientSize.Height + height);
            }
        }

        /// <summary>
        /// Needs an attached editor. Starting from _initMinSize rather than the previous _minSize,
        /// this can also lower the minimum, unlike the Shown handler.
        /// </summary>
        internal void UpdateMinSize()
        {
            _minSize.Width = Math.Max(_initMinSize.Width, Width + (_editForm.MinSize.Width - panelContainer.Width));
            _minSize.Height = Math.Max(_initMinSize.Height, Height + (_editForm.MinSize.Height - panelContainer.Height));
            MinimumSize = _minSize;
        }

        /// <summary>
        /// Saves through the editor and runs the base Apply only if that succeeded. A
        /// DuplicateNotationException returns true; any other exception goes to
        /// Application.OnThreadException and returns false, so callers see a failed save rather
        /// than an exception. With no editor the result is true.
        /// </summary>
        protected override bool Apply()
        {
            if (_editForm == null)
                return true;
            try
            {
                return EditFormApply() ? base.Apply() : false;
            }
            catch (DuplicateNotationException)
            {
                return true;
            }
            catch(Exception E)
            {
                System.Windows.Forms.Application.OnThreadException(E);
                return false;
            }
        }

        /// <summary>
        /// Calls the editor's Apply and, on success, sends the data form a PostApplyEdit
        /// notification; exceptions from either call propagate to the caller.
        /// </summary>
        private bool EditFormApply()
        {
            if (EditForm.Apply())
            {
                if (DataForm != null)
                {
                    ((IPlugInFormEvents)DataForm).NotifyPlugInForm(EditForm as IPlugInForm,new PlugInFormEventArgsCode(PlugInFormEventType.PostApplyEdit));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Discards the editor's changes and detaches its item. For a new tree item with a parent
        /// value, the parent row is found first by comparing loaded rows' keys with that value, so
        /// the data form can be put back on it afterwards.
        /// </summary>
        protected override void Cancel()
        {
            if (_editForm == null)
                return;
            Data.TreeObject oldParent = null;
            if (DataForm != null)
            {
                if ((EditForm.DataSource is Data.TreeObject) && EditForm.DataSource.IsNewItem)
                {
                    var item = (Data.TreeObject)EditForm.DataSource;
                    String parentFieldName = item.ParentFieldName;
                    string keyFieldName = item.KeyFieldName;
                    if (!String.IsNullOrEmpty(parentFieldName) && !String.IsNullOrEmpty(keyFieldName) && !item[parentFieldName].IsNull)
                    for (int i = 0; i < DataForm.DataSource.Count - 1; i++)
                        if (DataForm.DataSource[i][keyFieldName].AsLongInt == item[parentFieldName].AsLongInt)
                        {
                            oldParent = (Data.TreeObject)DataForm.DataSource[i];
                            break;
                        }

                }
            }
            // The finally block reselects the parent even when the editor's Cancel throws.
            try
            {
                EditForm.Cancel();
                EditForm.DataSource = null;
            }
            finally
            {
                if ((DataForm != null) && (oldParent != null))
                    DataForm.CurrentItem = oldParent;
            }
        }

        /// <summary>
        /// Depth-first search that checks a control before its children in Controls order and
        /// returns null when nothing in the tree has focus.
        /// </summary>
        private static Control GetActiveControl(Control ctrl)
        {
            if (ctrl.Focused)
                return ctrl;
            for (int i = 0; i < ctrl.Controls.Count; i++)
            {
                Control c = GetActiveControl(ctrl.Controls[i]);
                if (c != null)
                    return c;
            }
            return null;
        }

        /// <summary>
        /// Editor-only save that swallows DuplicateNotationException and reports false, unlike
        /// Apply, which treats it as success; the base Apply is not run and other exceptions still
        /// propagate.
        /// </summary>
        private bool TryEditFormApply()
        {
            try
            {
                return EditFormApply();
            }
            catch (DuplicateNotationException)
            { }
            return false;
        }

        /// <summary>
        /// For a new item it does not move: it saves, then starts another new item carrying the
        /// saved values, which is why the Next action is enabled by CanNew then. Painting stays
        /// locked for the whole step.
        /// </summary>
        protected virtual void Next()
        {
            using (ControlPaintingLock.Lock(this))
            {
                if ((_editForm == null) || (DataForm == null))
                    return;
                if(EditForm.DataSource == null)
                    return;
                Control activeControl = GetActiveControl(this);
                // Focus is always restored afterwards, even after a failed save, to the earlier
                // control if it can still take focus, otherwise to OK.
                try
                {
                    Data.BizObject item = EditForm.DataSource;
                    if (item.IsNewItem)
                    {
                        if (TryEditFormApply())
                        {
                            // Only scalar values carry over; tables, external data sets,
                            // documents, images, blobs and attachments stay behind. Non-editable
                            // properties and those with the LockIdentity or TimeStamp role keep
                            // the new item's own values.
                            var propertyValues = new Tools.ObjectList<KeyValue>();
                            for (int i = 0; i < item.Count; i++)
                            {
                                Data.Property p = item[i];
                                Data.PropertyType type = p.PropType;
                                if ((type != Data.PropertyType.Table) && (type != Data.PropertyType.Table) && (type != Data.PropertyType.Binary) && (type != Data.PropertyType.Image) && (type != Data.PropertyType.Binary) && (type != Data.PropertyType.Binary))
                                    propertyValues.Add(new KeyValue(p.Name, p.Value));
                            }
                            Data.BizObject newItem = DataForm.DataSource.AddNew();
                            for (int i = 0; i < propertyValues.Count; i++)
                            {
                                KeyValue v = propertyValues[i];
                                Data.Property p = newItem[v.Name];
                                if (p.AllowEdit && (p.PropertyRole != Data.PropertyRole.LockIdentity) && (p.PropertyRole != Data.PropertyRole.TimeStamp))
                                    p.Value = v.Value;
                            }
                            // The new row becomes both the data form's current item and the
                            // editor's item, keeping the two in step.
                            DataForm.CurrentItem = newItem;
                            EditForm.DataSource = newItem;
                        }
                        return;
                    }
                    else if (Apply())
                    {
                        // Reached only after a successful Apply, so the cursor never leaves
                        // unsaved or rejected changes.
                        DataForm.MoveNext();
                        EditForm.DataSource = DataForm.CurrentItem;
                    }
                }
                finally
                {
                    (activeControl != null && activeControl.CanFocus ? activeControl : btnOK).Focus();
                }
            }
        }

        /// <summary>
        /// Saves through Apply, then moves back one record. Unlike Next, focus is restored only
        /// when the save succeeded.
        /// </summary>
        protected virtual void Previous()
        {
            using (ControlPaintingLock.Lock(this))
            {
                if ((_editForm == null) || (DataForm == null))
                {
                    return;
                }
                bool applyResult = false;
                var activeControl = GetActiveControl(this);
                try
                {
                    applyResult = Apply();
                    if ((EditForm.DataSource != null) & applyResult)
                    {
                        DataForm.MovePrior();
                        EditForm.DataSource = DataForm.CurrentItem;
                    }
                }
                finally
                {
                    if (applyResult)
                    {
                        if (activeControl != null && activeControl.CanFocus)
                            activeControl.Focus();
                        else
                            btnOK.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Saves with TryEditFormApply; on success clears the data form's selection and adds a row.
        /// With copyData the row gets the current item's scalar values, filtered as in Next;
        /// otherwise it keeps its own defaults. Focus is restored only after a successful save.
        /// </summary>
        private void CreateNewItem(bool copyData)
        {
            if ((_editForm == null) || (DataForm == null))
            {
                return;
            }
            bool applyResult = false;
            var activeControl = GetActiveControl(this);
            try
            {
                applyResult = TryEditFormApply();
                if ((EditForm.DataSource != null) & applyResult)
                {
                    var curItem = EditForm.DataSource;
                    DataForm.SelectedItems = null;
                    var propertyValues = new Tools.ObjectList<KeyValue>();
                    if (copyData)
                    {
                        for (int i = 0; i < curItem.Count; i++)
                        {
                            Data.Property p = curItem[i];
                            Data.PropertyType type = p.PropType;
                            if ((type != Data.PropertyType.Table) && (type != Data.PropertyType.Table) && (type != Data.PropertyType.Binary) && (type != Data.PropertyType.Image) && (type != Data.PropertyType.Binary) && (type != Data.PropertyType.Binary))
                                propertyValues.Add(new KeyValue(p.Name, p.Value));
                        }
                    }
                    var newItem = DataForm.DataSource.AddNew();
                    if (copyData)
                    {
                        for (int i = 0; i < propertyValues.Count; i++)
                        {
                            KeyValue v = propertyValues[i];
                            Data.Property p = newItem[v.Name];
                            if (p.AllowEdit && (p.PropertyRole != Data.PropertyRole.LockIdentity) && (p.PropertyRole != Data.PropertyRole.TimeStamp))
                                p.Value = v.Value;
                        }
                    }
                    DataForm.CurrentItem = newItem;
                    EditForm.DataSource = newItem;
                }
            }
            finally
            {
                if (applyResult)
                {
                    if (activeControl != null && activeControl.CanFocus)
                        activeControl.Focus();
                    else
                        btnOK.Focus();
                }
            }
        }

        /// <summary>
        /// Overridable entry that creates a blank item; the new-item action calls the copying
        /// overload instead.
        /// </summary>
        protected virtual void CreateNewItem()
        {
            CreateNewItem(false);
        }

        /// <summary>
        /// Works in the base button strip narrowed by half the OK button's width, with buttons
        /// centred vertically and inset by an eighth of their height; e.g. strip height 40, button
        /// 24 gives y = 8, x = 3.
        /// </summary>
        private Rectangle AlignPrevNextButtonsAndGetFreeRectangle(Rectangle buttonRect)
        {
            Rectangle rect = new Rectangle(buttonRect.X, buttonRect.Y, buttonRect.Width - btnOK.Width / 2,
                buttonRect.Height);
            int y = (rect.Height - btnPrevious.Height) / 2;
            int x = btnPrevious.Height / 8;
            Point location = new Point(x, y);
            ButtonBuilder builder = new ButtonBuilder(new SimpleButton[] { btnNext, btnPrevious });
            return builder.AlignButtonsAndGetFreeClientSize(rect, location);
        }

        /// <summary>
        /// Uses the same margin left and top; e.g. strip height 40, button 24 places them at (8,
        /// 8). The edit button is left out while the editor is in DataEditing mode.
        /// </summary>
        private Rectangle AlignNewItemAndEditButtonsAndGetFreeRectangle(Rectangle buttonRect)
        {
            Rectangle rect1 = new Rectangle(buttonRect.X, buttonRect.Y, buttonRect.Width - btnOK.Width / 2,
                buttonRect.Height);
            int y = (rect1.Height - btnNewItem.Height) / 2;
            int x = (rect1.Height - btnNewItem.Height) / 2;
            Point location = new Point(x, y);
            ButtonBuilder builder = EditForm != null && EditForm.EditMode == EditMode.UnLocked ?
                new ButtonBuilder(new SimpleButton[] { btnNewItem }) : new ButtonBuilder(new SimpleButton[] { btnEdit, btnNewItem });
            return builder.AlignButtonsAndGetFreeClientSize(rect1, location);
        }

        /// <summary>
        /// Chains the layouts, each working in the rectangle the previous step returned. When
        /// btnPrevious is null, i.e. before InitializeComponent has run, the base result comes back
        /// unchanged.
        /// </summary>
        protected override Rectangle AlignButtonsAndGetFreeRectangle()
        {
            Rectangle rect = base.AlignButtonsAndGetFreeRectangle();
            if (btnPrevious == null)
                return rect;
            Rectangle rect2 = AlignPrevNextButtonsAndGetFreeRectangle(rect);
            return AlignNewItemAndEditButtonsAndGetFreeRectangle(rect2);
        }

        private void actnNext_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            Next();
        }

        /// <summary>
        /// A false flag hides the action and no current item hides and disables it. Otherwise it is
        /// shown and enabled by CanNew for a new item or CanNext for an existing one.
        /// </summary>
        private void actnNext_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (!_nextVisible)
            {
                e.Action.Visible = false;
                return;
            }
            if ((EditForm?.DataSource == null))
            {
                e.Action.Enabled = false;
                e.Action.Visible = false;
                return;
            }
            e.Action.Visible = true;
            e.Action.Enabled = EditForm.DataSource.IsNewItem ? CanNew : CanNext;
        }

        private void actnPrior_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            Previous();
        }

        /// <summary>
        /// Same pattern as the Next update, but always uses CanPrior, even for a new item.
        /// </summary>
        private void actnPrior_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (!_priorVisible)
            {
                e.Action.Visible = false;
                return;
            }
            if ((EditForm?.DataSource == null))
            {
                e.Action.Enabled = false;
                e.Action.Visible = false;
                return;
            }
            e.Action.Visible = true;
            e.Action.Enabled = CanPrior;
        }

        /// <summary>
        /// With an editor attached the caption always comes from here. A modified item gets an
        /// asterisk plus a parenthesised marker that differs for new and existing items; an
        /// unmodified item shows a marker only in DataCreating mode.
        /// </summary>
        protected override bool TryGetCaption(out string caption)
        {
            if (_editForm == null)
                return base.TryGetCaption(out caption);
            var item = EditForm?.DataSource;
            if (item != null && item.Modified)
                caption = _editFormCaption + "*(" + (item.IsNewItem ? "输入)" : "编辑)");
            else
                caption = EditForm?.EditMode == EditMode.Locked ? string.Format("{0}({1})", _editFormCaption, (Data.Translate)"输入") : _editFormCaption;
            return true;
        }

        /// <summary>
        /// The new-item action copies the current item's values into the new one.
        /// </summary>
        private void actnNewItem_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            CreateNewItem(true);
        }

        private void actnNewItem_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (!_newItemVisible)
            {
                e.Action.Visible = false;
                return;
            }
            if ((EditForm?.DataSource == null))
            {
                e.Action.Enabled = false;
                e.Action.Visible = false;
                return;
            }
            e.Action.Visible = true;
            e.Action.Enabled = CanNew;
        }

        /// <summary>
        /// Does nothing unless the editor implements IPlugInEditFormInternals, which the update
        /// handler also requires before showing the action.
        /// </summary>
        private void actnEdit_ActionExecute(object sender, ActionExecuteEventArgs e)
        {
            if (EditForm is IPlugInEditFormInternals)
                ((IPlugInEditFormInternals)EditForm).EditButtonClick();
        }

        /// <summary>
        /// Offered only outside DataEditing mode, and its text depends on whether the editor is in
        /// DataCreating mode or another non-editing mode.
        /// </summary>
        private void actnEdit_ActionUpdate(object sender, ActionUpdateEventArgs e)
        {
            if (!_editVisible)
            {
                e.Action.Visible = false;
                e.Action.Enabled = false;
                return;
            }
            if (EditForm?.DataSource == null || !(EditForm is IPlugInEditFormInternals))
            {
                e.Action.Enabled = false;
                e.Action.Visible = false;
                return;
            }
            e.Action.Visible = EditForm.EditMode != EditMode.UnLocked;
            e.Action.Enabled = e.Action.Visible;
            if (e.Action.Visible)
                e.Action.Text = (string)(EditForm.EditMode == EditMode.Locked ?
                    (Data.Translate)"编辑" :
                    (Data.Translate)"&查阅");
        }

        /// <summary>
        /// Disposes the components container only when disposing, then lets the base dialog release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the extra buttons and actions, adds the actions to the base action list and
        /// links each to its button. AllowFocus is off on these buttons, so clicking them leaves
        /// focus in the editor for GetActiveControl to find.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDialog));
            this.btnPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.actnNext = new Action();
            this.actnPrior = new Action();
            this.actnNewItem = new Action();
            this.actnEdit = new Action();
            ((System.ComponentModel.ISupportInitialize)(this.panelContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelContainer.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelContainer, "panelContainer");
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // actnList
            // 
            this.actnList.Items.AddRange(new object[] {
            this.actnNext,
            this.actnPrior,
            this.actnEdit,
            this.actnNewItem});
            // 
            // actnHelp
            // 
            this.actnHelp.Enabled = false;
            // 
            // btnPrevious
            // 
            this.btnPrevious.AllowFocus = false;
            resources.ApplyResources(this.btnPrevious, "btnPrevious");
            this.btnPrevious.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevious.ImageOptions.Image")));
            this.btnPrevious.ImageOptions.Location = ((DevExpress.XtraEditors.ImageLocation)(((DevExpress.XtraEditors.ImageLocation.MiddleLeft)
            | (DevExpress.XtraEditors.ImageLocation.MiddleCenter))));
            this.btnPrevious.Name = "btnPrevious";
            // 
            // btnNext
            // 
            this.btnNext.AllowFocus = false;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.ImageOptions.Image")));
            this.btnNext.ImageOptions.Location = ((DevExpress.XtraEditors.ImageLocation)(((DevExpress.XtraEditors.ImageLocation.MiddleLeft)
            | (DevExpress.XtraEditors.ImageLocation.MiddleCenter))));
            this.btnNext.Name = "btnNext";
            // 
            // btnNewItem
            // 
            this.btnNewItem.AllowFocus = false;
            resources.ApplyResources(this.btnNewItem, "btnNewItem");
            this.btnNewItem.Name = "btnNewItem";
            // 
            // btnEdit
            // 
            this.btnEdit.AllowFocus = false;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            // 
            // actnNext
            // 
            this.actnNext.Checked = false;
            this.actnNext.Enabled = true;
            this.actnNext.Group = "";
            this.actnNext.Image = null;
            resources.ApplyResources(this.actnNext, "actnNext");
            this.actnNext.LinkedControls.Add(this.btnNext);
            this.actnNext.Tag = null;
            this.actnNext.Visible = true;
            this.actnNext.ActionExecute += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionExecuteEventArgs>(this.actnNext_ActionExecute);
            this.actnNext.ActionUpdate += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionUpdateEventArgs>(this.actnNext_ActionUpdate);
            // 
            // actnPrior
            // 
            this.actnPrior.Checked = false;
            this.actnPrior.Enabled = true;
            this.actnPrior.Group = "";
            this.actnPrior.Image = null;
            resources.ApplyResources(this.actnPrior, "actnPrior");
            this.actnPrior.LinkedControls.Add(this.btnPrevious);
            this.actnPrior.Tag = null;
            this.actnPrior.Visible = true;
            this.actnPrior.ActionExecute += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionExecuteEventArgs>(this.actnPrior_ActionExecute);
            this.actnPrior.ActionUpdate += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionUpdateEventArgs>(this.actnPrior_ActionUpdate);
            // 
            // actnNewItem
            // 
            this.actnNewItem.Checked = false;
            this.actnNewItem.Enabled = true;
            this.actnNewItem.Group = "";
            this.actnNewItem.Image = null;
            resources.ApplyResources(this.actnNewItem, "actnNewItem");
            this.actnNewItem.LinkedControls.Add(this.btnNewItem);
            this.actnNewItem.Tag = null;
            this.actnNewItem.Visible = true;
            this.actnNewItem.ActionExecute += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionExecuteEventArgs>(this.actnNewItem_ActionExecute);
            this.actnNewItem.ActionUpdate += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionUpdateEventArgs>(this.actnNewItem_ActionUpdate);
            // 
            // actnEdit
            // 
            this.actnEdit.Checked = false;
            this.actnEdit.Enabled = true;
            this.actnEdit.Group = "";
            this.actnEdit.LinkedControls.Add(this.btnEdit);
            resources.ApplyResources(this.actnEdit, "actnEdit");
            this.actnEdit.Tag = null;
            this.actnEdit.Visible = true;
            this.actnEdit.ActionExecute += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionExecuteEventArgs>(this.actnEdit_ActionExecute);
            this.actnEdit.ActionUpdate += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionUpdateEventArgs>(this.actnEdit_ActionUpdate);
            // 
            // EditDialog
            // 
            resources.ApplyResources(this, "$this");
            this.ClientFormSize = new System.Drawing.Size(473, 340);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNewItem);
            this.Name = "EditDialog";
            this.Controls.SetChildIndex(this.panelContainer, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.btnNewItem, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelContainer)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
