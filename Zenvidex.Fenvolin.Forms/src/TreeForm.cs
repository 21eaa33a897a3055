/*
 * Shows hierarchical business records in a DevExpress TreeList and keeps the tree's focus,
 * selection, columns and layout in step with a BizObjectList. The DataSource setter maps the
 * list's ID, ParentID, image and summary roles onto tree fields, loads the nodes and focuses the
 * first root. CurrentItem reads and moves focus by key ID; an item set before the form is shown is
 * held in _currentItem until FormShow or OpenForm applies it. Viewer columns are toggled from the
 * toolbar: DataSource_Preparing adds dynamic properties, RefreshColumnsInternal builds the
 * columns, and the layout for each column count is saved and restored through the form's settings
 * node. Most focus changes run between Lock and Unlock and end with NotifyScroll.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Application = System.Windows.Forms.Application;
using DragEventArgs = System.Windows.Forms.DragEventArgs;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Tree form built on DataForm. In SimpleMode it shows a bare tree with no column headers, grid
    /// lines or multi-select, and it has no TreeSettings. Outside SimpleMode it adds columns,
    /// viewer columns, saved layouts and per-form tree settings.
    /// </summary>
    public class TreeForm : DataForm
    {
        /// <summary>
        /// Orders records by their Level role, deepest first, so DeleteSelected removes children
        /// before their ancestors.
        /// </summary>
        private class TreeLevelComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                // Subtracting y from x gives descending order. For example, x at level 2 and y at
                // level 5 give 3, which sorts x after y.
                return ((BizObject)y)[PropertyRole.HierarchyLevel].AsInteger - ((BizObject)x)[PropertyRole.HierarchyLevel].AsInteger;
            }
        }

        /// <summary>
        /// Fixed identifiers for the tree bar category and its three menu commands, registered in
        /// InitializeToolBar.
        /// </summary>
        private readonly Guid _collapseMenu = new Guid("ad1e1af8-5e33-4aaf-bbd9-ad288abcce26");
        private readonly Guid _expandMenu = new Guid("93ff6d44-5f5d-427a-9c76-8d91ec6df8f1");
        private readonly Guid _treeCategory = new Guid("01f42515-1429-4c9f-9848-ead925724b98");
        private readonly Guid _treeMenu = new Guid("4c967643-ebfd-45c5-9eed-2d51a0ee2333");

        /// <summary>
        /// Holds the user's AutoRowHeight setting while viewer columns force that setting to true.
        /// RefreshColumnsInternal writes it back when the viewers are hidden.
        /// </summary>
        private bool _autoRowHeight;
        /// <summary>
        /// ID of the last record announced through NotifyScroll by the focus handler. Starting at
        /// -1 means the first focused record with a real ID is always announced.
        /// </summary>
        private long _currentId = -1;
        /// <summary>
        /// An item assigned to CurrentItem before the form was shown, while nothing was focused.
        /// FormShow or OpenForm focuses it, then clears this field.
        /// </summary>
        private BizObject _currentItem;
        /// <summary>
        /// Snapshot of the designer-applied layout, taken on the first RestoreColumnSettings with
        /// columns. ResetFormSettings rewinds it and reloads it.
        /// </summary>
        private MemoryStream _defaultTreeLayout;
        /// <summary>
        /// True while the viewer columns are displayed. It is flipped only by the toolbar toggle.
        /// </summary>
        private bool _viewersShowed;

        private bool _expandFirstNode;
        /// <summary>
        /// Created only in AddFormSettings outside SimpleMode, so code that indexes Settings must
        /// run in non-simple mode.
        /// </summary>
        private TreeSettings _settings;
        /// <summary>
        /// Loaded from the TreeViewEditable setting. It decides whether rows are edited in place or
        /// through the edit dialog.
        /// </summary>
        private bool _editable;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private ActionList actionList1;
        private Action actionUpdate;
        protected DesignSaveTree designSaveTree;
        protected InternalTreeList treeCtrl;

        /// <summary>
        /// Parameterless constructor used for design-time support. It attaches clipboard actions
        /// but skips the runtime defaults that the application constructor sets.
        /// </summary>
        public TreeForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // InitializeComponent always creates the container, so this check only guards against
            // a designer change that drops it.
            if (components == null)
            {
                throw new NotSupportedException();
            }

            // Adding the action list to components makes Dispose release it together with the
            // designer components.
            components.Add(actionList1);
            ClipboardActions.AddClipboardSupport(actionList1);
        }

        /// <summary>
        /// Runtime constructor. It starts the form in SimpleMode with a read-only tree, in-place
        /// apply and cancel turned off, and TreeEditForm as the edit dialog.
        /// </summary>
        public TreeForm(IExtensibleApplication app)
            : base(app)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            if (components == null)
            {
                throw new NotSupportedException();
            }

            components.Add(actionList1);
            treeCtrl.SelectImageList = imageList;
            ExpandFirstNode = false;
            SimpleMode = true;
            UseApplyCancel = false;
            EditFormType = typeof(NodeEditForm);
            treeCtrl.DragDrop += treeCtrl_DragDrop;
            // _editable is still false here, so the tree starts read-only. The focus handler later
            // recomputes OptionsBehavior.Editable from Editable and the record's AllowEdit.
            treeCtrl.OptionsBehavior.Editable = Editable;
            treeCtrl.FocusedColumnChanged += treeCtrl_FocusedColumnChanged;
            treeCtrl.FocusedNodeChanged += treeCtrl_FocusedNodeChanged;
            // Editor buttons appear only in the focused cell, not in every row.
            treeCtrl.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedCell;
        }

        /// <summary>
        /// 自动展开第一个节点
        /// </summary>
        public bool ExpandFirstNode
        {
            get => _expandFirstNode;
            set => _expandFirstNode = value;
        }

        public override BizObjectList DataSource
        {
            // Returns null when the tree has no control or its DataSource is not a BizObjectList.
            get => treeCtrl?.DataSource as BizObjectList;
            set
            {
                try
                {
                    // Locking keeps the focus and expansion changes below from reaching the form
                    // until Unlock in the finally block.
                    Lock();
                    // Handlers are detached before the old list is closed, so events from that
                    // list no longer reach the form.
                    SetDataSourceEventHandler(false);
                    if (treeCtrl.DataSource != null)
                    {
                        ((BizObjectList)treeCtrl.DataSource).Close();
                        treeCtrl.DataSource = null;
                    }

                    if (value != null)
                    {
                        // Each role that the new list defines replaces the tree's field name. A
                        // role the list lacks keeps whatever name an earlier list set.
                        PropertyDef propDef = value.PropertyDefs[PropertyRole.ID];
                        if (propDef != null)
                        {
                            treeCtrl.KeyFieldName = propDef.Name;
                        }

                        propDef = value.PropertyDefs[PropertyRole.ParentID];
                        if (propDef != null)
                        {
                            treeCtrl.ParentFieldName = propDef.Name;
                        }

                        // 120628，更新节点（文件夹和文件）图片
                        propDef = value.PropertyDefs[PropertyRole.ImageIndex];
                        if (propDef != null)
                        {
                            treeCtrl.ImageIndexFieldName = propDef.Name;
                        }

                        propDef = value.PropertyDefs[PropertyRole.Summary];
                        if (propDef != null)
                        {
                            treeCtrl.PreviewFieldName = propDef.Name;
                        }

                        // Caption is the preview field only when no Summary field has been set.
                        // For example, a list with Caption but no Summary previews its Caption.
                        if (string.IsNullOrEmpty(treeCtrl.PreviewFieldName))
                        {
                            propDef = value.PropertyDefs[PropertyRole.Caption];
                            if (propDef != null)
                            {
                                treeCtrl.PreviewFieldName = propDef.Name;
                            }
                        }

                        SetDataSourceEventHandler(true, value);

                        value.SendReset = false;
                        // DataLoader fills treeCtrl from the list after the handlers are attached
                        // to it.
                        new DataLoader(value, treeCtrl).Load();

                        // When the old position is not being located, focus goes to the first root
                        // and its direct children are collapsed. The root itself is expanded only
                        // when ExpandFirstNode is set.
                        if (treeCtrl.Nodes.Count > 0 && !LocateOldValue)
                        {
                            treeCtrl.FocusedNode = treeCtrl.Nodes[0];
                            foreach (TreeListNode node in treeCtrl.FocusedNode.Nodes)
                            {
                                node.Expanded = false;
                            }
                            if (ExpandFirstNode)
                            {
                                treeCtrl.FocusedNode.Expanded = true;
                            }
                        }
                    }

                    base.DataSource = value;

                    // 120627：窗体初始化到CurrentItem设置同一个BizObjectList有不同的BizObject，获取CurrentNode时CurrentNode会变
                    if (value != null)
                    {
                        // Announces the focused record once the base form knows the new list.
                        NotifyScroll(CurrentItem);

                        // Checked again after the base assignment, so the first root ends expanded
                        // whenever focus stayed on it and ExpandFirstNode is set.
                        if (treeCtrl.Nodes.Count > 0 && treeCtrl.FocusedNode == treeCtrl.Nodes[0] &&
                            !treeCtrl.FocusedNode.Expanded && ExpandFirstNode)
                        {
                            treeCtrl.FocusedNode.Expanded = true;
                        }
                    }
                }
                finally
                {
                    // Unlock and the final NotifyScroll run even when loading throws.
                    Unlock();
                    NotifyScroll(CurrentItem);
                }
            }
        }

        protected override BizObject CurrentItem
        {
            // If treeCtrl is null, the null-conditional comparison is false and the null check
            // that follows returns null. An empty tree also gives null.
            get => treeCtrl?.Nodes.Count == 0 || treeCtrl == null
                    ? null
                    : (BizObject)treeCtrl.GetDataRecordByNode(treeCtrl.FocusedNode);
            set
            {
                try
                {
                    Lock();
                    if (value == null)
                    {
                        // A null value changes nothing, but the finally block still unlocks and
                        // notifies.
                        return;
                    }

                    // The record's key field value finds the node. If no node matches, focus stays
                    // where it is.
                    TreeListNode node = treeCtrl.FindNodeByKeyID(value[treeCtrl.KeyFieldName].AsLongInt);
                    if (node != null)
                    {
                        treeCtrl.FocusedNode = node;
                    }

                    // The item is kept for later only before the form is shown and only while
                    // nothing is focused.
                    if (CurrentItem == null && !IsShown)
                    {
                        _currentItem = value;
                    }
                }
                finally
                {
                    Unlock();
                    NotifyScroll(CurrentItem);
                }
            }
        }

        public override bool Bof
        {
            get
            {
                TreeListNode node = treeCtrl.FocusedNode;
                // Only visible nodes count, so the children of a collapsed node are skipped. No
                // focused node counts as both Bof and Eof.
                return node == null || node.PrevVisibleNode == null;
            }
        }

        public override bool Eof
        {
            get
            {
                TreeListNode node = treeCtrl.FocusedNode;
                return node == null || node.NextVisibleNode == null;
            }
        }

        public bool SimpleMode
        {
            // Reports simple mode when any one of the four view flags is off, or when there is no
            // tree control. The setter changes all four flags at once, so reading after setting
            // returns the value that was set.
            get => treeCtrl == null ||
                    !treeCtrl.OptionsView.ShowColumns ||
                    !treeCtrl.OptionsView.ShowHorzLines ||
                    !treeCtrl.OptionsView.ShowVertLines ||
                    !treeCtrl.OptionsView.ShowIndicator;
            set
            {
                treeCtrl.OptionsView.ShowColumns = !value;
                treeCtrl.OptionsView.ShowHorzLines = !value;
                treeCtrl.OptionsView.ShowVertLines = !value;
                treeCtrl.OptionsView.ShowIndicator = !value;
                // Multi-select follows the mode, so SelectAll and multi-row delete exist only
                // outside SimpleMode.
                treeCtrl.OptionsSelection.MultiSelect = !value;
            }
        }

        /// <summary>
        /// BeforeCollapse reads this value, so a subclass that returns false stops nodes from being
        /// collapsed.
        /// </summary>
        protected virtual bool CanCollapse => true;

        protected override bool CanSelectAll => !SimpleMode && base.CanSelectAll;

        /// <summary>
        /// Paste is offered only while the tree itself has keyboard focus.
        /// </summary>
        protected override bool CanPaste => treeCtrl != null && treeCtrl.Focused && base.CanPaste;

        internal TreeSettings Settings
        {
            get => _settings;
            private set => _settings = value;
        }

        public bool Editable
        {
            get => _editable;
            set => _editable = value;
        }

        public InternalTreeList TreeListCtrl => treeCtrl;

        protected override Control ScrollDebounceControl => treeCtrl;

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            // The base class prepares the columns, then the tree's own columns are cleared so
            // AddColumn can rebuild them.
            treeCtrl.Columns.Clear();
        }

        /// <summary>
        /// Adds a column bound to the property by name and appends it at the end of the visible
        /// order, with sorting turned off. Because the width is set to 200 afterwards, the only
        /// lasting effect of the switch is the text editor on String columns.
        /// </summary>
        protected virtual void AddColumn(PropertyDef propDef)
        {
            TreeListColumn column = treeCtrl.Columns.Add();
            column.Caption = propDef.Caption;
            column.Name = propDef.Name;
            switch (propDef.PropertyType)
            {
                case PropertyType.Boolean:
                    column.Width = 80;
                    break;
                case PropertyType.Date:
                    column.Width = 100;
                    break;
                case PropertyType.DateTime:
                case PropertyType.Decimal:
                case PropertyType.Binary:
                    column.Width = 80;
                    break;
                case PropertyType.Text:
                    column.Width = 120;
                    // RestoreTreeControlSettings later replaces this text editor with a memo
                    // editor when auto row height is on.
                    column.ColumnEdit = new RepositoryItemTextEdit();
                    break;
                case PropertyType.Integer:
                case PropertyType.LongInt:
                    column.Width = 80;
                    break;
                case PropertyType.SmallInt:
                    break;
                case PropertyType.Float:
                    break;
            }

            // 统一按每列200宽显示。
            column.Width = 200;

            column.FieldName = propDef.Name;
            column.OptionsColumn.AllowSort = false;
            // Columns.Count already includes the new column, so the column is placed after every
            // existing one.
            column.VisibleIndex = treeCtrl.Columns.Count;
        }

        protected virtual void AddColumn(string propDefName)
        {
            // Does nothing until a list is bound.
            if (DataSource != null)
            {
                AddColumn(DataSource.PropertyDefs[propDefName]);
            }
        }

        protected virtual void RemoveColumn(PropertyDef propDef)
        {
            if (propDef != null)
            {
                RemoveColumn(propDef.Name);
            }
        }

        protected virtual void RemoveColumn(string propDefName)
        {
            // A name with no matching column is ignored.
            TreeListColumn column = treeCtrl.Columns[propDefName];
            if (column != null)
            {
                treeCtrl.Columns.Remove(column);
            }
        }

        protected override void FormShow()
        {
            base.FormShow();

            // The pending item is applied only when the tree has nodes to focus. It is cleared
            // either way, so it cannot be applied a second time.
            if (treeCtrl.Nodes.Count > 0 && _currentItem != null)
            {
                CurrentItem = _currentItem;
            }

            _currentItem = null;
        }

        protected override void DeleteSelected()
        {
            // Kept so that focus can go back to this record if the delete fails.
            BizObject currentItem = CurrentItem;
            try
            {
                BizObject[] items = ((IPlugInDataForm)this).SelectedItems;
                if (items == null || items.Length == 0)
                {
                    return;
                }

                string message;
                if (items.Length > 1)
                {
                    // The plural message receives the selection count. For example, three selected
                    // records are formatted into the DeleteRoots text.
                    message = string.Format((string)(Translate)"MessageBox-DeleteRoots", items.Length);
                }
                else
                {
                    message = (string)(Translate)"MessageBox-DeleteRoot";
                }

                IMessageBox mbox = new MessageBox(message);
                mbox.Caption = TabText;
                mbox.Buttons = MessageBoxButtons.YesNo;
                mbox.Icon = MessageBoxIcon.Question;
                if (mbox.Show() != DialogResult.Yes)
                {
                    return;
                }

                try
                {
                    ExtensibleApplication.SetWaitCursor(true);
                    // BeginDataUpdate suspends the tree. EndDataUpdate then rebinds the same list,
                    // so the deleted nodes disappear.
                    BeginDataUpdate();
                    if (items.Length != 0)
                    {
                        // Sorting deepest first means that for levels 1, 3 and 2 the deletes run
                        // on 3, then 2, then 1.
                        Array.Sort(items, new TreeLevelComparer());
                        for (int i = 0; i < items.Length; i++)
                        {
                            items[i].Delete();
                        }
                    }
                    else if (CurrentItem != null)
                    {
                        CurrentItem.Delete();
                    }
                }
                finally
                {
                    EndDataUpdate();
                    ExtensibleApplication.SetWaitCursor(false);
                }
            }
            catch
            {
                // Focus returns to the earlier record only if it was not disposed by the failed
                // delete. The exception is then rethrown.
                if (currentItem != null && !currentItem.Disposed)
                {
                    CurrentItem = currentItem;
                }

                throw;
            }
        }

        /// <summary>
        /// Converts the tree selection into records. The node Id is used as an index into the list,
        /// and null is returned, never an empty array, when nothing is selected.
        /// </summary>
        protected override BizObject[] GetSelectedItems()
        {
            if (DataSource == null)
            {
                return null;
            }

            TreeListMultiSelection selection = treeCtrl.Selection;
            if (selection == null)
            {
                return null;
            }

            if (selection.Count == 0)
            {
                return null;
            }

            BizObject[] selectedItems = new BizObject[selection.Count];
            for (int i = 0; i < selection.Count; i++)
            {
                selectedItems[i] = DataSource[selection[i].Id];
            }

            return selectedItems;
        }

        /// <summary>
        /// Walks a subtree, collapsed nodes included, and marks each node selected exactly when its
        /// record is in the list. ArrayList.Contains compares with Equals.
        /// </summary>
        private void SetSelectedItemsCore(ArrayList items, TreeListNode startRoot)
        {
            startRoot.Selected = items.Contains(treeCtrl.GetDataRecordByNode(startRoot));
            foreach (TreeListNode node in startRoot.Nodes)
            {
                SetSelectedItemsCore(items, node);
            }
        }

        /// <summary>
        /// Replaces the whole selection with the given records. A null array clears it.
        /// BeginSelection and EndSelection batch the changes into one update.
        /// </summary>
        protected override void SetSelectedItems(BizObject[] items)
        {
            ArrayList arrayList = new ArrayList();
            if (items != null)
            {
                arrayList.AddRange(items);
            }

            treeCtrl.BeginSelection();
            try
            {
                treeCtrl.Selection.Clear();
                foreach (TreeListNode node in treeCtrl.Nodes)
                {
                    SetSelectedItemsCore(arrayList, node);
                }
            }
            finally
            {
                treeCtrl.EndSelection();
            }
        }

        /// <summary>
        /// Adds the tree category with its expand and collapse menu commands. It also places a
        /// toggle button on the main toolbar that shows or hides the viewer columns.
        /// </summary>
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            IBarCategory barCategory = BarCategories.Add(_treeCategory, "Custom");
            BarCommands.AddMenuCommand(_treeMenu, barCategory, (string)(Translate)"PlugInTagTree", false);
            BarCommands.AddMenuCommand(_expandMenu, barCategory, (string)(Translate)"MenuTreeExpand", false);
            BarCommands.AddMenuCommand(_collapseMenu, barCategory, (string)(Translate)"MenuTreeCollapes", false);

            IBarCategory barCate = BarCategories[CategoryConst.CustomizeToolBar];
            IButtonBarCommand buttonCommand = BarCommands.AddButtonCommand("ShowViewerInGrid_ItemID", barCate, "Command_ShowViewerInGrid", false);
            buttonCommand.ToolTip = "Command_ShowViewerInGrid";
            buttonCommand.IconGlyph = (Image)CommonResources.Resources["ShowViewerInGrid.ico"];
            buttonCommand.ActionExecute += ShowViewerInGrid_ItemClick;
            buttonCommand.ActionUpdate += ShowViewerInGrid_ItemUpdate;
            buttonCommand.ButtonStyle = ButtonCommandStyle.Check;
            MainToolBar.AddCommand(buttonCommand.ItemId, Guid.Empty, true);
        }

        /// <summary>
        /// Resets every viewer column still in the tree before the columns are rebuilt without
        /// viewers.
        /// </summary>
        private void ResetColumnViewers()
        {
            foreach (TreeListColumn column in treeCtrl.Columns)
            {
                ViewerTreeListColumn viewerColumn = column as ViewerTreeListColumn;
                if (viewerColumn != null)
                {
                    viewerColumn.Reset();
                }
            }
        }

        /// <summary>
        /// Runs while a list is being prepared. When the viewer columns are on, it adds one hidden
        /// dynamic property for each viewer so the tree has a field to bind.
        /// </summary>
        protected override void DataSource_Preparing(BizObjectList sender)
        {
            base.DataSource_Preparing(sender);
            IPlugInDataFormViewers viewers = this;
            if (SimpleMode || viewers.Count <= 0 || !_viewersShowed)
            {
                return;
            }

            for (int i = 0; i < viewers.Count; i++)
            {
                IViewerSourceInfo viewerSourceInfo = viewers[i];
                // Each viewer gets a field named by its index, for example "_0" and "_1".
                string columnName = "_" + i;
                // Properties are created only before the list is active and only if missing, so
                // preparing the list again adds no duplicates.
                if (!sender.IsActive && sender.PropertyDefs[columnName] == null)
                {
                    PropertyDef propDef = sender.PropertyDefs.CreateDynamicProperty(typeof(FieldProperty), columnName);
                    propDef.DefaultValue = null;
                    propDef.PropAccess = PropertyAccess.None;
                    propDef.Caption = viewerSourceInfo.Caption;
                    propDef.Params["ViewerSource"].Value = viewerSourceInfo.IViewerSource;
                    propDef.PropertyRole = PropertyRole.Default;
                    ((ViewerSourceInfo)viewerSourceInfo).ColumnName = columnName;
                }
            }
        }

        /// <summary>
        /// Rebuilds the columns for the current viewer state. In SimpleMode only the base class
        /// runs.
        /// </summary>
        internal override void RefreshColumnsInternal(BizObjectList value)
        {
            if (SimpleMode)
            {
                base.RefreshColumnsInternal(value);
                return;
            }

            if (!_viewersShowed)
            {
                // This runs before the base class rebuilds the columns, so it still sees the
                // viewer columns of the previous view. Their widths are stored under keys such as
                // "_0_Width".
                foreach (TreeListColumn column in treeCtrl.Columns)
                {
                    if (column is ViewerTreeListColumn && ExtensibleFormSettingsNode != null)
                    {
                        ExtensibleFormSettingsNode.StoreValue(column.FieldName + "_Width", column.Width);
                    }
                }

                ResetColumnViewers();
                // Puts back the AutoRowHeight value that was saved when the viewers were turned
                // on, then reapplies the tree options.
                Settings["AutoRowHeight"].AsBoolean = _autoRowHeight;
                RestoreTreeControlSettings();
            }

            base.RefreshColumnsInternal(value);
            if (_viewersShowed)
            {
                IPlugInDataFormViewers viewers = this;
                for (int i = 0; i < viewers.Count; i++)
                {
                    IViewerSourceInfo viewerSourceInfo = viewers[i];
                    ViewerSourceInfo vsi = viewerSourceInfo as ViewerSourceInfo;
                    // The column name comes from DataSource_Preparing, so that step must already
                    // have run for this list.
                    IViewerColumn column = treeCtrl.Columns.AddViewerColumn(ExtensibleApplication, viewerSourceInfo.IViewerSource, viewerSourceInfo.Caption, false, vsi.ColumnName);

                    if (ExtensibleFormSettingsNode != null)
                    {
                        TreeListColumn col = (TreeListColumn)column;
                        object widthValue = ExtensibleFormSettingsNode.RestoreValue(col.FieldName + "_Width");
                        if (widthValue != null)
                        {
                            // The stored width is read back as an int, the same type StoreValue
                            // received.
                            col.Width = (int)widthValue;
                        }
                    }
                }

                // Saves the user's choice, then forces auto row height so viewer cells can grow.
                // RestoreTreeControlSettings applies the forced value.
                _autoRowHeight = Settings["AutoRowHeight"].AsBoolean;
                Settings["AutoRowHeight"].AsBoolean = true;
                RestoreTreeControlSettings();
            }
        }

        private void ShowViewerInGrid_ItemUpdate(object sender, ActionUpdateEventArgs e)
        {
            // The toggle is enabled only for an active list and visible only when viewers are
            // defined.
            e.Action.Enabled = DataSource != null && DataSource.IsActive;
            e.Action.Visible = ((IPlugInDataFormViewers)this).Count > 0;
        }

        private void ShowViewerInGrid_ItemClick(object sender, ActionExecuteEventArgs e)
        {
            // Saves the layout first under the current column count, so the layouts with and
            // without viewers are kept apart.
            SaveColumnSettings();
            _viewersShowed = !_viewersShowed;
            // Clearing the flag makes RefreshData rebuild the columns for the new viewer state.
            _columnsInitialized = false;
            RefreshData(DataSource);
            e.Action.Checked = _viewersShowed;
        }

        private BizObject GetItemByNode(TreeListNode node)
        {
            return (BizObject)treeCtrl.GetDataRecordByNode(node);
        }

        private void treeCtrl_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Uses the new node, or the old one when focus was lost.
            if (e.Node != e.OldNode)
            {
                TreeListNode node = e.Node ?? e.OldNode;
                // Node Ids are treated as list indexes, so out-of-range Ids are skipped.
                if (node != null && node.Id >= 0 && node.Id < DataSource.Count)
                {
                    BizObject item = GetItemByNode(node);
                    // Modified records are not announced. A record is announced only when its ID
                    // differs from the last one announced, so refocusing the same record stays
                    // silent.
                    if (item != null && !item.Modified && _currentId != item[PropertyRole.ID].AsLongInt)
                    {
                        _currentId = item[PropertyRole.ID].AsLongInt;
                        NotifyScroll(item);
                    }
                }

                if (CurrentItem != null)
                {
                    // In-place editing requires both the form's Editable flag and the record's
                    // AllowEdit.
                    treeCtrl.OptionsBehavior.Editable = Editable && CurrentItem.AllowEdit;
                    CheckFocusedColumnEditable(treeCtrl.FocusedColumn);
                }
            }
        }

        private void treeCtrl_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            CheckFocusedColumnEditable(e.Column);
        }

        /// <summary>
        /// Makes the column's AllowEdit match the backing property. The property is the lookup's
        /// own property for lookup editors, and otherwise the current record's property with the
        /// column's field name.
        /// </summary>
        protected virtual void CheckFocusedColumnEditable(TreeListColumn column)
        {
            if (!Editable)
            {
                return;
            }

            if (column == null)
            {
                return;
            }

            Property property;
            if (column.ColumnEdit is RepositoryItemLookupObject repositoryItemLookupObject)
            {
                property = repositoryItemLookupObject.LookupProperty;
            }
            else
            {
                BizObject bizObject = CurrentItem;
                if (bizObject == null)
                {
                    return;
                }

                property = bizObject[column.FieldName];
            }

            // Writes the flag only when it differs, which avoids needless updates to the column
            // options.
            if (column.OptionsColumn.AllowEdit != property.AllowEdit)
            {
                column.OptionsColumn.AllowEdit = property.AllowEdit;
            }
        }

        /// <summary>
        /// Maps a failed save onto a column error in the tree. It returns true once a single column
        /// has been marked. After marking every column named in the message it returns false, and
        /// it leaves exceptions that are not SQL exceptions to the base form.
        /// </summary>
        protected override bool OnSaveItemException(Exception ex)
        {
            SqlServerException ssex = ex as SqlServerException;
            if (ssex != null)
            {
                NullValueException nullValueEx = ssex as NullValueException;
                if (nullValueEx != null)
                {
                    FieldPropertyDef propDef = nullValueEx.ErrorFieldPropertyDef;
                    // For a lookup field the error is placed on the first mapped column that uses
                    // a lookup editor.
                    if (propDef is LookupPropertyDef)
                    {
                        FieldPropertyDef[] mappingProp = nullValueEx.ErrorMappingFieldDefs;
                        for (int i = 0; i < mappingProp.Length; i++)
                        {
                            TreeListColumn column = treeCtrl.Columns.ColumnByFieldName(mappingProp[i].Name);
                            if (column?.ColumnEdit is RepositoryItemLookupObject)
                            {
                                treeCtrl.SetColumnError(column, nullValueEx.Message);
                                return true;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < treeCtrl.Columns.Count; i++)
                        {
                            TreeListColumn column = treeCtrl.Columns.ColumnByFieldName(propDef.Name);
                            if (column != null)
                            {
                                treeCtrl.SetColumnError(column, nullValueEx.Message);
                                return true;
                            }
                        }
                    }
                }

                // 开启树型列表唯一约束
                if (ssex.Code == ErrorCode.KeyViolation)
                {
                    // 设置树形唯一名称列出错
                    for (int i = 0; i < treeCtrl.Columns.Count; i++)
                    {
                        TreeListColumn column = treeCtrl.Columns[i];
                        if (DataSource.PropertyDefs[column.FieldName].PropertyRole == PropertyRole.ID)
                        {
                            treeCtrl.SetColumnError(column, ssex.Message);
                            return true;
                        }
                    }
                }

                // 设置列出错
                for (int i = 0; i < treeCtrl.Columns.Count; i++)
                {
                    TreeListColumn column = treeCtrl.Columns[i];
                    string fieldName = column.FieldName;
                    // Marks every column whose field name appears in single quotes in the message.
                    // For example, a message containing 'Code' marks the Code column.
                    Regex regex = new Regex("'" + fieldName + "'");
                    if (regex.Match(ssex.Message).Success)
                    {
                        treeCtrl.SetColumnError(column, ssex.Message);
                    }
                }

                return false;
            }

            return base.OnSaveItemException(ex);
        }

        public override bool MoveNext()
        {
            // Each move returns true only when the control reports a node to move to. A null
            // result means focus stayed put.
            return treeCtrl.MoveNext() != null;
        }

        public override bool MovePrior()
        {
            return treeCtrl.MovePrev() != null;
        }

        public override bool MoveFirst()
        {
            return treeCtrl.MoveFirst() != null;
        }

        public override bool MoveLast()
        {
            return treeCtrl.MoveLast() != null;
        }

        protected override void ProcessSetFolderID(PlugInFormEventArgs e)
        {
            // An explicit FormFolderID parameter takes priority over the folder of the selected
            // item.
            if (PlugInFormParams.ContainsParam(e.FormParams, "FormFolderID"))
            {
                SetCurrentNodeById(e.FormParams["FormFolderID"].AsLongInt);
            }
            else if (e.SelectedItem != null && !e.SelectedItem.Disposed)
            {
                // The FolderID role is read as a FieldProperty. A null result means the record has
                // no folder.
                FieldProperty property = (FieldProperty)e.SelectedItem[PropertyRole.FolderID];
                if (property != null)
                {
                    SetCurrentNodeById(property.AsLongInt);
                }
            }
        }

        private void SetCurrentNodeById(long id)
        {
            // An ID with no node leaves focus unchanged.
            TreeListNode node = treeCtrl.FindNodeByKeyID(id);
            if (node != null)
            {
                treeCtrl.FocusedNode = node;
            }
        }

        /// <summary>
        /// Picks the node image from the record's properties. Expanded nodes use the first
        /// OpenedImageIndex property and collapsed nodes the first ImageIndex property. When the
        /// record is not a TreeObject or has no matching property, the index passed in is kept.
        /// </summary>
        protected virtual void GetSelectImage(TreeListNode note, bool focusedNode, TreeObject treeObject, ref int nodeImageIndex)
        {
            if (treeObject != null)
            {
                for (int i = 0; i < treeObject.Count; i++)
                {
                    FieldProperty prop = treeObject[i] as FieldProperty;
                    if (prop != null)
                    {
                        if (note.Expanded && prop.PropertyRole == PropertyRole.SelectedIndex ||
                            !note.Expanded && prop.PropertyRole == PropertyRole.ImageIndex)
                        {
                            nodeImageIndex = prop.AsInteger;
                            break;
                        }
                    }
                }
            }
        }

        private void treeCtrl_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            TreeObject treeObject = treeCtrl.GetDataRecordByNode(e.Node) as TreeObject;
            // Starts from the control's own index so it is kept when no override is found.
            int nodeImageIndex = e.NodeImageIndex;
            GetSelectImage(e.Node, e.FocusedNode, treeObject, ref nodeImageIndex);
            e.NodeImageIndex = nodeImageIndex;
        }

        /// <summary>
        /// Uses the first StateImageIndex property of the record. Otherwise the incoming index is
        /// left as it is.
        /// </summary>
        protected virtual void GetStateImage(TreeListNode node, TreeObject treeObject, ref int nodeImageIndex)
        {
            if (treeObject != null)
            {
                for (int i = 0; i < treeObject.Count; i++)
                {
                    FieldProperty prop = treeObject[i] as FieldProperty;
                    if (prop != null && prop.PropertyRole == PropertyRole.StateIndex)
                    {
                        nodeImageIndex = prop.AsInteger;
                        break;
                    }
                }
            }
        }

        private void treeCtrl_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            TreeObject treeObject = treeCtrl.GetDataRecordByNode(e.Node) as TreeObject;
            int nodeImageIndex = e.NodeImageIndex;
            GetStateImage(e.Node, treeObject, ref nodeImageIndex);
            e.NodeImageIndex = nodeImageIndex;
        }

        protected override void OpenForm(IPlugInFormParams formParams)
        {
            // Opening runs under Lock, so focus changes made by the base form are not announced
            // one by one.
            Lock();
            try
            {
                base.OpenForm(formParams);
            }
            finally
            {
                Unlock();
            }

            // An item set before opening is focused now. Otherwise the current record is announced
            // once.
            if (_currentItem != null)
            {
                CurrentItem = _currentItem;
                _currentItem = null;
            }
            else
            {
                NotifyScroll(CurrentItem);
            }

            // Makes sure some node is focused after opening, and expands it when ExpandFirstNode
            // is set.
            if (treeCtrl.Nodes.Count > 0)
            {
                if (treeCtrl.FocusedNode == null)
                {
                    treeCtrl.FocusedNode = treeCtrl.Nodes[0];
                }

                if (!treeCtrl.FocusedNode.Expanded && ExpandFirstNode)
                {
                    treeCtrl.FocusedNode.Expanded = true;
                }
            }
        }

        #region Event Handlers

        private void treeCtrl_Enter(object sender, EventArgs e)
        {
            // While the tree has focus the focused cell uses the default colors. On leaving, the
            // InactiveCaption colors from InitializeComponent mark the current cell.
            treeCtrl.Appearance.FocusedCell.Options.UseBackColor = false;
            treeCtrl.Appearance.FocusedCell.Options.UseForeColor = false;
        }

        private void treeCtrl_Leave(object sender, EventArgs e)
        {
            treeCtrl.Appearance.FocusedCell.Options.UseBackColor = true;
            treeCtrl.Appearance.FocusedCell.Options.UseForeColor = true;
        }

        private void treeCtrl_DoubleClick(object sender, EventArgs e)
        {
            ProcessDoubleClick();
        }

        private void treeCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter does the same as a double click.
            if (e.KeyCode == Keys.Return)
            {
                ProcessDoubleClick();
            }
        }

        private void treeCtrl_MouseUp(object sender, MouseEventArgs e)
        {
            // Shows the form's popup menu at the cursor's screen position.
            if (e.Button == MouseButtons.Right)
            {
                ((BarPopupMenu)BarPopupMenu).ShowPopup(Control.MousePosition);
            }
        }

        private void treeCtrl_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
        {
            e.CanCollapse = CanCollapse;
        }

        protected override void CreateNewItem()
        {
            // In editable mode the new record is created in the tree and focused for inline
            // editing. Otherwise the base form creates it.
            if (Editable && DataSource != null)
            {
                CurrentItem = CreateNewItemInstance();
            }
            else
            {
                base.CreateNewItem();
            }
        }

        protected internal override void PropertiesClick()
        {
            // In editable mode rows are edited in place, so no dialog is shown.
            if (!Editable)
            {
                ShowItemEditDlg(CurrentItem);
            }
        }

        #endregion

        #region Create New Line

        /// <summary>
        /// Collects the record's property values in index order as the node data for AppendNode.
        /// </summary>
        private object[] GetNodeData(TreeObject obj)
        {
            List<object> result = new List<object>();
            for (int i = 0; i < obj.Count; i++)
            {
                result.Add(obj[i].Value);
            }

            return result.ToArray();
        }

        protected override BizObject CreateNewItemInstance()
        {
            // A new record becomes a child of the focused record. The tree node is appended under
            // the node that was focused before the insert.
            TreeObject currentItem = CurrentItem as TreeObject;
            if (currentItem != null)
            {
                TreeListNode oldFocusedNode = treeCtrl.FocusedNode;
                TreeObject newItem = currentItem.Children.AddNew();
                return (TreeObject)TreeListCtrl.AppendNode(GetNodeData(newItem), oldFocusedNode).Tag;
            }

            // With no focused TreeObject, for example an empty tree, creation is left to the base
            // form.
            return base.CreateNewItemInstance();
        }

        protected override bool CreateNewItemWithDialog()
        {
            // If the dialog is cancelled, focus goes back to the record that was current before it
            // opened.
            BizObject oldItem = CurrentItem;
            if (!base.CreateNewItemWithDialog())
            {
                CurrentItem = oldItem;
                return false;
            }

            return true;
        }

        #endregion

        #region Misc

        protected override void SetFocus()
        {
            ActiveControl = treeCtrl;
        }

        protected override void LockForm(bool locked)
        {
            base.LockForm(locked);

            // Delphi中只调用Visible控件，WinForm调用Control.
            if (treeCtrl != null && treeCtrl.Visible == locked)
            {
                treeCtrl.Visible = !locked;
            }
        }

        /// <summary>
        /// Adds every node in depth-first order, parents before children, collapsed branches
        /// included.
        /// </summary>
        private void EnumerateNodes(TreeListNodes nodes, ArrayList nodesEnumerator)
        {
            foreach (TreeListNode node in nodes)
            {
                nodesEnumerator.Add(node);
                EnumerateNodes(node.Nodes, nodesEnumerator);
            }
        }

        protected override void SelectAll()
        {
            ArrayList arrayList = new ArrayList();
            EnumerateNodes(treeCtrl.Nodes, arrayList);
            treeCtrl.Selection.Set(arrayList);
        }

        protected override void BeginDataUpdate()
        {
            base.BeginDataUpdate();
            // Tree painting is suspended together with the base data update.
            treeCtrl.BeginUpdate();
        }

        protected override void EndDataUpdate()
        {
            // The tree update ends before the list is reassigned. Reassigning runs the setter
            // again, which closes and rebinds the list, reloads the nodes and focuses the first
            // root.
            treeCtrl.EndUpdate();

            DataSource = DataSource;
            base.EndDataUpdate();
        }

        public override void ResetFormSettings()
        {
            base.ResetFormSettings();
            if (!SimpleMode && _defaultTreeLayout != null)
            {
                // The default snapshot is rewound and loaded onto cleared columns, so the designer
                // layout replaces any saved one.
                _defaultTreeLayout.Position = 0;
                treeCtrl.Columns.Clear();
                treeCtrl.RefreshDataSource();
                treeCtrl.RestoreLayoutFromStream(_defaultTreeLayout);
            }
        }

        /// <summary>
        /// Restores the tree options and the column layout. The layout version is set to the
        /// current column list, then the designer layout is applied and the default snapshot is
        /// taken once. Finally the layout saved for this column count is loaded.
        /// </summary>
        protected override void RestoreColumnSettings()
        {
            base.RestoreColumnSettings();
            if (SimpleMode)
            {
                return;
            }

            RestoreTreeControlSettings();

            if (treeCtrl.Columns.Count == 0)
            {
                return;
            }

            treeCtrl.BeginUpdate();
            try
            {
                foreach (TreeListColumn column in treeCtrl.Columns)
                {
                    // Puts the columns back in their defined order before any saved layout
                    // reorders them.
                    column.VisibleIndex = column.AbsoluteIndex;
                }

                // When a restored layout's version differs from this value, DevExpress raises
                // LayoutUpgrade, and the handler resets the form settings.
                treeCtrl.OptionsLayout.LayoutVersion = GetTreeControlLayoutVersion();
                treeCtrl.LayoutUpgrade -= treeCtrl_LayoutUpgrade;
                treeCtrl.LayoutUpgrade += treeCtrl_LayoutUpgrade;
                designSaveTree.Apply();
                // The default snapshot is taken only once, after the designer layout and before
                // any saved layout.
                if (_defaultTreeLayout == null)
                {
                    _defaultTreeLayout = new MemoryStream();
                    treeCtrl.SaveLayoutToStream(_defaultTreeLayout);
                }

                if (ExtensibleFormSettingsNode != null)
                {
                    // Restore saved layout.
                    object layoutValue = ExtensibleFormSettingsNode.RestoreValue(TreeViewSaveName());
                    if (layoutValue != null)
                    {
                        // The stored stream is rewound because saving or an earlier restore leaves
                        // its position at the end.
                        Stream layout = (Stream)layoutValue;
                        layout.Position = 0;
                        treeCtrl.OptionsLayout.LayoutVersion = GetTreeControlLayoutVersion();
                        treeCtrl.RestoreLayoutFromStream(layout);
                    }
                }
            }
            finally
            {
                treeCtrl.EndUpdate();
            }
        }

        /// <summary>
        /// A layout saved for a different set of columns triggers this, and the form falls back to
        /// its defaults.
        /// </summary>
        private void treeCtrl_LayoutUpgrade(object sender, LayoutUpgradeEventArgs e)
        {
            // FormSettings.Reset will be called when failed to restore the columns last time.
            ResetFormSettings();
        }

        /// <summary>
        /// Builds a version string from the column count and field names. For columns Name and Code
        /// it is the translated ColumnsNum text followed by "2,Name,Code,", so any change to the
        /// columns changes the version.
        /// </summary>
        private string GetTreeControlLayoutVersion()
        {
            string ver = (string)(Translate)"ColumnsNum" + treeCtrl.Columns.Count + ",";
            foreach (TreeListColumn column in treeCtrl.Columns)
            {
                ver = ver + column.FieldName + ",";
            }

            return ver;
        }

        #region Drag&Drop

        private static TreeListNode GetDragNode(IDataObject data)
        {
            // Returns null when the dragged data is not a tree node.
            return data.GetData(typeof(TreeListNode)) as TreeListNode;
        }

        /// <summary>
        /// Reloads every descendant's record, depth first, so moved children show their saved
        /// values.
        /// </summary>
        protected virtual void RefreshChildNodes(TreeListNode node)
        {
            if (node.HasChildren)
            {
                foreach (TreeListNode childNode in node.Nodes)
                {
                    BizObject item = treeCtrl.GetDataRecordByNode(childNode) as BizObject;
                    if (item != null)
                    {
                        item.Refresh();
                    }

                    RefreshChildNodes(childNode);
                }
            }
        }

        /// <summary>
        /// Attaches the item to its new parent by copying the parent's ID into the item's ParentID;
        /// with no parent (a drop on the empty area) ParentID is cleared, so the item becomes a root.
        /// Subclasses also receive the target's child count.
        /// </summary>
        protected virtual void ChangeParentNode(BizObject item, BizObject parentItem, long nodesCount)
        {
            if (parentItem == null)
            {
                item[PropertyRole.ParentID].SetNull();
                return;
            }
            item[PropertyRole.ParentID].AsLongInt = parentItem[PropertyRole.ID].AsLongInt;
        }

        protected virtual void treeCtrl_DragDrop(object sender, DragEventArgs e)
        {
            // Drop coordinates arrive in screen space and are converted to tree coordinates before
            // the hit test.
            Point hitPoint = treeCtrl.PointToClient(new Point(e.X, e.Y));
            TreeListHitInfo hitInfo = treeCtrl.CalcHitInfo(hitPoint);
            TreeListNode hitNode = hitInfo.Node;
            TreeListNode dragNode = GetDragNode(e.Data);
            if (dragNode != null)
            {
                if (hitInfo.HitInfoType == HitInfoType.Empty || hitNode != null)
                {
                    BizObject dragItem = (BizObject)treeCtrl.GetDataRecordByNode(dragNode);
                    BizObject hitItem = (BizObject)treeCtrl.GetDataRecordByNode(hitNode);
                    // The dragged record is given the hit node's record as its new parent, then
                    // saved.
                    ChangeParentNode(dragItem, hitItem, hitNode != null ? hitNode.Nodes.Count : 0);

                    try
                    {
                        dragItem.Save();
                        dragItem.Refresh();
                        // Setting the effect to None after the save leaves the reload to the data,
                        // so the control does not move the node itself.
                        e.Effect = System.Windows.Forms.DragDropEffects.None;
                        RefreshChildNodes(dragNode);
                    }
                    catch (Exception ex)
                    {
                        // Cancel reverts the unsaved parent change. The error goes to the
                        // application's thread exception handler so that it does not escape the
                        // drag-drop event.
                        dragItem.Cancel();
                        System.Windows.Forms.Application.OnThreadException(ex);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Refreshes the list while keeping the focused record and the expanded state of top-level
        /// nodes. Nested expansion is not recorded.
        /// </summary>
        protected virtual void LazyRefresh()
        {
            if (DataSource == null)
            {
                return;
            }

            try
            {
                ExtensibleApplication.SetWaitCursor(true);
                // -1 means no record was focused, so no refocus is tried.
                long id = -1;
                if (CurrentItem != null)
                {
                    id = CurrentItem[PropertyRole.ID].AsLongInt;
                }

                ArrayList expandedIds = new ArrayList();
                foreach (TreeListNode node in treeCtrl.Nodes)
                {
                    if (node.Expanded)
                    {
                        BizObject bizObject = (BizObject)treeCtrl.GetDataRecordByNode(node);
                        expandedIds.Add(bizObject[PropertyRole.ID].AsLongInt);
                    }
                }

                DataSource.Refresh();
                if (id != -1)
                {
                    // Searches the refreshed list for the saved ID, taking at most one match.
                    BizObject[] items = DataSource.QuickSearch(new[] { DataSource.PropertyDefs[PropertyRole.ID].Name }, new object[] { id }, 1);
                    if (items.Length != 0)
                    {
                        CurrentItem = items[0];
                    }
                }

                // Reopens only the top-level nodes whose IDs were expanded before the refresh.
                foreach (TreeListNode node in treeCtrl.Nodes)
                {
                    if (!node.Expanded)
                    {
                        BizObject record = (BizObject)treeCtrl.GetDataRecordByNode(node);
                        node.Expanded = expandedIds.Contains(record[PropertyRole.ID].AsLongInt);
                    }
                }
            }
            finally
            {
                ExtensibleApplication.SetWaitCursor(false);
            }
        }

        protected override bool ShowItemEditDlg(BizObject bizObject)
        {
            BizObject item = null;
            // New items have no earlier focus to go back to, so only existing items are
            // remembered.
            if (!bizObject.IsNewItem)
            {
                item = CurrentItem;
            }

            bool result = base.ShowItemEditDlg(bizObject);
            if (!result && item != null)
            {
                CurrentItem = item;
            }

            return result;
        }

        /// <summary>
        /// Applies TreeSettings to the control and to Editable. Settings must exist, so this runs
        /// only outside SimpleMode.
        /// </summary>
        internal void RestoreTreeControlSettings()
        {
            treeCtrl.OptionsNavigation.AutoMoveRowFocus = Settings["AutoMoveRowFocus"].AsBoolean;
            treeCtrl.OptionsView.AutoWidth = Settings["ViewerColumnsAutoWidth"].AsBoolean;
            treeCtrl.OptionsBehavior.AutoNodeHeight = Settings["AutoRowHeight"].AsBoolean;
            Editable = Settings["TreeViewEditable"].AsBoolean;
            for (int i = 0; i < treeCtrl.Columns.Count; i++)
            {
                TreeListColumn column = treeCtrl.Columns[i];
                if (column.ColumnEdit is RepositoryItemTextEdit)
                {
                    // When auto node height is on, text columns get a word-wrapping memo editor
                    // that grows with its content; otherwise they get a single-line text editor.
                    column.ColumnEdit = !treeCtrl.OptionsBehavior.AutoNodeHeight
                            ? (RepositoryItem)new RepositoryItemTextEdit()
                            : new RepositoryItemMemoEdit { WordWrap = true, AutoHeight = true };
                }
            }
        }

        protected internal override void SaveColumnSettings()
        {
            base.SaveColumnSettings();

            // Nothing is saved in SimpleMode or after the form is disposed.
            if (!SimpleMode && !IsDisposed)
            {
                SaveSettingsFromTree();
                if (treeCtrl.Columns.Count > 0 && ExtensibleFormSettingsNode != null)
                {
                    // The layout is stamped with the current column version before it is saved, so
                    // RestoreColumnSettings can detect a layout saved for other columns.
                    MemoryStream layout = new MemoryStream();
                    treeCtrl.OptionsLayout.LayoutVersion = GetTreeControlLayoutVersion();
                    treeCtrl.SaveLayoutToStream(layout);
                    ExtensibleFormSettingsNode.StoreValue(TreeViewSaveName(), layout);
                }
            }
        }

        /// <summary>
        /// Copies the tree's current options and the Editable flag into TreeSettings and saves
        /// them.
        /// </summary>
        private void SaveSettingsFromTree()
        {
            if (_autoRowHeight != Settings["AutoRowHeight"].AsBoolean && _viewersShowed)
            {
                Settings["AutoRowHeight"].AsBoolean = _autoRowHeight;
            }

            Settings["ViewerColumnsAutoWidth"].AsBoolean = treeCtrl.OptionsView.AutoWidth;
            Settings["AutoMoveRowFocus"].AsBoolean = treeCtrl.OptionsNavigation.AutoMoveRowFocus;
            Settings["AutoRowHeight"].AsBoolean = _viewersShowed ? _autoRowHeight : treeCtrl.OptionsBehavior.AutoNodeHeight;
            Settings["TreeViewEditable"].AsBoolean = Editable;
            Settings.Save();
        }

        private string TreeViewSaveName()
        {
            // The key depends on the column count. For example, five columns give
            // "TreeViewLayout_5", so the layouts with and without viewers are stored separately.
            return "TreeViewLayout_" + treeCtrl.Columns.Count;
        }

        protected override void AddFormSettings()
        {
            base.AddFormSettings();
            // Settings are created only outside SimpleMode, so the mode must be chosen before this
            // runs.
            if (!SimpleMode)
            {
                Settings = new TreeSettings(this, ExtensibleApplication);
                FormSettingsCollection.Add(Settings, true);
            }
        }

        protected override void SettingsCommand_Update(object sender, ActionUpdateEventArgs e)
        {
            // SimpleMode has no TreeSettings, so the settings command is hidden and disabled.
            if (SimpleMode)
            {
                e.Action.Visible = false;
                e.Action.Enabled = false;
            }
            else
            {
                base.SettingsCommand_Update(sender, e);
            }
        }

        protected override void UpdateFormView()
        {
            base.UpdateFormView();
            if (treeCtrl != null)
            {
                // Nodes can be dragged, several at once, only when the bound list allows editing.
                treeCtrl.OptionsDragAndDrop.DragNodesMode = DataSource != null && DataSource.CanEdit
                        ? DragNodesMode.Multiple
                        : DragNodesMode.None;
                if (treeCtrl.Focused)
                {
                    if (DataSource == null)
                    {
                        SetStatusText((string)(Translate)"NothingToDisplay");
                    }
                    else
                    {
                        // With several rows selected the status shows the selection count.
                        // Otherwise it shows the list's record count.
                        if (treeCtrl.Selection.Count > 1)
                        {
                            SetStatusText(string.Format((string)(Translate)"MessageBox-MultiRows", DataSource.Caption, treeCtrl.Selection.Count));
                        }
                        else
                        {
                            SetStatusText(string.Format((string)(Translate)"RecCount", DataSource.Caption, DataSource.Count));
                        }
                    }
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. It creates the tree and its layout saver, gives the focused cell its
        /// unfocused colors, attaches the tree event handlers, and brings the tree to the front of
        /// the form's controls.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(TreeForm));
            treeCtrl = new InternalTreeList();
            designSaveTree = new DesignSaveTree(components);
            actionList1 = new ActionList();
            actionUpdate = new Action();
            ((ISupportInitialize)(panelTop)).BeginInit();
            ((ISupportInitialize)(panelBottom)).BeginInit();
            ((ISupportInitialize)(treeCtrl)).BeginInit();
            SuspendLayout();
            // 
            // panelTop
            // 
            resources.ApplyResources(panelTop, "panelTop");
            // 
            // splitterTop
            // 
            resources.ApplyResources(splitterTop, "splitterTop");
            // 
            // panelBottom
            // 
            resources.ApplyResources(panelBottom, "panelBottom");
            // 
            // splitterBottom
            // 
            resources.ApplyResources(splitterBottom, "splitterBottom");
            // 
            // ul
            // 
            resources.ApplyResources(panelClient, "Ul");
            // 
            // designSaveBars
            // 
            resources.ApplyResources(designSaveBars, "designSaveBars");
            // 
            // treeCtrl
            // 
            treeCtrl.Appearance.FocusedCell.BackColor = SystemColors.InactiveCaption;
            treeCtrl.Appearance.FocusedCell.ForeColor = SystemColors.InactiveCaptionText;
            treeCtrl.Appearance.FocusedCell.Options.UseBackColor = true;
            treeCtrl.Appearance.FocusedCell.Options.UseForeColor = true;
            resources.ApplyResources(treeCtrl, "treeCtrl");
            treeCtrl.Name = "treeCtrl";
            treeCtrl.OptionsBehavior.Editable = false;
            treeCtrl.OptionsNavigation.AutoFocusNewNode = true;
            treeCtrl.OptionsNavigation.AutoMoveRowFocus = true;
            treeCtrl.GetStateImage += treeCtrl_GetStateImage;
            treeCtrl.GetSelectImage += treeCtrl_GetSelectImage;
            treeCtrl.BeforeCollapse += treeCtrl_BeforeCollapse;
            treeCtrl.FocusedNodeChanged += treeCtrl_FocusedNodeChanged;
            treeCtrl.DoubleClick += treeCtrl_DoubleClick;
            treeCtrl.Enter += treeCtrl_Enter;
            treeCtrl.KeyDown += treeCtrl_KeyDown;
            treeCtrl.Leave += treeCtrl_Leave;
            treeCtrl.MouseUp += treeCtrl_MouseUp;
            // 
            // designSaveTree
            // 
            resources.ApplyResources(designSaveTree, "designSaveTree");
            designSaveTree.TreeList = treeCtrl;
            // 
            // actionList1
            // 
            actionList1.Items.AddRange(new object[] {
            actionUpdate});
            actionList1.Parent = this;
            // 
            // TreeForm
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(treeCtrl);
            Name = "TreeForm";
            Controls.SetChildIndex(panelTop, 0);
            Controls.SetChildIndex(splitterTop, 0);
            Controls.SetChildIndex(panelBottom, 0);
            Controls.SetChildIndex(splitterBottom, 0);
            Controls.SetChildIndex(panelClient, 0);
            Controls.SetChildIndex(treeCtrl, 0);
            ((ISupportInitialize)(panelTop)).EndInit();
            ((ISupportInitialize)(panelBottom)).EndInit();
            ((ISupportInitialize)(treeCtrl)).EndInit();
            ResumeLayout(false);
        }
    }
}
