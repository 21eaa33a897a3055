/*
 * Wraps a DevExpress TreeList as a hierarchical data control. It builds the tree, binds a
 * BizObjectList by mapping property roles to the tree's key, parent, image and preview fields, and
 * turns the tree's own events into InternalDataControlEvents so callers see one event model.
 * TreeListCtrl_MouseDown records hit information that later drives custom drag-and-drop in
 * TreeListCtrl_MouseMove and the extra column menu items. Node wrappers are cached by node id and
 * dropped whenever the tree reloads its nodes. Layouts are saved and restored under a version
 * built from the column set, and a find-panel search expands the collapsed parents of matching
 * records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using System.IO;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Selection;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraEditors.Repository;

namespace Zenvidex.Fenvolin.Forms
{
    internal abstract partial class CustomTreeListControl : BaseDataControl, ITreeDataControl, IDataExport
    {
        /// <summary>
        /// The DevExpress tree created in CreateControl; most members dereference it without a null
        /// check, so they rely on CreateControl having run first.
        /// </summary>
        private TreeList _treeListCtrl;
        private readonly TreeListOptions _treeListOptions;
        private ImageList _imageList;
        /// <summary>
        /// Cache of node wrappers handed out by GetDataTreeListNode, looked up by the node id as a
        /// lower-case string; cleared when the tree reloads its nodes and pruned when the data
        /// source reports a cleared row.
        /// </summary>
        private readonly ObjectList<DataTreeListNode> _nodes;
        /// <summary>
        /// Wrapper for the root node collection, built when Nodes is first read and discarded on
        /// NodesReloaded so that it is rebuilt against the new nodes.
        /// </summary>
        private DataTreeListNodes _dataTreeListNodes;
        /// <summary>
        /// Editor cache used for per-cell editors; reset whenever a new data source is assigned.
        /// </summary>
        private readonly DataControlEditorsCache _repositoryItems;
        /// <summary>
        /// Context-menu items created the first time the menu is shown and reused afterwards.
        /// </summary>
        private DXMenuItem _hideField;
        private DXMenuItem _hideAllFields;
        private DXMenuItem _showAllFields;
        private DXMenuItem _clearSorting;
        /// <summary>
        /// Each menu item carries one of these ids in its Tag; the menu handler compares against
        /// the hide-all id to tell whether its items are already in a menu.
        /// </summary>
        private readonly Guid _hideFieldMenuId = new Guid("67F92400-50C1-45DF-8A83-2FC4B875CB56");
        private readonly Guid _hideAllFieldsMenuId = new Guid("3830AA0E-E08A-46E1-BAB8-32E1C8F21B01");
        private readonly Guid _showAllFieldsMenuId = new Guid("E023E7AC-2C4D-476C-B01B-BBABCDE9DCF3");
        private readonly Guid _clearSortingId = new Guid("29C8CE98-48C5-479F-AEB3-F25619E37D6D");

        /// <summary>
        /// Hit information from the last mouse-down that landed on a node, or null;
        /// TreeListCtrl_MouseMove starts a drag only while it is set.
        /// </summary>
        private TreeListHitInfo _hitInfo;
        /// <summary>
        /// Hit information from the last mouse-down over a column, kept even when no node was hit
        /// so that header right-clicks can drive the hide-field and reset-sort items; those items
        /// clear it after use.
        /// </summary>
        private TreeListHitInfo _inColumnHitInfo;
        /// <summary>
        /// Copy of the last mouse-down arguments, forwarded by the double-click handler because
        /// DoubleClick itself carries no coordinates.
        /// </summary>
        private MouseEventArgs _mouseDownEventArgs;
        /// <summary>
        /// True when the pressed node was already selected. A drag then carries the whole selection
        /// instead of asking listeners for a single-row drag object.
        /// </summary>
        private bool _dragNodeWasSelected;
        /// <summary>
        /// Snapshot of the selected nodes taken at mouse-down, reapplied after a selection drag
        /// finishes.
        /// </summary>
        private TreeListNode[] _savedSelectionBeforeDrag;
        /// <summary>
        /// Debounces find-panel text so that ExpandFindingRows does its full pass only once per
        /// settled search.
        /// </summary>
        private readonly FindTextHolder _findTextHolder;

        /// <summary>
        /// Creates the options, the node cache and the editor cache; the tree itself is built later
        /// in CreateControl.
        /// </summary>
        internal CustomTreeListControl(Control parent)
            : base(parent)
        {
            // Sorting is on by default; the options object receives this control as its owner.
            _treeListOptions = new TreeListOptions(this) { AllowSorting = true };
            _nodes = new ObjectList<DataTreeListNode>();
            _repositoryItems = new DataControlEditorsCache();
            // After a change to the search text, 500 milliseconds must pass before a non-filtering
            // find expands rows.
            _findTextHolder = new FindTextHolder(500);
        }

        /// <summary>
        /// Builds and configures the TreeList and subscribes the handlers every instance needs;
        /// handlers for optional features are attached later through AddControlEventHandler.
        /// </summary>
        protected override Control CreateControl()
        {
            _treeListCtrl = new InternalTreeList();

            // These focused-cell colors apply only while the tree lacks focus: TreeCtrl_Enter
            // switches them off and TreeCtrl_Leave switches them back on.
            _treeListCtrl.Appearance.FocusedCell.BackColor = SystemColors.InactiveCaption;
            _treeListCtrl.Appearance.FocusedCell.ForeColor = SystemColors.InactiveCaptionText;
            _treeListCtrl.Appearance.FocusedCell.Options.UseBackColor = true;
            _treeListCtrl.Appearance.FocusedCell.Options.UseForeColor = true;
            _treeListCtrl.Name = "_treeList";
            _treeListCtrl.OptionsNavigation.AutoFocusNewNode = true;
            _treeListCtrl.OptionsNavigation.AutoMoveRowFocus = true;
            // In-place editing starts disabled; CheckFocusedColumnEditable syncs column
            // editability only while this option is on.
            _treeListCtrl.OptionsBehavior.Editable = false;
            // Drops are accepted but built-in node dragging is off. Drags are started by hand from
            // TreeListCtrl_MouseMove, and drops are forwarded through the drag handlers attached
            // in AddControlEventHandler.
            _treeListCtrl.AllowDrop = true;
            _treeListCtrl.OptionsDragAndDrop.DragNodesMode = DragNodesMode.None;
            _treeListCtrl.OptionsDragAndDrop.CanCloneNodesOnDrop = false;
            _treeListCtrl.OptionsDragAndDrop.ExpandNodeOnDrag = true;
            _treeListCtrl.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
            _treeListCtrl.OptionsFind.Behavior = FindPanelBehavior.Default;
            _treeListCtrl.OptionsFind.HighlightFindResults = true;
            // Columns keep their own widths instead of being stretched to fill the view.
            _treeListCtrl.OptionsView.AutoWidth = false;

            _treeListCtrl.BeforeDragNode += TreeListCtrl_BeforeDragNode;
            _treeListCtrl.GetStateImage += TreeCtrl_GetStateImage;
            _treeListCtrl.GetSelectImage += TreeCtrl_GetSelectImage;
            _treeListCtrl.BeforeCollapse += TreeCtrl_BeforeCollapse;
            _treeListCtrl.FocusedNodeChanged += TreeCtrl_FocusedNodeChanged;
            _treeListCtrl.FocusedColumnChanged += TreeListCtrl_FocusedColumnChanged;
            _treeListCtrl.Leave += TreeCtrl_Leave;
            _treeListCtrl.Enter += TreeCtrl_Enter;

            // This later assignment replaces ShowOnlyInEditor, so editor buttons appear on the
            // focused cell.
            _treeListCtrl.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedCell;

            _treeListCtrl.NodesReloaded += TreeListCtrl_NodesReloaded;
            _treeListCtrl.MouseDown += TreeListCtrl_MouseDown;
            _treeListCtrl.MouseMove += TreeListCtrl_MouseMove;
            // Opening an editor goes through the permission checks in
            // TreeListCtrl_ShowingEditorForColumnEditor; the custom-editor variant is attached
            // only for the GetCustomEditor event type.
            _treeListCtrl.ShowingEditor += TreeListCtrl_ShowingEditorForColumnEditor;
            _treeListCtrl.PopupMenuShowing += TreeListCtrl_ShowTreeListMenu;

            return _treeListCtrl;
        }

        /// <summary>
        /// Appends hide-field, hide-all, unhide-all and reset-sort items to the tree's popup menu.
        /// It relies on TreeListCtrl_MouseDown having set _inColumnHitInfo for the click that
        /// opened the menu, because that decides which items are enabled.
        /// </summary>
        private void TreeListCtrl_ShowTreeListMenu(object sender, PopupMenuShowingEventArgs e) {
            // A missing or empty menu is left alone, so the items only appear alongside the tree's
            // own entries.
            if (e.Menu == null || ((DXSubMenuItem)e.Menu).Items.Count == 0)
            {
                return;
            }

            if (_hideField == null)
            {
                _hideField = new DXMenuItem((string)(Translate)"LNGHideField");
                _hideField.Click += HideField_Click;
                _hideField.Tag = _hideFieldMenuId;
            }

            if (_hideAllFields == null)
            {
                _hideAllFields = new DXMenuItem((string)(Translate)"LNGHideAllFields");
                _hideAllFields.Click += HideAllFields_Click;
                _hideAllFields.Tag = _hideAllFieldsMenuId;
            }

            if (_showAllFields == null)
            {
                _showAllFields = new DXMenuItem((string)(Translate)"LNGUnhideAllFields");
                _showAllFields.Click += ShowAllFields_Click;
                _showAllFields.Tag = _showAllFieldsMenuId;
            }
            if (_clearSorting == null)
            {
                _clearSorting = new DXMenuItem((string)(Translate)"LNGResetSort");
                _clearSorting.Click += ClearSorting_Click;
                _clearSorting.Tag = _clearSortingId;
            }

            // The tree may show the same menu object again. Finding the hide-all tag means the
            // items were added earlier, and adding them again would duplicate them.
            foreach (DXMenuItem item in ((DXSubMenuItem)e.Menu).Items)
            {
                if (item.Tag != null && item.Tag.ToString() == _hideAllFieldsMenuId.ToString())
                {
                    return;
                }
            }

            ((DXSubMenuItem)e.Menu).Items.Add(_hideField);
            ((DXSubMenuItem)e.Menu).Items.Add(_hideAllFields);
            ((DXSubMenuItem)e.Menu).Items.Add(_showAllFields);
            // Hiding one column needs a column under the cursor, and reset-sort also needs that
            // column to be sortable and currently sorted. The hide-all and unhide-all items stay
            // enabled.
            _hideField.Enabled = _inColumnHitInfo != null;
            _clearSorting.Enabled = _inColumnHitInfo != null && _inColumnHitInfo.Column.OptionsColumn.AllowSort && _inColumnHitInfo.Column.SortOrder.ToSortOrder() != SortOrder.None;

            // Reset-sort goes in at index 2, making it the third entry, when the menu has at least
            // two items; on a shorter menu it is added at the end.
            if (((DXSubMenuItem)e.Menu).Items.Count < 2)
            {
                ((DXSubMenuItem)e.Menu).Items.Add(_clearSorting);
            }
            else
            {
                ((DXSubMenuItem)e.Menu).Items.Insert(2, _clearSorting);
            }
        }

        /// <summary>
        /// Hides the column that was right-clicked at mouse-down and forgets it, so a second click
        /// on a stale menu does nothing.
        /// </summary>
        private void HideField_Click(object sender, EventArgs e)
        {
            if (_inColumnHitInfo != null)
            {
                _inColumnHitInfo.Column.Visible = false;
                _inColumnHitInfo = null;
            }
        }

        private void HideAllFields_Click(object sender, EventArgs e)
        {
            ChangeAllFieldsVisible(false);
        }

        private void ShowAllFields_Click(object sender, EventArgs e)
        {
            ChangeAllFieldsVisible(true);
        }
        /// <summary>
        /// Removes the sort from the right-clicked column and refreshes the data source so the rows
        /// are reordered; the stored hit info is then cleared.
        /// </summary>
        private void ClearSorting_Click(object sender, EventArgs e)
        {
            if (_inColumnHitInfo != null)
            {
                _inColumnHitInfo.Column.SortOrder = SortOrder.None.ToCustomSortOrder();
                if (DataSource != null)
                {
                    DataSource.Refresh();
                }
                _inColumnHitInfo = null;
            }
        }

        /// <summary>
        /// Sets Visible on every data column. Hiding all of them can leave the tree with no visible
        /// column until the unhide-all item is used.
        /// </summary>
        private void ChangeAllFieldsVisible(bool visible)
        {
            if (this.Columns.Count == 0)
            {
                return;
            }
            for (int i = 0; i < Columns.Count; i++)
            {
                Columns[i].Visible = visible;
            }
        }

        /// <summary>
        /// Reports a pending cell edit before it is committed, passing the node's record, the data
        /// column with the same field name and the new value. Attached only for the
        /// CellValueChanging event type.
        /// </summary>
        private void TreeListCtrl_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            var dataRecord = (BizObject)this._treeListCtrl.GetDataRecordByNode(e.Node);
            var column = Columns[e.Column.FieldName];
            var pendingEditingValue = e.Value;
            var eventArgs = new DataControlCellValueChangingEventArgs(dataRecord, column, pendingEditingValue);
            InternalDataControlEvents.CellValueChangingEvent(this, eventArgs);
        }

        /// <summary>
        /// Vetoes the tree's built-in node dragging; dragging is handled in TreeListCtrl_MouseMove
        /// instead.
        /// </summary>
        private static void TreeListCtrl_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
        {
            e.CanDrag = false;
        }

        /// <summary>
        /// Starts a drag once the mouse, with the left or right button down, leaves a box around
        /// the mouse-down point. A drag from an already selected node carries all selected records
        /// through the application's drag engine; otherwise listeners are asked for a drag object
        /// for the pressed row.
        /// </summary>
        private void TreeListCtrl_MouseMove(object sender, MouseEventArgs e)
        {
            if (_hitInfo == null)
            {
                return;
            }

            if (!(e.Button == MouseButtons.Left || e.Button == MouseButtons.Right))
            {
                return;
            }

            // The box is centered on the mouse-down point and is twice the system drag size. With
            // a 4x4 drag size and a press at (100, 50), it covers x 96 to 103 and y 46 to 53, so a
            // move to (103, 52) is ignored and a move to (104, 50) starts the drag.
            Rectangle rect = new Rectangle(
                _hitInfo.MousePoint.X - SystemInformation.DragSize.Width,
                _hitInfo.MousePoint.Y - SystemInformation.DragSize.Height,
                SystemInformation.DragSize.Width * 2,
                SystemInformation.DragSize.Height * 2);
            if (rect.Contains(new Point(e.X, e.Y)))
            {
                return;
            }

            // Drags start only from cells, column headers, row indicators or rows; presses
            // anywhere else are ignored.
            if (!(_hitInfo.HitInfoType == HitInfoType.Cell ||
                _hitInfo.HitInfoType == HitInfoType.Column ||
                _hitInfo.HitInfoType == HitInfoType.RowIndicator ||
                _hitInfo.HitInfoType == HitInfoType.Row))
            {
                return;
            }

            IDragObject dragObject = null;

            // Without a data source or an application drag engine, a selection drag produces no
            // drag object and nothing happens.
            if (_dragNodeWasSelected)
            {
                var items = GetSelectedItems();
                if (items != null && items.Length > 0 && DataSource != null)
                {
                    if (ParentForm?.ExtensibleApplication?.DragEngine != null)
                    {
                        dragObject = ParentForm.ExtensibleApplication.DragEngine.CreateDragObject(DataSource, items, Base.DragAction.None, Guid.Empty);
                    }
                }
            }
            else
            {
                BizObject row = null;

                if (_hitInfo.Node != null)
                {
                    row = (BizObject)_treeListCtrl.GetDataRecordByNode(_hitInfo.Node);
                }

                // Listeners fill DragObject on the args; leaving it null means no drag.
                var args = new DataControlGetDragObjectEventArgs(row);
                InternalDataControlEvents.RaiseDragGetDragObject(sender, args);
                dragObject = args.DragObject;
            }

            if (dragObject != null)
            {
                // DoDragDrop returns only when the drag-and-drop operation ends, so the selection
                // restore below runs after the drop.
                _treeListCtrl.DoDragDrop(dragObject.SaveToSerializableObject(), DragDropEffects.All);

                // Reapplies the selection captured at mouse-down, but only after a drag that
                // carried the selection.
                if (_dragNodeWasSelected && _savedSelectionBeforeDrag != null)
                {
                    RestoreSelectionAfterDrag();
                }
            }

            // Drag state is reset whether or not a drag started.
            _dragNodeWasSelected = false;
            _savedSelectionBeforeDrag = null;
        }

        /// <summary>
        /// Records the state that later mouse moves, double-clicks and menu items depend on. Column
        /// hit info is kept even when no node was hit, while drag state is kept only for presses on
        /// a node.
        /// </summary>
        private void TreeListCtrl_MouseDown(object sender, MouseEventArgs e)
        {
            // A fresh copy is stored because the double-click handler forwards it later.
            _mouseDownEventArgs = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            _hitInfo = _treeListCtrl.CalcHitInfo(e.Location);
            _inColumnHitInfo = _hitInfo.Column != null ? _hitInfo : null;
            if (_hitInfo.Node == null)
            {
                _hitInfo = null;
                _dragNodeWasSelected = false;
                _savedSelectionBeforeDrag = null;
                return;
            }

            // The node's selected state must be read here, before the click changes the selection;
            // together with the snapshot it decides the drag mode.
            _dragNodeWasSelected = _hitInfo.Node != null && _hitInfo.Node.Selected;
            _savedSelectionBeforeDrag = _dragNodeWasSelected ? GetSelectedNodes() : null;
        }

        /// <summary>
        /// The four drag handlers pass the tree's drag events unchanged to
        /// InternalDataControlEvents; each one is attached only for its own event type.
        /// </summary>
        private void TreeListCtrl_DragOver(object sender, DragEventArgs e)
        {
            InternalDataControlEvents.RaiseDragOverEvent(sender, e);
        }

        private void TreeListCtrl_DragLeave(object sender, EventArgs e)
        {
            InternalDataControlEvents.RaiseDragLeaveEvent(sender, e);
        }

        private void TreeListCtrl_DragEnter(object sender, DragEventArgs e)
        {
            InternalDataControlEvents.RaiseDragEnterEvent(sender, e);
        }

        private void TreeListCtrl_DragDrop(object sender, DragEventArgs e)
        {
            InternalDataControlEvents.RaiseDragDropEvent(sender, e);
        }

        /// <summary>
        /// Returns the record under a screen point, converting the point to tree client coordinates
        /// first. Returns null when there is no data source or no node at that point.
        /// </summary>
        public override BizObject ItemAt(int screenX, int screenY)
        {
            if (DataSource != null)
            {
                var hitInfo = _treeListCtrl.CalcHitInfo(_treeListCtrl.PointToClient(new Point(screenX, screenY)));
                if (hitInfo.Node == null)
                {
                    return null;
                }

                return (BizObject)_treeListCtrl.GetDataRecordByNode(hitInfo.Node);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Decides whether the in-place editor may open. The tree options must allow editing, and
        /// the focused column's AllowEdit, refreshed from the current row by
        /// CheckFocusedColumnEditable, must be on.
        /// </summary>
        private void TreeListCtrl_ShowingEditorForColumnEditor(object sender, CancelEventArgs e)
        {
            e.Cancel = !((ITreeOptions)Options).AllowEdit;

            if (e.Cancel)
            {
                return;
            }

            // With no focused column, the editor may open without further checks.
            var column = (DataTreeListColumn)FocusedColumn;

            if (column == null)
            {
                return;
            }

            CheckFocusedColumnEditable(column.RealColumn);

            e.Cancel = !column.RealColumn.OptionsColumn.AllowEdit;

            if (e.Cancel)
            {
                return;
            }

            // Popup container editors get a notice just before they are shown; other editors need
            // nothing more.
            if (!(column.ColumnEditor is DataControlPopupContainerEdit popupLookupEdit))
            {
                return;
            }

            popupLookupEdit.OnShowingEditor();
        }

        /// <summary>
        /// Runs the same permission checks as TreeListCtrl_ShowingEditorForColumnEditor, then fills
        /// a combo-box editor for the focused cell with the row property's choices. Items is used
        /// when present, otherwise the Value of each KeyValueItems entry, both turned into strings;
        /// items 1 and 2 give the editor the strings 1 and 2.
        /// </summary>
        private void TreeListCtrl_ShowingEditorForCustomColumnEditor(object sender, CancelEventArgs e)
        {
            e.Cancel = !((ITreeOptions)Options).AllowEdit;

            if (e.Cancel)
            {
                return;
            }

            var column = (DataTreeListColumn)FocusedColumn;
            if (column == null)
            {
                return;
            }

            CheckFocusedColumnEditable(column.RealColumn);

            e.Cancel = !column.RealColumn.OptionsColumn.AllowEdit;

            if (e.Cancel)
            {
                return;
            }

            // The editor is looked up in the editor cache by column and row.
            var row = (BizObject)_treeListCtrl.GetDataRecordByNode(_treeListCtrl.FocusedNode);

            if (!(_repositoryItems.GetEditor(column, row) is IDataColumnComboBoxEditor realEditor))
            {
                return;
            }

            // The row's property for this column is cast explicitly to IValueListProperty, which
            // throws if it is not one.
            var values = ((IValueListProperty)row[column.Name]).Items;
            if (values != null)
            {
                var items = new string[values.Count];
                for (var i = 0; i < values.Count; i++)
                {
                    items[i] = values[i].ToString();
                }
                realEditor.Items = items;
            }
            else
            {
                // Used only when Items is null. If KeyValueItems is also null, the editor keeps
                // its previous items.
                var keyValues = ((IValueListProperty)row[column.Name]).KeyValueItems;
                if (keyValues != null)
                {
                    var items = new string[keyValues.Count];
                    for (var i = 0; i < keyValues.Count; i++)
                    {
                        items[i] = keyValues[i].Value.ToString();
                    }

                    realEditor.Items = items;
                }
            }
        }

        /// <summary>
        /// Lets listeners choose a different editor style for a single cell. When the style they
        /// return differs from the column's EditorStyle, a repository item for that style is
        /// created for this column and row and used for this cell only; otherwise the column's
        /// default editor stays.
        /// </summary>
        private void TreeListCtrl_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (!((ITreeOptions)Options).AllowEdit)
            {
                return;
            }

            // Column editability is refreshed before it is tested, so the decision reflects the
            // current row.
            this.CheckFocusedColumnEditable(e.Column);

            if (!e.Column.OptionsColumn.AllowEdit)
            {
                return;
            }

            var row = (BizObject)_treeListCtrl.GetDataRecordByNode(e.Node);
            var column = (DataTreeListColumn)Columns[e.Column.FieldName];

            if (column == null)
            {
                return;
            }

            if (row == null)
            {
                return;
            }

            var arg = new DataControlGetCustomEditorEventArgs(row, column);
            InternalDataControlEvents.RaiseGetCustomColumnEditorEvent(this, arg);
            if (column.EditorStyle != arg.ColumnEditorStyle)
            {
                e.RepositoryItem = _repositoryItems.CreateColumnRepositoryItem(arg.ColumnEditorStyle, column, row);
                // A date editor for such a cell hides its text box and shows only its button.
                if (arg.ColumnEditorStyle == ColumnEditorStyle.DateTime)
                {
                    var dateEdit = (RepositoryItemDateEdit)e.RepositoryItem;
                    dateEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                }
            }
        }

        /// <summary>
        /// After a reload, cached wrappers refer to discarded nodes, so the cache and the
        /// root-collection wrapper are dropped and rebuilt on demand.
        /// </summary>
        private void TreeListCtrl_NodesReloaded(object sender, EventArgs e)
        {
            _nodes?.Clear();
            _dataTreeListNodes = null;
        }

        /// <summary>
        /// Lets subscribers of ITreeDataControl.GetStateImage pick a node's state image. The args
        /// carry the node's record, the tree's proposed index and the expanded flag, and the tree
        /// uses whatever index they leave in ImageIndex. Attached only while that event has
        /// subscribers.
        /// </summary>
        private void TreeListCtrl_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            var args = new DataControlGetStateImageIndexEventArgs(
                (BizObject)_treeListCtrl.GetDataRecordByNode(e.Node),
                e.NodeImageIndex, e.Node.Expanded);
            GetStateImageEvent.Invoke(this, args);
            e.NodeImageIndex = args.ImageIndex;
        }

        /// <summary>
        /// Follows the same pattern for the select image and also passes whether the node is the
        /// focused one.
        /// </summary>
        private void TreeListCtrl_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            var args = new DataControlGetSelectImageIndexEventArgs(
                (BizObject)_treeListCtrl.GetDataRecordByNode(e.Node),
                e.NodeImageIndex, e.FocusedNode,
                e.Node.Expanded);
            GetSelectImageEvent.Invoke(this, args);
            e.NodeImageIndex = args.ImageIndex;
        }

        /// <summary>
        /// Owner-draws cells that a GetCellParams listener handles. Listeners receive the display
        /// text, cell value, font and colors; if none sets Handled, the tree draws the cell itself.
        /// Otherwise the returned text, font and colors are applied and the cell is drawn here with
        /// an optional image. A Hyperlink editor style is the exception and is drawn by the tree
        /// with the new appearance.
        /// </summary>
        private void TreeListCtrl_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Viewer columns always use the tree's default drawing.
            if (e.Column is ViewerTreeListColumn)
            {
                return;
            }

            if (e.Node != null && e.Column != null)
            {
                var row = (BizObject)_treeListCtrl.GetDataRecordByNode(e.Node);
                if (row == null)
                {
                    return;
                }

                var result = row[e.Column.FieldName];

                var args = new DataControlGetCellParamsEventArgs(
                    null, Columns[e.Column.FieldName], e.CellText, result,
                    e.Appearance.Font, e.Appearance.BackColor, e.Appearance.ForeColor);
                InternalDataControlEvents.RaiseGetCellParamsEvent(this, args);
                if (!args.Handled)
                {
                    e.Handled = false;
                    return;
                }

                e.CellText = args.DisplayText;
                e.Appearance.Font = args.Font;
                e.Appearance.BackColor = args.BackColor;
                e.Appearance.ForeColor = args.ForeColor;

                var column = Columns[e.Column.FieldName];
                if (column == null)
                {
                    return;
                }

                // The editor style starts at the column's own style, so listeners that leave it
                // unchanged keep the column default.
                var dataControlGetCustomEditorEventArg = new DataControlGetCustomEditorEventArgs(row, column)
                {
                    ColumnEditorStyle = column.EditorStyle
                };

                InternalDataControlEvents.RaiseGetCustomColumnEditorEvent(this, dataControlGetCustomEditorEventArg);

                if (dataControlGetCustomEditorEventArg.ColumnEditorStyle == ColumnEditorStyle.Image)
                {
                    e.Handled = false;
                    return;
                }

                // The background is painted one pixel wider than the cell bounds on each side.
                Rectangle rect = new Rectangle(e.Bounds.Left - 1, e.Bounds.Top, e.Bounds.Width + 2, e.Bounds.Height);
                e.Appearance.DrawBackground(e.Cache, rect);

                var imageWidth = 0;
                if (args.Image != null)
                {
                    // Centers the image vertically: a 16-pixel image in a 20-pixel row starts 2
                    // pixels down, and an image taller than the row starts at the top and is
                    // clipped.
                    var yCorrect = (e.Bounds.Height - args.Image.Size.Height) / 2;
                    if (yCorrect < 0)
                    {
                        yCorrect = 0;
                    }

                    var y = e.Bounds.Top + yCorrect;
                    var imageRect = new Rectangle(e.Bounds.Left + 4, y, args.Image.Size.Width, args.Image.Height);
                    e.Graphics.DrawImageUnscaledAndClipped(args.Image, imageRect);
                    imageWidth = args.Image.Size.Width;
                }

                if (e.Focused)
                {
                    ControlPaint.DrawFocusRectangle(e.Graphics, rect);
                }

                // Text starts 8 pixels to the right of the image, or of the cell edge when there
                // is no image. With a 16-pixel image the text box begins 24 pixels in and is 24
                // pixels narrower. Text does not wrap.
                e.Appearance.DrawString(e.Cache, e.CellText, new Rectangle(e.Bounds.Left + imageWidth + 8, e.Bounds.Top, e.Bounds.Width - 8 - imageWidth, e.Bounds.Height - 1), e.Appearance.GetStringFormat(TextOptions.DefaultOptionsNoWrapEx));
                // Handled stops the tree from drawing the cell over this output.
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Lets LeavingRow listeners veto moving focus off the current row: they receive the record
        /// of the node being left, and Allow decides.
        /// </summary>
        private void TreeListCtrl_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            var eventArgs = new DataControlRowAllowEventArgs((BizObject)(this._treeListCtrl.GetDataRecordByNode(e.OldNode)));
            InternalDataControlEvents.RaiseLeavingRowEvent(this, eventArgs);
            e.CanFocus = eventArgs.Allow;
        }

        protected override BaseDataColumns CreateDataColumns()
        {
            return new DataTreeListColumns(this);
        }

        /// <summary>
        /// Default state-image handler attached at creation. It passes the node's own record as
        /// the tree object to the overridable GetStateImage.
        /// </summary>
        private void TreeCtrl_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            var item = _treeListCtrl.GetDataRecordByNode(e.Node) as TreeObject;
            var nodeImg = e.NodeImageIndex;
            GetStateImage(e.Node, item, ref nodeImg);
            e.NodeImageIndex = nodeImg;
        }

        /// <summary>
        /// Select-image handler attached at creation; it passes the node's own record as the tree
        /// object to the overridable GetSelectImage.
        /// </summary>
        private void TreeCtrl_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            var item = _treeListCtrl.GetDataRecordByNode(e.Node) as TreeObject;
            var nodeImg = e.NodeImageIndex;
            GetSelectImage(e.Node, e.FocusedNode, item, ref nodeImg);
            e.NodeImageIndex = nodeImg;
        }

        /// <summary>
        /// Uses the first FieldProperty of the tree object whose role is DefaultImageIndex as the
        /// image index. With no such property, or a null object, the proposed index stays
        /// unchanged.
        /// </summary>
        protected virtual void GetStateImage(TreeListNode node, TreeObject treeObject, ref int nodeImageIndex)
        {
            if (treeObject != null)
            {
                for (int i = 0; i < treeObject.Count; i++)
                {
                    if (treeObject[i] is FieldProperty p && p.PropertyRole == PropertyRole.StateIndex)
                    {
                        nodeImageIndex = p.AsInteger;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Passes mouse-up to listeners except over column headers, the column panel, the empty
        /// area behind the columns and the filter panel, and ends any pending selection-drag state.
        /// </summary>
        private void TreeCtrl_MouseUp(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hitInfo = _treeListCtrl.CalcHitInfo(e.Location);
            if (hitInfo.InColumn || hitInfo.InColumnPanel || hitInfo.InBehindColumn || hitInfo.InFilterPanel)
            {
                return;
            }

            InternalDataControlEvents.RaiseMouseUpEvent(this, new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            _dragNodeWasSelected = false;
        }

        /// <summary>
        /// Subclasses can forbid collapsing through CanCollapse.
        /// </summary>
        private void TreeCtrl_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
        {
            e.CanCollapse = this.CanCollapse;
        }

        /// <summary>
        /// Refreshes the focused column's editability for the new row, then reports a focused-row
        /// change only when focus moved to a different, non-null node.
        /// </summary>
        private void TreeCtrl_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            this.CheckFocusedColumnEditable(_treeListCtrl.FocusedColumn);

            if (e.Node != null)
            {
                if (e.OldNode != e.Node)
                {
                    this.SendCurrentItemChanged(e.OldNode, e.Node);
                }
            }
        }

        /// <summary>
        /// Raises FocusedRowChanged with the records of the old and new nodes.
        /// </summary>
        private void SendCurrentItemChanged(TreeListNode oldNode, TreeListNode node)
        {
            var oldRow = (BizObject)_treeListCtrl.GetDataRecordByNode(oldNode);
            var row = (BizObject)_treeListCtrl.GetDataRecordByNode(node);
            var eventArgs = new DataControlFocusedRowChangedEventArgs(oldRow, row);
            InternalDataControlEvents.RaiseFocusedRowChangedEvent(this, eventArgs);
        }

        /// <summary>
        /// Refreshes editability of the newly focused column and reports the change with the data
        /// columns whose field names match. Either side is null when no column was focused.
        /// </summary>
        private void TreeListCtrl_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            CheckFocusedColumnEditable(e.Column);

            IDataColumn oldColumn = null;
            if (e.OldColumn != null)
            {
                oldColumn = Columns[e.OldColumn.FieldName];
            }

            IDataColumn column = null;
            if (e.Column != null)
            {
                column = Columns[e.Column.FieldName];
            }

            var eventArgs = new DataControlFocusedColumnChangedEventArgs(column, oldColumn);
            InternalDataControlEvents.RaiseFocusedColumnChangedEvent(this, eventArgs);
        }

        /// <summary>
        /// Keeps a column's AllowEdit in step with the AllowEdit of the property it shows, but only
        /// while the tree's Editable option is on. Popup container editors take the property from
        /// their lookup, and other editors from the focused row's field. A missing property counts
        /// as not editable, and the setting is written only when it differs.
        /// </summary>
        protected virtual void CheckFocusedColumnEditable(TreeListColumn column)
        {
            if (_treeListCtrl.OptionsBehavior.Editable)
            {
                if (column == null)
                {
                    return;
                }

                Property prop;
                if (column.ColumnEdit is DataControlPopupContainerEdit popupLookupEdit)
                {
                    prop = popupLookupEdit.LookupFieldProperty;
                }
                else
                {
                    var row = CurrentItem;
                    // Without a focused row, the column keeps its current setting.
                    if (row == null)
                    {
                        return;
                    }

                    prop = row[column.FieldName];
                }

                var allowEdit = prop?.AllowEdit ?? false;

                if (column.OptionsColumn.AllowEdit != allowEdit)
                {
                    column.OptionsColumn.AllowEdit = allowEdit;
                }
            }
        }

        /// <summary>
        /// Gives key listeners the first chance at every key. An unhandled Enter opens the editor,
        /// first moving one cell forward when the current cell cannot be edited, and marks the key
        /// handled.
        /// </summary>
        private void TreeCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            // A separate args object is used so the listeners' Handled flag can be copied back
            // explicitly.
            var args = new KeyEventArgs(e.KeyData);
            InternalDataControlEvents.RaiseKeyDownEvent(this, args);
            e.Handled = args.Handled;

            if (e.Handled)
            {
                return;
            }

            if (e.KeyCode != Keys.Return)
            {
                return;
            }

            // When editing is off or the focused column is not editable, CheckLastColumnFocused
            // moves focus one cell forward before the editor is requested. ShowEditor still goes
            // through the ShowingEditor checks and may be cancelled.
            if (!((ITreeOptions)Options).AllowEdit || _treeListCtrl.FocusedColumn == null || !_treeListCtrl.FocusedColumn.OptionsColumn.AllowEdit)
            {
                this.CheckLastColumnFocused();
            }

            _treeListCtrl.ShowEditor();
            e.Handled = true;
        }

        /// <summary>
        /// Double-click carries no position, so the arguments stored at the last mouse-down are
        /// forwarded.
        /// </summary>
        private void TreeCtrl_DoubleClick(object sender, EventArgs e)
        {
            InternalDataControlEvents.RaiseMouseDoubleClickEvent(this, _mouseDownEventArgs);
        }

        private void TreeCtrl_Leave(object sender, EventArgs e)
        {
            _treeListCtrl.Appearance.FocusedCell.Options.UseBackColor = true;
            _treeListCtrl.Appearance.FocusedCell.Options.UseForeColor = true;
        }

        /// <summary>
        /// Uses the first FieldProperty that matches the node's state: ExpandedSelectedImageIndex
        /// for an expanded node and CollapsedSelectedImageIndex for a collapsed one. Otherwise the
        /// proposed index stays.
        /// </summary>
        protected virtual void GetSelectImage(TreeListNode note, bool focusedNode, TreeObject treeObject, ref int nodeImageIndex)
        {
            if (treeObject != null)
            {
                for (int i = 0; i < treeObject.Count; i++)
                {
                    if (treeObject[i] is FieldProperty p)
                    {
                        if (note.Expanded && p.PropertyRole == PropertyRole.SelectedIndex ||
                            !note.Expanded && p.PropertyRole == PropertyRole.SelectedIndex)
                        {
                            nodeImageIndex = p.AsInteger;
                            return;
                        }
                    }
                }
            }
        }

        private void TreeCtrl_Enter(object sender, EventArgs e)
        {
            _treeListCtrl.Appearance.FocusedCell.Options.UseBackColor = false;
            _treeListCtrl.Appearance.FocusedCell.Options.UseForeColor = false;
        }

        /// <summary>
        /// Record of the focused node, or null when there is no data source, no tree or no nodes.
        /// </summary>
        public override BizObject CurrentItem
        {
            get
            {
                if (DataSource == null || _treeListCtrl == null || _treeListCtrl.AllNodesCount == 0)
                {
                    return null;
                }

                try
                {
                    return (BizObject)_treeListCtrl.GetDataRecordByNode(_treeListCtrl.FocusedNode);
                }
                catch (NullReferenceException e)
                {
                    // A NullReferenceException from the lookup is logged and treated as having no
                    // current item.
                    Logger.WriteError(e);
                    return null;
                }
            }
            // Focuses the node whose key field matches the record's key value, read as a long;
            // null is ignored and focus stays put when no node matches. Afterwards, when the node
            // found was already focused, a focused-row change is sent for it; a move to another
            // node is reported by TreeCtrl_FocusedNodeChanged.
            set
            {
                if (value == null)
                {
                    return;
                }

                TreeListNode oldNode = null;

                if (_treeListCtrl.FocusedNode != null)
                {
                    oldNode = _treeListCtrl.FocusedNode;
                }

                // The record is read by the tree's KeyFieldName, so it must have a property of
                // that name.
                var node = _treeListCtrl.FindNodeByKeyID(value[_treeListCtrl.KeyFieldName].AsLongInt);
                if (node != null)
                {
                    _treeListCtrl.FocusedNode = node;
                }

                if (node != null && node == oldNode && CurrentItem != null)
                {
                    this.SendCurrentItemChanged(oldNode, node);
                }
            }
        }

        /// <summary>
        /// Maps the tree's focused column to the data column with the same field name. The setter
        /// accepts only DataTreeListColumn values and ignores anything else.
        /// </summary>
        public override IDataColumn FocusedColumn
        {
            get
            {
                return _treeListCtrl.FocusedColumn != null ? Columns[_treeListCtrl.FocusedColumn.FieldName] : null;
            }
            set
            {
                if (value is DataTreeListColumn column)
                {
                    _treeListCtrl.FocusedColumn = column.RealColumn;
                }
            }
        }

        /// <summary>
        /// The getter returns the tree's data source when it is a BizObjectList. The setter closes
        /// and unbinds the old list, maps field names from property roles, loads the new list and
        /// focuses the first root. After unlocking, it tells listeners a data source was appended
        /// and subscribes to the list's events. Setting null only unbinds.
        /// </summary>
        public override BizObjectList DataSource
        {
            get
            {
                return _treeListCtrl?.DataSource as BizObjectList;
            }
            set
            {
                try
                {
                    // Locked stays on until the finally block, which turns it off again even if
                    // loading throws.
                    this.Locked = true;
                    this.SetDataSourceEventHandler(false);

                    // The previous list is closed before being detached from the tree.
                    if (_treeListCtrl.DataSource != null)
                    {
                        var item = (BizObjectList)_treeListCtrl.DataSource;
                        item.Close();
                        _treeListCtrl.DataSource = null;
                    }

                    if (value != null)
                    {
                        // Cached editors belong to the previous list's properties, so the cache is
                        // reset.
                        _repositoryItems.ResetCach();
                        // RecordID gives the key field, ParentRecordID the parent field,
                        // CollapsedSelectedImageIndex the image-index field and PreviewTextThis
                        // the preview field. DisplayName is used when the preview field name is
                        // still empty. Roles missing from the list leave the earlier field name in
                        // place.
                        var propDef = value.PropertyDefs[PropertyRole.ID];
                        if (propDef != null)
                        {
                            _treeListCtrl.KeyFieldName = propDef.Name;
                        }

                        propDef = value.PropertyDefs[PropertyRole.ParentID];
                        if (propDef != null)
                        {
                            _treeListCtrl.ParentFieldName = propDef.Name;
                        }

                        propDef = value.PropertyDefs[PropertyRole.ImageIndex];
                        if (propDef != null)
                        {
                            _treeListCtrl.ImageIndexFieldName = propDef.Name;
                        }

                        propDef = value.PropertyDefs[PropertyRole.Notation];
                        if (propDef != null)
                        {
                            _treeListCtrl.PreviewFieldName = propDef.Name;
                        }

                        if (string.IsNullOrEmpty(_treeListCtrl.PreviewFieldName) && value.PropertyDefs[PropertyRole.Caption] != null)
                        {
                            _treeListCtrl.PreviewFieldName = value.PropertyDefs[PropertyRole.Caption].Name;
                        }

                        this.SetDataSourceEventHandler(true, value);
                        // SendReset is switched off before the list is loaded into the tree.
                        value.SendReset = false;
                        var dataLoader = new DataLoader(value, _treeListCtrl);
                        dataLoader.Load();

                        // If the list has records but loading produced no nodes, the tree is asked
                        // to rebuild from the data source.
                        if (DataSource.Count > 0 && _treeListCtrl.AllNodesCount == 0)
                        {
                            _treeListCtrl.RefreshDataSource();
                        }

                        // When this control defines no data columns, any columns the tree
                        // generated by itself are removed.
                        if (this.Columns.Count == 0 && _treeListCtrl.Columns.Count != 0)
                        {
                            _treeListCtrl.Columns.Clear();
                        }

                        // Focuses the first root node and collapses its direct children.
                        if (_treeListCtrl.Nodes.Count > 0)
                        {
                            _treeListCtrl.FocusedNode = _treeListCtrl.Nodes[0];
                            foreach (TreeListNode node in _treeListCtrl.FocusedNode.Nodes)
                            {
                                node.Expanded = false;
                            }
                        }
                    }
                }
                finally
                {
                    this.Locked = false;

                    if (value != null)
                    {
                        // Runs after Locked is cleared, so handlers see an unlocked control with
                        // the first node focused.
                        this.ExecEventHandler(DataControlEventType.FocusedRowChanged, CurrentItem, new PlugInFormEventArgsCode(PlugInFormEventType.Custom, CurrentItem));
                        if (_treeListCtrl.Nodes.Count > 0 && _treeListCtrl.FocusedNode == _treeListCtrl.Nodes[0])
                        {
                            var temp = _treeListCtrl.FocusedNode.Expanded;
                        }

                        value.EventHandler += DataSource_EventHandler;
                    }
                }
            }
        }

        /// <summary>
        /// When the list reports a cleared row, removes the first cached wrapper whose Row is that
        /// record and stops.
        /// </summary>
        private void DataSource_EventHandler(object sender, BizObjectListEventArgs e)
        {
            if (e.EventType == BizObjectListEventType.Deleted)
            {
                for (int i = 0; i < _nodes.Count; i++)
                {
                    DataTreeListNode treeNode = _nodes[i];
                    if (treeNode.Row == e.CurrentItem)
                    {
                        _nodes.Remove(treeNode);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cached wrapper for a tree node, keyed by its id as a string, so node 5 is
        /// looked up as 5. An uncached node gets a new wrapper, which this method does not add to
        /// the cache; AddNode does that.
        /// </summary>
        internal DataTreeListNode GetDataTreeListNode(TreeListNode treeListNode)
        {
            var id = treeListNode.Id.ToString().ToLower();
            if (!_nodes.Contains(id))
            {
                return new DataTreeListNode(this, treeListNode);
            }
            else
            {
                return _nodes[id];
            }
        }

        internal void AddNode(DataTreeListNode node)
        {
            _nodes.Add(node);
        }

        internal void RemoveNode(DataTreeListNode node)
        {
            _nodes.Remove(node);
        }

        /// <summary>
        /// Subclasses return false to block collapsing through TreeCtrl_BeforeCollapse.
        /// </summary>
        protected virtual bool CanCollapse => true;

        internal TreeList TreeListCtrl => _treeListCtrl;

        /// <summary>
        /// Image list used for the tree's select images; assigning the same list again is skipped.
        /// </summary>
        public override ImageList ImageList
        {
            get
            {
                return _imageList;
            }
            set
            {
                if (_imageList == value)
                {
                    return;
                }

                _imageList = value;
                _treeListCtrl.SelectImageList = _imageList;
            }
        }

        /// <summary>
        /// The column must be a DataTreeListColumn; the error is set on its underlying tree column.
        /// </summary>
        public override void SetColumnError(IDataColumn column, string errMsg)
        {
            _treeListCtrl.SetColumnError(((DataTreeListColumn)column).RealColumn, errMsg);
        }

        public override void ClearColumnErrors()
        {
            _treeListCtrl.ClearColumnErrors();
        }

        /// <summary>
        /// Quick-searches the data source for one field value and makes the first record found
        /// current through CurrentItem. Returns false when there is no data source or nothing is
        /// found.
        /// </summary>
        public override bool Locate(string name, object value)
        {
            if (DataSource == null)
            {
                return false;
            }

            var foundItems = DataSource.QuickSearch(new string[] { name }, new object[] { value }, 1);
            if (foundItems != null && foundItems.Length > 0)
            {
                CurrentItem = foundItems[0];
                return true;
            }

            return false;
        }

        /// <summary>
        /// True with no focused node or when the focused node is the first visible one; nodes
        /// inside collapsed branches do not count.
        /// </summary>
        public override bool Bof
        {
            get
            {
                var node = _treeListCtrl.FocusedNode;
                if (node == null)
                {
                    return true;
                }

                return node.PrevVisibleNode == null;
            }
        }

        /// <summary>
        /// Mirror of Bof, using the next visible node.
        /// </summary>
        public override bool Eof
        {
            get
            {
                var node = _treeListCtrl.FocusedNode;
                if (node == null)
                {
                    return true;
                }

                return node.NextVisibleNode == null;
            }
        }

        /// <summary>
        /// Each navigation method reports success when the tree returns a node to move to.
        /// </summary>
        public override bool MoveNext()
        {
            return _treeListCtrl.MoveNext() != null;
        }

        public override bool MovePrior()
        {
            return _treeListCtrl.MovePrev() != null;
        }

        public override bool MoveLast()
        {
            return _treeListCtrl.MoveLast() != null;
        }

        public override bool MoveFirst()
        {
            return _treeListCtrl.MoveFirst() != null;
        }

        public override IDataOptions Options => _treeListOptions;

        /// <summary>
        /// The same options object as Options, typed for tree settings.
        /// </summary>
        public ITreeOptions TreeOptions => _treeListOptions;

        /// <summary>
        /// Subscribers of ITreeDataControl.GetStateImage; GetStateImageEvent exposes the combined
        /// delegate to the image handlers.
        /// </summary>
        private event EventHandler<DataControlGetStateImageIndexEventArgs> GetStateImageEventHandler;
        internal EventHandler<DataControlGetStateImageIndexEventArgs> GetStateImageEvent => GetStateImageEventHandler;

        /// <summary>
        /// The tree's event is hooked on the first subscriber and unhooked when the last one
        /// leaves. Removing before adding keeps a delegate from being registered twice.
        /// </summary>
        event EventHandler<DataControlGetStateImageIndexEventArgs> ITreeDataControl.GetStateImage
        {
            add
            {
                if (GetStateImageEventHandler == null)
                {
                    _treeListCtrl.GetStateImage += TreeListCtrl_GetStateImage;
                }

                GetStateImageEventHandler -= value;
                GetStateImageEventHandler += value;
            }
            remove
            {
                GetStateImageEventHandler -= value;

                if (GetStateImageEventHandler == null)
                {
                    _treeListCtrl.GetStateImage -= TreeListCtrl_GetStateImage;
                }
            }
        }

        private event EventHandler<DataControlGetSelectImageIndexEventArgs> GetSelectedImageEventHandler;
        internal EventHandler<DataControlGetSelectImageIndexEventArgs> GetSelectImageEvent => GetSelectedImageEventHandler;

        /// <summary>
        /// Uses the same subscription scheme as GetStateImage.
        /// </summary>
        event EventHandler<DataControlGetSelectImageIndexEventArgs> ITreeDataControl.GetSelectImage
        {
            add
            {
                if (GetSelectedImageEventHandler == null)
                {
                    _treeListCtrl.GetSelectImage += TreeListCtrl_GetSelectImage;
                }
                GetSelectedImageEventHandler -= value;
                GetSelectedImageEventHandler += value;
            }
            remove
            {
                GetSelectedImageEventHandler -= value;

                if (GetSelectedImageEventHandler == null)
                {
                    _treeListCtrl.GetSelectImage -= TreeListCtrl_GetSelectImage;
                }
            }
        }

        /// <summary>
        /// Both hit-info methods wrap the tree's hit test for a point in the tree's client
        /// coordinates.
        /// </summary>
        public ITreeHitInfo CalcTreeHitInfo(Point hitPoint)
        {
            return new TreeControlHitInfo(_treeListCtrl.CalcHitInfo(hitPoint), this);
        }

        public ITreeHitInfo CalcControlHitInfo(Point hitPoint)
        {
            return new TreeControlHitInfo(_treeListCtrl.CalcHitInfo(hitPoint), this);
        }

        /// <summary>
        /// Shows the find panel; ShowAndFocusFindPanel makes the same call.
        /// </summary>
        public void FocusFindPanel()
        {
            _treeListCtrl.ShowFindPanel();
        }

        /// <summary>
        /// Created on first access and reset by TreeListCtrl_NodesReloaded.
        /// </summary>
        public ITreeDataNodes Nodes => _dataTreeListNodes ?? (_dataTreeListNodes = new DataTreeListNodes(this, _treeListCtrl.Nodes));

        /// <summary>
        /// Null when no node is focused.
        /// </summary>
        public ITreeDataNode FocusedNode
        {
            get
            {
                return _treeListCtrl.FocusedNode != null ? this.GetDataTreeListNode(_treeListCtrl.FocusedNode) : null;
            }
        }

        /// <summary>
        /// These field-name properties pass straight through to the tree; the DataSource setter
        /// also assigns them from property roles.
        /// </summary>
        public string KeyFieldName
        {
            get
            {
                return _treeListCtrl.KeyFieldName;
            }
            set
            {
                _treeListCtrl.KeyFieldName = value;
            }
        }

        public string ParentFieldName
        {
            get
            {
                return _treeListCtrl.ParentFieldName;
            }
            set
            {
                _treeListCtrl.ParentFieldName = value;
            }
        }

        public string ImageIndexFieldName
        {
            get
            {
                return _treeListCtrl.ImageIndexFieldName;
            }
            set
            {
                _treeListCtrl.ImageIndexFieldName = value;
            }
        }

        public string PreviewFieldName
        {
            get
            {
                return _treeListCtrl.PreviewFieldName;
            }
            set
            {
                _treeListCtrl.PreviewFieldName = value;
            }
        }

        /// <summary>
        /// Finds a record's node by its key value, read as a long, and wraps it; returns null when
        /// the record has no node.
        /// </summary>
        public ITreeDataNode GetNode(BizObject row)
        {
            var foundNode = _treeListCtrl.FindNodeByKeyID(row[_treeListCtrl.KeyFieldName].AsLongInt);
            if (foundNode == null)
            {
                return null;
            }

            return GetDataTreeListNode(foundNode);
        }

        public void ExpandAll()
        {
            _treeListCtrl.ExpandAll();
        }

        /// <summary>
        /// Collapses each root node's subtree through its wrapper.
        /// </summary>
        public void CollapseAll()
        {
            if (Nodes == null)
            {
                return;
            }

            for (int i = 0; i < Nodes.Count; i++)
            {
                Nodes[i].CollapseAll();
            }
        }

        /// <summary>
        /// Stores the tree layout under a key and a version that both depend on the columns.
        /// Nothing is stored without columns or a settings node.
        /// </summary>
        internal override void SaveControl(IExtensibleSettingsNode node)
        {
            base.SaveControl(node);

            if (_treeListCtrl.Columns.Count > 0 && node != null)
            {
                var memStream = new MemoryStream();
                _treeListCtrl.OptionsLayout.LayoutVersion = GetTreeControlLayoutVersion();
                _treeListCtrl.SaveLayoutToStream(memStream);
                node.StoreValue(TreeViewSaveName(), memStream);
            }
        }

        /// <summary>
        /// The settings key includes the column count, so three columns give TreeViewState3 and
        /// layouts for different column counts are stored apart.
        /// </summary>
        private string TreeViewSaveName()
        {
            return "TreeViewState" + _treeListCtrl.Columns.Count.ToString();
        }

        /// <summary>
        /// Layout captured by the first RestoreControl call that finds columns; ResetControl
        /// rewinds and reapplies it.
        /// </summary>
        private MemoryStream _defaultTreeLayout;

        /// <summary>
        /// Returns the tree to the layout captured in _defaultTreeLayout; before RestoreControl
        /// has saved it, only the base reset runs. Columns are cleared and rebuilt from the data
        /// source before the stored layout is applied.
        /// </summary>
        internal override void ResetControl()
        {
            base.ResetControl();

            if (_defaultTreeLayout == null)
            {
                return;
            }

            _defaultTreeLayout.Position = 0;
            _treeListCtrl.Columns.Clear();
            _treeListCtrl.RefreshDataSource();
            _treeListCtrl.RestoreLayoutFromStream(_defaultTreeLayout);
        }

        /// <summary>
        /// Restores the saved layout inside BeginUpdate and EndUpdate. The first call also records
        /// a default layout for ResetControl, taken after the columns are put back in their
        /// definition order.
        /// </summary>
        internal override void RestoreControl(IExtensibleSettingsNode node)
        {
            base.RestoreControl(node);
            _treeListCtrl.BeginUpdate();

            try
            {

                // The finally block still ends the update on this early return.
                if (_treeListCtrl.Columns.Count == 0)
                {
                    return;
                }

                // Each column's visible position is reset to its definition position before the
                // default layout is captured.
                foreach (TreeListColumn col in _treeListCtrl.Columns)
                {
                    col.VisibleIndex = col.AbsoluteIndex;
                }

                _treeListCtrl.OptionsLayout.LayoutVersion = GetTreeControlLayoutVersion();
                // DevExpress raises LayoutUpgrade when a restored layout's version differs from
                // LayoutVersion. The handler then resets to the default layout, so a layout saved
                // for a different column set is not applied.
                _treeListCtrl.LayoutUpgrade -= TreeCtrl_LayoutUpgrade;
                _treeListCtrl.LayoutUpgrade += TreeCtrl_LayoutUpgrade;

                if (_defaultTreeLayout == null)
                {
                    _defaultTreeLayout = new MemoryStream();
                    _treeListCtrl.SaveLayoutToStream(_defaultTreeLayout);
                }

                if (node != null)
                {
                    var stateObject = node.RestoreValue(TreeViewSaveName());
                    if (stateObject != null)
                    {
                        // Captions are saved before restoring because the stored layout would
                        // overwrite them; Add throws if two data columns share a name.
                        var columnCaptions = new System.Collections.Generic.Dictionary<string, string>();
                        for (int i = 0; i < this.Columns.Count; i++)
                        {
                            var column = (BaseDataColumn)this.Columns[i];
                            columnCaptions.Add(column.Name, column.Caption);
                        }

                        // Key, parent and preview field names are kept for the same reason and put
                        // back after the restore.
                        var parentFieldName = _treeListCtrl.ParentFieldName;
                        var keyFieldName = _treeListCtrl.KeyFieldName;
                        var previewFieldName = _treeListCtrl.PreviewFieldName;

                        // The stored value must be a Stream; it is rewound before reading.
                        var layoutStream = (Stream)stateObject;
                        layoutStream.Position = 0;
                        _treeListCtrl.OptionsLayout.LayoutVersion = GetTreeControlLayoutVersion();
                        _treeListCtrl.RestoreLayoutFromStream(layoutStream);

                        _treeListCtrl.ParentFieldName = parentFieldName;
                        _treeListCtrl.KeyFieldName = keyFieldName;
                        _treeListCtrl.PreviewFieldName = previewFieldName;

                        // Only captions that changed are written back.
                        for (int i = 0; i < this.Columns.Count; i++)
                        {
                            var column = (BaseDataColumn)this.Columns[i];
                            if (column.Caption != columnCaptions[column.Name])
                            {
                                column.Caption = columnCaptions[column.Name];
                            }
                        }
                    }
                }
            }
            finally
            {
                _treeListCtrl.EndUpdate();
            }
        }

        /// <summary>
        /// A version mismatch falls back to the default layout.
        /// </summary>
        private void TreeCtrl_LayoutUpgrade(object sender, LayoutUpgradeEventArgs e)
        {
            ResetControl();
        }

        /// <summary>
        /// Builds the layout version from the column count and the field names in collection order:
        /// columns Name and Code give CtrlState2____Name____Code____. Adding, removing or renaming
        /// a column changes the version.
        /// </summary>
        private string GetTreeControlLayoutVersion()
        {
            var stateKeyCalc = "CtrlState" + _treeListCtrl.Columns.Count.ToString() + "____";
            foreach (TreeListColumn col in _treeListCtrl.Columns)
            {
                stateKeyCalc += col.FieldName + "____";
            }
            return stateKeyCalc;
        }

        /// <summary>
        /// BeginUpdate and EndUpdate pass through to the tree and must be called in pairs.
        /// </summary>
        public override void BeginUpdate()
        {
            _treeListCtrl.BeginUpdate();
        }

        public override void EndUpdate()
        {
            _treeListCtrl.EndUpdate();
        }

        /// <summary>
        /// Moves focus one cell to the right. From the last column it wraps to the first column of
        /// the next sibling node, or of the first sibling when the focused node is the last one.
        /// With four visible columns and VisibleIndex 3, 3 + 1 equals 4, so focus moves to the next
        /// node.
        /// </summary>
        internal override void CheckLastColumnFocused()
        {
            if (_treeListCtrl.FocusedColumn == null || _treeListCtrl.FocusedNode == null)
            {
                return;
            }

            if (_treeListCtrl.FocusedColumn.VisibleIndex + 1 == _treeListCtrl.VisibleColumns.Count)
            {
                var treeListNodes = _treeListCtrl.FocusedNode.ParentNode != null ? _treeListCtrl.FocusedNode.ParentNode.Nodes : _treeListCtrl.Nodes;
                _treeListCtrl.FocusedNode = _treeListCtrl.FocusedNode.NextNode ?? treeListNodes.FirstNode;
                _treeListCtrl.FocusedColumn = _treeListCtrl.VisibleColumns[0];
            }
            else
            {
                _treeListCtrl.FocusedColumn = _treeListCtrl.VisibleColumns[_treeListCtrl.FocusedColumn.VisibleIndex + 1];
            }
        }

        /// <summary>
        /// Writes the tree to a file in the given format under a wait cursor, which is restored
        /// even if the export throws. Csv and Image throw NotSupportedException, and any other
        /// format not handled below throws ArgumentException.
        /// </summary>
        public void ExportTo(ExportFormat format, string fileName)
        {
            if (!IsFormatSupported(format))
            {
                throw new NotSupportedException();
            }

            var previousCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                switch (format)
                {
                    case ExportFormat.Html:
                        _treeListCtrl.ExportToHtml(fileName);
                        break;

                    case ExportFormat.Mht:
                        _treeListCtrl.ExportToMht(fileName, new DevExpress.XtraPrinting.MhtExportOptions());
                        break;

                    case ExportFormat.Pdf:
                        _treeListCtrl.ExportToPdf(fileName);
                        break;

                    case ExportFormat.Rtf:
                        _treeListCtrl.ExportToRtf(fileName);
                        break;

                    case ExportFormat.Text:
                        _treeListCtrl.ExportToText(fileName);
                        break;

                    case ExportFormat.Xls:
                        _treeListCtrl.ExportToXls(fileName);
                        break;

                    case ExportFormat.Xlsx:
                        _treeListCtrl.ExportToXlsx(fileName);
                        break;

                    default:
                        throw new ArgumentException();
                }
            }
            finally
            {
                Cursor.Current = previousCursor;
            }
        }

        /// <summary>
        /// Every format except Csv and Image counts as supported.
        /// </summary>
        public bool IsFormatSupported(ExportFormat format)
        {
            return format != ExportFormat.Csv && format != ExportFormat.Image;
        }

        #region ISelectableDataControl members

        public override Boolean Focused => _treeListCtrl.Focused;

        public override void Focus()
        {
            _treeListCtrl.Focus();
        }

        public override void PostEditor()
        {
            _treeListCtrl.PostEditor();
        }

        public override void Refresh()
        {
            _treeListCtrl.Refresh();
        }

        public override void ShowAndFocusFindPanel()
        {
            _treeListCtrl.ShowFindPanel();
        }

        /// <summary>
        /// Zero without a data source; otherwise the tree's selection count.
        /// </summary>
        public override int SelectedItemsCount => this.DataSource == null ? 0 : _treeListCtrl.Selection.Count;

        /// <summary>
        /// False when there is no data source or no node; otherwise whether the focused node is
        /// selected.
        /// </summary>
        public override bool CurrentItemSelected
        {
            get
            {
                if (DataSource == null || _treeListCtrl == null || _treeListCtrl.AllNodesCount == 0)
                {
                    return false;
                }

                return _treeListCtrl.Selection.Contains(_treeListCtrl.FocusedNode);
            }
        }

        /// <summary>
        /// Maps selected nodes to records by using each node's Id as an index into DataSource, so
        /// node ids must match list positions. Returns null rather than an empty array when nothing
        /// is selected.
        /// </summary>
        protected virtual BizObject[] GetSelectedItems()
        {
            if (DataSource == null)
            {
                return null;
            }

            var selectedItems = _treeListCtrl.Selection;
            if (selectedItems == null)
            {
                return null;
            }

            if (selectedItems.Count == 0)
            {
                return null;
            }

            var results = new BizObject[selectedItems.Count];
            for (int i = 0; i < selectedItems.Count; i++)
            {
                results[i] = DataSource[selectedItems[i].Id];
            }

            return results;
        }

        /// <summary>
        /// Copies the current selection into an array so later selection changes do not alter the
        /// snapshot; returns null when nothing is selected.
        /// </summary>
        private TreeListNode[] GetSelectedNodes()
        {
            if (_treeListCtrl.Selection == null || _treeListCtrl.Selection.Count == 0)
            {
                return null;
            }

            var results = new TreeListNode[_treeListCtrl.Selection.Count];
            for (int i = 0; i < _treeListCtrl.Selection.Count; i++)
            {
                results[i] = _treeListCtrl.Selection[i];
            }

            return results;
        }

        /// <summary>
        /// Replaces the current selection with the snapshot taken at mouse-down, skipping null
        /// entries.
        /// </summary>
        private void RestoreSelectionAfterDrag()
        {
            if (_savedSelectionBeforeDrag == null || _savedSelectionBeforeDrag.Length == 0)
            {
                return;
            }

            _treeListCtrl.Selection.Clear();
            foreach (var treeListNode in _savedSelectionBeforeDrag)
            {
                if (treeListNode != null)
                {
                    treeListNode.Selected = true;
                }
            }
        }

        /// <summary>
        /// Depth-first walk that sets every node's Selected flag to whether its record is in items,
        /// including nodes inside collapsed branches.
        /// </summary>
        private void SetSelectedItemsCore(IList items, TreeListNode startRoot)
        {
            startRoot.Selected = items.Contains(_treeListCtrl.GetDataRecordByNode(startRoot));
            foreach (TreeListNode chield in startRoot.Nodes)
            {
                this.SetSelectedItemsCore(items, chield);
            }
        }

        /// <summary>
        /// Selects exactly the nodes whose records are in items, so null or an empty array clears
        /// the selection. BeginSelection and EndSelection batch the changes, and the finally block
        /// ends the batch even if a step throws.
        /// </summary>
        protected override void SetSelectedItems(BizObject[] items)
        {
            var item_s = new ArrayList();

            if (items != null)
            {
                item_s.AddRange(items);
            }

            _treeListCtrl.BeginSelection();

            try
            {
                _treeListCtrl.Selection.Clear();
                foreach (TreeListNode node in _treeListCtrl.Nodes)
                {
                    this.SetSelectedItemsCore(item_s, node);
                }
            }
            finally
            {
                _treeListCtrl.EndSelection();
            }
        }

        /// <summary>
        /// Selects the root nodes only; their children are not touched.
        /// </summary>
        public override void SelectAll()
        {
            foreach (TreeListNode node in _treeListCtrl.Nodes)
            {
                node.Selected = true;
            }
        }

        public override BizObject[] SelectedItems
        {
            get
            {
                return GetSelectedItems();
            }
            set
            {
                SetSelectedItems(value);
            }
        }

        #endregion ISelectableDataControl members

        /// <summary>
        /// Attaches the tree handler that feeds each optional data-control event. Cases that remove
        /// before adding can be called repeatedly without registering a handler twice.
        /// </summary>
        internal override void AddControlEventHandler(DataControlEventType eventType)
        {
            switch (eventType)
            {
                case DataControlEventType.MouseDoubleClick:

                    _treeListCtrl.DoubleClick += TreeCtrl_DoubleClick;
                    break;

                case DataControlEventType.MouseUp:

                    _treeListCtrl.MouseUp += TreeCtrl_MouseUp;
                    break;

                case DataControlEventType.KeyDown:

                    _treeListCtrl.KeyDown += TreeCtrl_KeyDown;
                    break;

                case DataControlEventType.DragEnter:
                    _treeListCtrl.DragEnter += TreeListCtrl_DragEnter;
                    break;

                case DataControlEventType.DragDrop:
                    _treeListCtrl.DragDrop += TreeListCtrl_DragDrop;
                    break;

                case DataControlEventType.DragOver:
                    _treeListCtrl.DragOver += TreeListCtrl_DragOver;
                    break;

                case DataControlEventType.DragLeave:
                    _treeListCtrl.DragLeave += TreeListCtrl_DragLeave;
                    break;

                case DataControlEventType.BeforeLeaveRow:
                    _treeListCtrl.BeforeFocusNode += TreeListCtrl_BeforeFocusNode;
                    break;

                case DataControlEventType.GetCellParams:
                    _treeListCtrl.CustomDrawNodeCell += TreeListCtrl_CustomDrawNodeCell;
                    break;

                case DataControlEventType.CustomControlEdit:
                    _treeListCtrl.CustomNodeCellEdit -= TreeListCtrl_CustomNodeCellEdit;
                    _treeListCtrl.CustomNodeCellEdit += TreeListCtrl_CustomNodeCellEdit;
                    _treeListCtrl.ShowingEditor -= TreeListCtrl_ShowingEditorForCustomColumnEditor;
                    _treeListCtrl.ShowingEditor += TreeListCtrl_ShowingEditorForCustomColumnEditor;
                    break;

                case DataControlEventType.ErrorOccured:
                    _treeListCtrl.InvalidNodeException -= TreeListCtrl_InvalidNodeException;
                    _treeListCtrl.InvalidValueException -= TreeListCtrl_InvalidValueException;
                    _treeListCtrl.InvalidNodeException += TreeListCtrl_InvalidNodeException;
                    _treeListCtrl.InvalidValueException += TreeListCtrl_InvalidValueException;
                    break;

                case DataControlEventType.CellValueChanging:
                    _treeListCtrl.CellValueChanging += TreeListCtrl_CellValueChanging;
                    break;

                case DataControlEventType.CustomColumnSort:
                    _treeListCtrl.CustomColumnSort += TreeListCtrl_CustomColumnSort;
                    break;

                case DataControlEventType.LeaveFocus:
                    _treeListCtrl.Leave -= TreeListCtrl_LeaveFocus;
                    _treeListCtrl.Leave += TreeListCtrl_LeaveFocus;
                    break;
            }
        }

        /// <summary>
        /// Passes loss of focus on to LeaveFocus listeners.
        /// </summary>
        private void TreeListCtrl_LeaveFocus(object sender, EventArgs e)
        {
            InternalDataControlEvents.RaiseLeaveFocus(this, e);
        }

        /// <summary>
        /// Builds sort args from the column, sort order, both records and both values, and uses
        /// their ComparisonResult as the tree's comparison result.
        /// </summary>
        private void TreeListCtrl_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            var eventArg = new DataControlCustomColumnSortEventArgs(Columns[e.Column.FieldName],
                e.SortOrder.ToSortOrder(), (BizObject)e.RowObject1, (BizObject)e.RowObject2, e.NodeValue1, e.NodeValue2);
            e.Result = eventArg.ComparisonResult;
        }

        /// <summary>
        /// Detaches, for each event type, the handlers attached by AddControlEventHandler.
        /// </summary>
        internal override void RemoveControlEventHandler(DataControlEventType eventType)
        {
            switch (eventType)
            {
                case DataControlEventType.MouseDoubleClick:

                    _treeListCtrl.DoubleClick -= TreeCtrl_DoubleClick;
                    break;

                case DataControlEventType.MouseUp:

                    _treeListCtrl.MouseUp -= TreeCtrl_MouseUp;
                    break;

                case DataControlEventType.KeyDown:

                    _treeListCtrl.KeyDown -= TreeCtrl_KeyDown;
                    break;

                case DataControlEventType.DragEnter:
                    _treeListCtrl.DragEnter -= TreeListCtrl_DragEnter;
                    break;

                case DataControlEventType.DragDrop:
                    _treeListCtrl.DragDrop -= TreeListCtrl_DragDrop;
                    break;

                case DataControlEventType.DragOver:
                    _treeListCtrl.DragOver -= TreeListCtrl_DragOver;
                    break;

                case DataControlEventType.DragLeave:
                    _treeListCtrl.DragLeave -= TreeListCtrl_DragLeave;
                    break;

                case DataControlEventType.BeforeLeaveRow:
                    _treeListCtrl.BeforeFocusNode -= TreeListCtrl_BeforeFocusNode;
                    break;

                case DataControlEventType.GetCellParams:
                    _treeListCtrl.CustomDrawNodeCell -= TreeListCtrl_CustomDrawNodeCell;
                    break;

                case DataControlEventType.CustomControlEdit:
                    _treeListCtrl.CustomNodeCellEdit -= TreeListCtrl_CustomNodeCellEdit;
                    _treeListCtrl.ShowingEditor -= TreeListCtrl_ShowingEditorForCustomColumnEditor;
                    break;

                case DataControlEventType.ErrorOccured:
                    _treeListCtrl.InvalidNodeException -= TreeListCtrl_InvalidNodeException;
                    _treeListCtrl.InvalidValueException -= TreeListCtrl_InvalidValueException;
                    break;

                case DataControlEventType.CellValueChanging:
                    _treeListCtrl.CellValueChanging -= TreeListCtrl_CellValueChanging;
                    break;

                case DataControlEventType.CustomColumnSort:
                    _treeListCtrl.CustomColumnSort -= TreeListCtrl_CustomColumnSort;
                    break;

                case DataControlEventType.LeaveFocus:
                    _treeListCtrl.Leave -= TreeListCtrl_LeaveFocus;
                    break;
            }
        }

        internal override bool SupportsFiltering => false;

        /// <summary>
        /// Forgets the last search so that the next ExpandFindingRows starts afresh.
        /// </summary>
        internal void ClearExpandFindingInfo()
        {
            _findTextHolder.Clear();
        }

        /// <summary>
        /// Expands the collapsed parents of records whose text matches the find-panel text. It acts
        /// at most once per settled text: the holder waits out its delay in search mode, acts at
        /// once in filtering mode and skips text already handled. Painting is locked during
        /// expansion, and focus is handed back to the control that had it.
        /// </summary>
        internal void ExpandFindingRows()
        {
            // Closing the find panel forgets the last search.
            if (!_treeListCtrl.FindPanelVisible)
            {
                _findTextHolder.Clear();
                return;
            }

            // Any behavior other than Search counts as filtering, which skips the delay.
            var filtering = _treeListCtrl.OptionsFind.Behavior != FindPanelBehavior.Search;
            _findTextHolder.SetFindText(_treeListCtrl.FindFilterText, filtering);

            if (!_findTextHolder.IsUpdateRequired() || string.IsNullOrWhiteSpace(_treeListCtrl.FindFilterText))
            {
                return;
            }

            // The text is marked as handled before the work, so the next call does not process it
            // again.
            _findTextHolder.SetUpdated();

            // Only lists of TreeObject records are searched; other sources are skipped.
            var dataSource = _treeListCtrl.DataSource as IBizObjectList<TreeObject>;
            if (dataSource == null)
            {
                return;
            }

            var fieldNames = _treeListCtrl.Columns.Select(c => c.FieldName).ToArray();
            // The focused control is remembered so focus can be given back after expanding.
            var focusedControl = MainForm.GetFocusedControl();
            // Maps each node's record id to the node, reading the record at the node's Id as a
            // list index; duplicate record ids make ToDictionary throw.
            var idToNodeMap = _treeListCtrl.NodesIterator.All.ToDictionary(n => dataSource[n.Id][PropertyRole.ID].Value, n => n);

            using (ControlPaintingLock.Lock(_treeListCtrl))
            {
                // Основные задачи:
                // - не давать лишним (не содержащим строкку поиска) узлам раскрываться
                // - раскрыть все родительские узлы, если они не раскрыты
                var rowsToExpand = new ConcurrentBag<TreeListNode>();
                // If record C matches and sits under B, which is collapsed and itself under A,
                // then B is collected and ExpandNodeWithParents later expands A and then B.
                foreach (var item in (IEnumerable<TreeObject>)dataSource)
                {
                    if (TryFindText(item, fieldNames, idToNodeMap, out var parentNode))
                    {
                        rowsToExpand.Add(parentNode);
                    }
                }

                // Distinct keeps one parent from being expanded several times when several of its
                // children match.
                foreach (var node in rowsToExpand.Distinct())
                {
                    ExpandNodeWithParents(node);
                }
            }

            if (focusedControl != null && focusedControl.CanFocus)
            {
                focusedControl.Focus();
            }
        }

        /// <summary>
        /// Returns the parent node of a matching record. Records whose parent id has no node, such
        /// as roots, and records whose parent is already expanded are skipped before any text is
        /// compared. A field matches when its string value contains the find text, ignoring case
        /// under the current culture.
        /// </summary>
        private bool TryFindText(IBizObject item, IEnumerable<string> fieldNames, IDictionary<object, TreeListNode> nodesMap, out TreeListNode parentNode)
        {
            if (!nodesMap.TryGetValue(item[PropertyRole.ParentID].Value, out var parent) || parent == null || parent.Expanded)
            {
                parentNode = null;
                return false;
            }

            foreach (var fieldName in fieldNames)
            {
                var value = item[fieldName].AsString;
                if (value != null && value.Contains(_treeListCtrl.FindFilterText, StringComparison.CurrentCultureIgnoreCase))
                {
                    parentNode = parent;
                    return true;
                }
            }

            parentNode = null;
            return false;
        }

        /// <summary>
        /// Expands from the root down, so each ancestor is expanded before the node itself.
        /// </summary>
        private void ExpandNodeWithParents(TreeListNode node)
        {
            if (node.ParentNode != null)
            {
                ExpandNodeWithParents(node.ParentNode);
            }

            node.Expand();
        }

        /// <summary>
        /// Debounce state for the find text: the text, when it last changed, whether it was handled
        /// and whether filtering mode is on.
        /// </summary>
        private sealed class FindTextHolder
        {
            private string _findText;
            private DateTime _findTextChangeDate;
            private readonly TimeSpan _delay;
            private bool _updated;
            private bool _filtering;

            /// <summary>
            /// The delay must be positive; zero or less throws ArgumentException.
            /// </summary>
            public FindTextHolder(int delayMilliseconds)
            {
                if (delayMilliseconds <= 0)
                {
                    throw new ArgumentException($"{delayMilliseconds} is negative or zero!", nameof(delayMilliseconds));
                }

                _delay = TimeSpan.FromMilliseconds(delayMilliseconds);
            }

            /// <summary>
            /// Resets to the empty state and restarts the timer; a holder that is already empty is
            /// left untouched.
            /// </summary>
            public void Clear()
            {
                if (_findText == null)
                {
                    return;
                }

                _findTextChangeDate = DateTime.Now;
                _findText = null;
                _updated = false;
                _filtering = false;
            }

            /// <summary>
            /// Only a change of text or mode restarts the timer and marks the text as unhandled;
            /// passing the same values again keeps the running timer.
            /// </summary>
            public void SetFindText(string findText, bool filtering)
            {
                if (findText == _findText && filtering == _filtering)
                {
                    return;
                }

                _findText = findText;
                _findTextChangeDate = DateTime.Now;
                _updated = false;
                _filtering = filtering;
            }

            /// <summary>
            /// False once handled; otherwise true at once in filtering mode and only after the
            /// delay in search mode. With 500 ms and a change at time 0, a check at 300 ms returns
            /// false and one at 600 ms returns true.
            /// </summary>
            public bool IsUpdateRequired()
            {
                if (_updated)
                {
                    return false;
                }

                return _filtering || DateTime.Now - _findTextChangeDate > _delay;
            }

            /// <summary>
            /// Marks the current text as handled until SetFindText sees a change.
            /// </summary>
            public void SetUpdated()
            {
                _updated = true;
            }
        }

        /// <summary>
        /// Reports an invalid cell value as a SetValue error on the current item, with the rejected
        /// value and its message.
        /// </summary>
        private void TreeListCtrl_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            InternalDataControlEvents.RaiseErrorOccuredEvent(this, new DataControlErrorEventArgs(DataControlOperation.InvalidValue, this.CurrentItem, e.Exception, e.Value, e.ErrorText));
        }

        /// <summary>
        /// Reports an invalid node as an AddRecord error, using the row of the node's wrapper.
        /// </summary>
        private void TreeListCtrl_InvalidNodeException(object sender, InvalidNodeExceptionEventArgs e)
        {
            InternalDataControlEvents.RaiseErrorOccuredEvent(this, new DataControlErrorEventArgs(DataControlOperation.InvalidRow, this.GetDataTreeListNode(e.Node).Row, e.Exception, e.Node, e.ErrorText));
        }

        internal static void SetRowAutoHeight(bool value)
        {

        }

        /// <summary>
        /// Closes the active editor only when it holds focus, ending in-place editing of the
        /// focused cell.
        /// </summary>
        public override void WriteValue()
        {
            if (_treeListCtrl.ActiveEditor != null && _treeListCtrl.ActiveEditor.EditorContainsFocus)
            {
                _treeListCtrl.CloseEditor();
            }
        }
    }
}
