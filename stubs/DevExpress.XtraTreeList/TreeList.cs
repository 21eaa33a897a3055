// Stand-in for DevExpress XtraTreeList's TreeList: a plain owner-drawn WinForms control. Bound to a DataSource it
// builds its nodes from KeyFieldName/ParentFieldName (or is filled by AppendNode), shows its columns, expands and
// collapses, sorts, tracks the focused node/column and the selection, edits cells with the columns' repository
// items, and raises the events the project subscribes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList : Control
    {
        object _dataSource;
        IList _rows;
        PropertyDescriptorCollection _fields;
        TreeListNode _focusedNode;
        TreeListColumn _focusedColumn;
        int _nextUnboundId, _updateLock;
        string _findFilterText = "";
        readonly TextBox _findBox = new TextBox { Dock = DockStyle.Top, Visible = false };
        readonly VScrollBar _vScroll = new VScrollBar { Dock = DockStyle.Right };
        readonly HScrollBar _hScroll = new HScrollBar { Dock = DockStyle.Bottom };
        readonly Dictionary<TreeListColumn, string> _columnErrors = new Dictionary<TreeListColumn, string>();
        List<TreeListNode> _visibleNodes;
        TreeListNode _editedNode;
        TreeListColumn _editedColumn, _resizedColumn;
        int _resizeStartX, _resizeStartWidth;
        internal RepositoryItem DefaultEdit = new RepositoryItemTextEdit();

        public TreeList()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Nodes = new TreeListNodes(this, null);
            Selection = new TreeListMultiSelection(this);
            Columns = CreateColumns();
            Controls.Add(_vScroll);
            Controls.Add(_hScroll);
            Controls.Add(_findBox);
            _vScroll.Scroll += (s, e) => Invalidate();
            _hScroll.Scroll += (s, e) => Invalidate();
            _findBox.TextChanged += (s, e) => FindFilterText = _findBox.Text;
        }

        protected virtual TreeListColumnCollection CreateColumns() => new TreeListColumnCollection(this);

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListMultiSelection Selection { get; }
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListOptionsLayout OptionsLayout { get; } = new TreeListOptionsLayout();
        public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
        public ShowButtonModeEnum ShowButtonMode { get; set; } = ShowButtonModeEnum.Default;
        public LineStyle TreeLineStyle { get; set; } = LineStyle.Percent50;
        public object SelectImageList { get; set; }
        public object StateImageList { get; set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public string ImageIndexFieldName { get; set; } = "ImageIndex";
        public string PreviewFieldName { get; set; } = "";
        public object RootValue { get; set; } = 0;
        public TreeListNodesIterator NodesIterator => new TreeListNodesIterator(this);
        public BaseEdit ActiveEditor { get; private set; }
        public bool IsLoading => _updateLock > 0;

        #region data
        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_dataSource == value) return;
                if (BoundList is IBindingList oldList) oldList.ListChanged -= DataSource_ListChanged;
                _dataSource = value;
                if (BoundList is IBindingList newList) newList.ListChanged += DataSource_ListChanged;
                RefreshDataSource();
            }
        }

        object BoundList => _dataSource is IListSource source ? source.GetList() : _dataSource;

        void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged || e.ListChangedType == ListChangedType.PropertyDescriptorChanged) Invalidate();
            else RefreshDataSource();
        }

        /// <summary>
        /// Rebuilds the nodes from the data source, keeping the expanded and focused rows by the keys the old nodes were
        /// built with (their rows may have left the list by now).
        /// </summary>
        public void RefreshDataSource()
        {
            var expanded = new HashSet<string>(NodesIterator.All.Where(n => n.Expanded).Select(n => n.Key));
            var focusedKey = _focusedNode?.Key;
            HideEditor();
            Nodes.Items.Clear();
            Selection.Items.Clear();
            var list = BoundList;
            _rows = list as IList ?? (list as IEnumerable)?.Cast<object>().ToList();
            _fields = _rows == null ? null : list is ITypedList typed ? typed.GetItemProperties(null) : _rows.Count > 0 ? TypeDescriptor.GetProperties(_rows[0]) : null;
            if (_rows != null)
            {
                if (Columns.Count == 0 && _fields != null) PopulateColumns();
                var keyField = _fields?.Find(KeyFieldName ?? "", true);
                var parentField = _fields?.Find(ParentFieldName ?? "", true);
                var byKey = new Dictionary<string, TreeListNode>();
                var created = new List<TreeListNode>();
                for (var i = 0; i < _rows.Count; i++)
                {
                    var node = CreateNode(i, Nodes);
                    node.Key = KeyText(node);
                    created.Add(node);
                    if (keyField != null) byKey[Text(keyField.GetValue(_rows[i]))] = node;
                }
                foreach (var node in created)
                {
                    TreeListNode parent = null;
                    if (keyField != null && parentField != null)
                        byKey.TryGetValue(Text(parentField.GetValue(_rows[node.Id])), out parent);
                    if (parent == null || parent == node || parent.HasAsParent(node)) parent = null;
                    node.Owner = parent?.Nodes ?? Nodes;
                    node.Owner.Items.Add(node);
                }
                foreach (var node in NodesIterator.All) node.SetExpanded(expanded.Contains(node.Key));
                SortNodes(Nodes);
            }
            // The row focused before stays focused without an event; otherwise focus moves (with events) to the first node.
            _focusedNode = focusedKey == null ? null : NodesIterator.All.FirstOrDefault(n => n.Key == focusedKey);
            if (_focusedNode != null) Selection.Items.Add(_focusedNode);
            ApplyFind();
            LayoutChanged();
            NodesReloaded?.Invoke(this, EventArgs.Empty);
            if (_focusedNode == null) SetFocusedNode(VisibleNodes.FirstOrDefault());
        }

        protected virtual TreeListNode CreateNode(int nodeId, TreeListNodes owner) => new TreeListNode(nodeId, owner);

        void PopulateColumns()
        {
            foreach (PropertyDescriptor field in _fields)
            {
                if (!field.IsBrowsable) continue;
                var column = Columns.Add();
                column.FieldName = column.Name = field.Name;
                column.Caption = field.DisplayName;
                column.Visible = true;
            }
        }

        static string Text(object value) => value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        string KeyText(TreeListNode node) => (_rows != null && node.UnboundValues == null ? Text(_fields?.Find(KeyFieldName ?? "", true)?.GetValue(_rows[node.Id])) : "") + "#" + node.Id;

        public object GetDataRecordByNode(TreeListNode node)
        {
            if (node == null) return null;
            if (node.UnboundValues != null || _rows == null) return node.Tag;
            return node.Id >= 0 && node.Id < _rows.Count ? _rows[node.Id] : null;
        }

        public TreeListNode FindNodeByKeyID(object keyID)
        {
            var keyField = _fields?.Find(KeyFieldName ?? "", true);
            if (keyField == null) return null;
            var key = Text(keyID);
            return NodesIterator.All.FirstOrDefault(n => n.UnboundValues == null && Text(keyField.GetValue(_rows[n.Id])) == key);
        }

        public TreeListNode FindNodeByID(int nodeID) => NodesIterator.All.FirstOrDefault(n => n.Id == nodeID);

        public int AllNodesCount => NodesIterator.All.Count();

        /// <summary>
        /// Adds a node under parentNode. Bound to a list, the node stands for the list's row that has no node yet
        /// (or a new row the list adds) and its Tag holds that row; unbound, it keeps nodeData, one value per column.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var owner = parentNode?.Nodes ?? Nodes;
            var values = nodeData as object[] ?? (nodeData == null ? new object[0] : new[] { nodeData });
            TreeListNode node;
            if (_rows != null)
            {
                var used = new HashSet<int>(NodesIterator.All.Where(n => n.UnboundValues == null).Select(n => n.Id));
                var index = Enumerable.Range(0, _rows.Count).Where(i => !used.Contains(i)).DefaultIfEmpty(-1).First();
                if (index < 0 && _rows is IBindingList binding && binding.AllowNew)
                {
                    binding.ListChanged -= DataSource_ListChanged;
                    try { binding.AddNew(); } finally { binding.ListChanged += DataSource_ListChanged; }
                    index = _rows.Count - 1;
                }
                if (index < 0) throw new InvalidOperationException("The data source cannot add a row for the new node.");
                node = CreateNode(index, owner);
                node.Tag = _rows[index];
            }
            else
            {
                node = CreateNode(_nextUnboundId++, owner);
                node.UnboundValues = values;
            }
            node.Key = KeyText(node);
            owner.Items.Add(node);
            if (parentNode != null && OptionsDragAndDrop.ExpandNodeOnDrag) parentNode.SetExpanded(true);
            LayoutChanged();
            if (OptionsNavigation.AutoFocusNewNode) SetFocusedNode(node);
            return node;
        }

        public void DeleteNode(TreeListNode node)
        {
            if (node == null) return;
            foreach (var n in new[] { node }.Concat(Descendants(node))) Selection.Items.Remove(n);
            node.Owner.Items.Remove(node);
            if (_focusedNode != null && (_focusedNode == node || _focusedNode.HasAsParent(node))) SetFocusedNode(null);
            LayoutChanged();
        }

        public void ClearNodes()
        {
            Nodes.Items.Clear();
            Selection.Items.Clear();
            SetFocusedNode(null);
            LayoutChanged();
        }

        static IEnumerable<TreeListNode> Descendants(TreeListNode node) => node.Nodes.SelectMany(n => new[] { n }.Concat(Descendants(n)));

        TreeListColumn ColumnOf(object column) => column as TreeListColumn
            ?? (column is string name ? Columns.ColumnByFieldName(name) ?? Columns.ColumnByName(name) : column is int i && i >= 0 && i < Columns.Count ? Columns[i] : null);

        internal object GetNodeValue(TreeListNode node, object column)
        {
            var c = ColumnOf(column);
            if (node.UnboundValues != null)
            {
                var index = c == null ? -1 : c.AbsoluteIndex;
                return index >= 0 && index < node.UnboundValues.Length ? node.UnboundValues[index] : null;
            }
            var field = _fields?.Find(c?.FieldName ?? column as string ?? "", true);
            var row = GetDataRecordByNode(node);
            return field == null || row == null ? null : field.GetValue(row);
        }

        internal void SetNodeValue(TreeListNode node, object column, object value)
        {
            var c = ColumnOf(column);
            if (node.UnboundValues != null)
            {
                var index = c?.AbsoluteIndex ?? -1;
                if (index < 0) return;
                if (index >= node.UnboundValues.Length) Array.Resize(ref node.UnboundValues, index + 1);
                node.UnboundValues[index] = value;
            }
            else
            {
                var field = _fields?.Find(c?.FieldName ?? column as string ?? "", true);
                var row = GetDataRecordByNode(node);
                if (field == null || row == null || field.IsReadOnly) return;
                field.SetValue(row, value);
            }
            Invalidate();
        }

        internal string GetNodeDisplayText(TreeListNode node, object column)
        {
            var c = ColumnOf(column);
            var value = GetNodeValue(node, column);
            if (c == null) return Text(value);
            var text = c.ColumnEdit?.GetDisplayText(c.Format, value) ?? c.Format.GetDisplayText(value);
            return text ?? "";
        }
        #endregion

        #region expanding, sorting, finding
        internal void ChangeExpanded(TreeListNode node, bool expand)
        {
            if (expand)
            {
                var e = new BeforeExpandEventArgs(node);
                BeforeExpand?.Invoke(this, e);
                if (!e.CanExpand) return;
                node.SetExpanded(true);
                LayoutChanged();
                AfterExpand?.Invoke(this, new NodeEventArgs(node));
            }
            else
            {
                var e = new BeforeCollapseEventArgs(node);
                BeforeCollapse?.Invoke(this, e);
                if (!e.CanCollapse) return;
                node.SetExpanded(false);
                if (_focusedNode != null && _focusedNode.HasAsParent(node)) SetFocusedNode(node);
                LayoutChanged();
                AfterCollapse?.Invoke(this, new NodeEventArgs(node));
            }
        }

        public void ExpandAll()
        {
            BeginUpdate();
            try { foreach (var node in Nodes.ToList()) node.ExpandAll(); }
            finally { EndUpdate(); }
        }

        public void CollapseAll()
        {
            BeginUpdate();
            try { foreach (var node in Nodes.ToList()) node.CollapseAll(); }
            finally { EndUpdate(); }
        }

        internal void SortChanged(TreeListColumn column)
        {
            if (column.TreeList != this) return;
            if (column.SortOrder != ColumnSortOrder.None)
                foreach (var other in Columns.Where(c => c != column)) other.ClearSort();
            SortNodes(Nodes);
            LayoutChanged();
        }

        void SortNodes(TreeListNodes nodes)
        {
            var column = Columns.FirstOrDefault(c => c.SortOrder != ColumnSortOrder.None);
            if (column == null) return;
            var sorted = nodes.Items.OrderBy(n => n, Comparer<TreeListNode>.Create((a, b) => Compare(column, a, b))).ToList();
            nodes.Items.Clear();
            nodes.Items.AddRange(sorted);
            foreach (var node in nodes.Items) SortNodes(node.Nodes);
        }

        int Compare(TreeListColumn column, TreeListNode a, TreeListNode b)
        {
            var va = a.GetValue(column);
            var vb = b.GetValue(column);
            int result;
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                var e = new CustomColumnSortEventArgs(column, a, b, va, vb, column.SortOrder, GetDataRecordByNode(a), GetDataRecordByNode(b));
                CustomColumnSort(this, e);
                result = e.Result;
            }
            else if (column.SortMode == ColumnSortMode.DisplayText)
                result = string.Compare(a.GetDisplayText(column), b.GetDisplayText(column), StringComparison.CurrentCulture);
            else
                result = va == null || va is DBNull ? (vb == null || vb is DBNull ? 0 : -1) : vb == null || vb is DBNull ? 1
                    : va is IComparable c && va.GetType() == vb.GetType() ? c.CompareTo(vb) : string.Compare(Text(va), Text(vb), StringComparison.CurrentCulture);
            return column.SortOrder == ColumnSortOrder.Descending ? -result : result;
        }

        public bool FindPanelVisible => _findBox.Visible;

        public string FindFilterText
        {
            get => _findFilterText;
            set
            {
                _findFilterText = value ?? "";
                if (_findBox.Text != _findFilterText) _findBox.Text = _findFilterText;
                ApplyFind();
                LayoutChanged();
            }
        }

        public void ShowFindPanel()
        {
            _findBox.Visible = true;
            _findBox.Focus();
        }

        public void HideFindPanel()
        {
            _findBox.Visible = false;
            Focus();
        }

        internal bool Matches(TreeListNode node) => _findFilterText.Length > 0 && VisibleColumns.Any(c =>
            node.GetDisplayText(c).IndexOf(_findFilterText, StringComparison.CurrentCultureIgnoreCase) >= 0);

        /// <summary>With the Filter behaviour only the matching nodes and their parents stay visible.</summary>
        void ApplyFind()
        {
            var filter = _findFilterText.Length > 0 && OptionsFind.Behavior == FindPanelBehavior.Filter;
            bool Apply(TreeListNode node)
            {
                var childVisible = false;
                foreach (var child in node.Nodes) childVisible |= Apply(child);
                node.Visible = !filter || childVisible || Matches(node);
                return node.Visible;
            }
            foreach (var node in Nodes) Apply(node);
        }
        #endregion

        #region focus, selection, navigation
        public TreeListNode FocusedNode
        {
            get => _focusedNode;
            set => SetFocusedNode(value);
        }

        bool SetFocusedNode(TreeListNode node)
        {
            if (node == _focusedNode) return true;
            var before = new BeforeFocusNodeEventArgs(_focusedNode, node);
            BeforeFocusNode?.Invoke(this, before);
            if (!before.CanFocus) return false;
            CloseEditor();
            var old = _focusedNode;
            _focusedNode = node;
            for (var parent = node?.ParentNode; parent != null; parent = parent.ParentNode) parent.SetExpanded(true);
            if (!OptionsSelection.MultiSelect || !Selection.Contains(node))
            {
                Selection.Items.Clear();
                if (node != null) Selection.Items.Add(node);
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
            LayoutChanged();
            MakeNodeVisible(node);
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
            return true;
        }

        public TreeListColumn FocusedColumn
        {
            get => _focusedColumn;
            set
            {
                if (value == _focusedColumn) return;
                CloseEditor();
                var old = _focusedColumn;
                _focusedColumn = value;
                Invalidate();
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(old, value));
            }
        }

        public void SetFocusedNode(TreeListNode node, bool _) => SetFocusedNode(node);

        public void SelectAll()
        {
            Selection.Set(NodesIterator.All.Where(n => n.Visible));
        }

        public void BeginSelection() => Selection.Lock++;

        public void EndSelection()
        {
            if (--Selection.Lock <= 0) { Selection.Lock = 0; SelectionChanged?.Invoke(this, EventArgs.Empty); Invalidate(); }
        }

        internal void OnSelectionChanged()
        {
            if (Selection.Lock > 0) return;
            Invalidate();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal List<TreeListNode> VisibleNodes
        {
            get
            {
                if (_visibleNodes != null) return _visibleNodes;
                var result = new List<TreeListNode>();
                void Walk(TreeListNodes nodes)
                {
                    foreach (var node in nodes)
                    {
                        if (!node.Visible) continue;
                        result.Add(node);
                        if (node.Expanded || (_findFilterText.Length > 0 && OptionsFind.Behavior == FindPanelBehavior.Filter)) Walk(node.Nodes);
                    }
                }
                Walk(Nodes);
                return _visibleNodes = result;
            }
        }

        internal TreeListNode VisibleNeighbour(TreeListNode node, int step)
        {
            var list = VisibleNodes;
            var i = list.IndexOf(node);
            return i < 0 || i + step < 0 || i + step >= list.Count ? null : list[i + step];
        }

        TreeListNode Move(TreeListNode node)
        {
            if (node != null) SetFocusedNode(node);
            return node == null || _focusedNode != node ? null : node;
        }

        public TreeListNode MoveNext() => Move(_focusedNode == null ? VisibleNodes.FirstOrDefault() : _focusedNode.NextVisibleNode);
        public TreeListNode MovePrev() => Move(_focusedNode == null ? VisibleNodes.FirstOrDefault() : _focusedNode.PrevVisibleNode);
        public TreeListNode MoveFirst() => Move(VisibleNodes.FirstOrDefault());
        public TreeListNode MoveLast() => Move(VisibleNodes.LastOrDefault());

        public void MakeNodeVisible(TreeListNode node)
        {
            var index = node == null ? -1 : VisibleNodes.IndexOf(node);
            if (index < 0) return;
            var rows = Math.Max(1, RowsArea.Height / RowHeight);
            if (index < _vScroll.Value) _vScroll.Value = index;
            else if (index >= _vScroll.Value + rows) _vScroll.Value = Math.Min(_vScroll.Maximum, index - rows + 1);
        }
        #endregion

        #region editing
        public void ShowEditor()
        {
            var node = _focusedNode;
            var column = _focusedColumn ?? VisibleColumns.FirstOrDefault();
            if (ActiveEditor != null || node == null || column == null || !OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit) return;
            var showing = new CancelEventArgs();
            ShowingEditor?.Invoke(this, showing);
            if (showing.Cancel) return;
            var custom = new GetCustomNodeCellEditEventArgs(column, node, column.RealColumnEdit);
            CustomNodeCellEdit?.Invoke(this, custom);
            var editor = (custom.RepositoryItem ?? column.RealColumnEdit).CreateEditor();
            editor.EditValue = node.GetValue(column);
            editor.IsModified = false;
            if (column.OptionsColumn.ReadOnly || OptionsBehavior.ReadOnly) editor.ReadOnly = true;
            editor.Bounds = Rectangle.Inflate(CellBounds(node, column), -1, -1);
            editor.KeyDown += Editor_KeyDown;
            editor.Leave += Editor_Leave;
            _editedNode = node;
            _editedColumn = column;
            ActiveEditor = editor;
            Controls.Add(editor);
            editor.Focus();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { CloseEditor(); Focus(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape) { HideEditor(); Focus(); e.Handled = true; }
        }

        void Editor_Leave(object sender, EventArgs e) => CloseEditor();

        /// <summary>Writes the editor's value to the cell, raising CellValueChanging and CellValueChanged.</summary>
        public bool PostEditor()
        {
            var editor = ActiveEditor;
            if (editor == null || !editor.IsModified || editor.ReadOnly) return true;
            var value = editor.EditValue;
            try
            {
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(_editedColumn, _editedNode, value));
                _editedNode.SetValue(_editedColumn, value);
                editor.IsModified = false;
            }
            catch (Exception ex)
            {
                var e = new InvalidValueExceptionEventArgs(ex.Message, ex, value);
                InvalidValueException?.Invoke(this, e);
                if (InvalidValueException == null) throw;
                return false;
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(_editedColumn, _editedNode, value));
            return true;
        }

        public void CloseEditor()
        {
            if (ActiveEditor != null && PostEditor()) HideEditor();
        }

        public void HideEditor()
        {
            var editor = ActiveEditor;
            if (editor == null) return;
            ActiveEditor = null;
            editor.Leave -= Editor_Leave;
            editor.KeyDown -= Editor_KeyDown;
            Controls.Remove(editor);
            editor.Dispose();
            HiddenEditor?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        public void SetColumnError(TreeListColumn column, string errorText)
        {
            if (string.IsNullOrEmpty(errorText)) _columnErrors.Remove(column);
            else _columnErrors[column] = errorText;
            Invalidate();
        }

        public string GetColumnError(TreeListColumn column) => column != null && _columnErrors.TryGetValue(column, out var text) ? text : "";

        public void ClearColumnErrors()
        {
            _columnErrors.Clear();
            Invalidate();
        }

        internal void RaiseInvalidNodeException(TreeListNode node, Exception exception)
        {
            var e = new InvalidNodeExceptionEventArgs(node, exception);
            InvalidNodeException?.Invoke(this, e);
        }
        #endregion

        #region update and layout
        public void BeginUpdate() => _updateLock++;

        public void EndUpdate()
        {
            if (--_updateLock <= 0) { _updateLock = 0; LayoutChanged(); }
        }

        public void LayoutChanged()
        {
            _visibleNodes = null;
            if (_updateLock > 0 || Columns == null) return;
            var rows = Math.Max(1, RowsArea.Height / Math.Max(1, RowHeight));
            _vScroll.Maximum = Math.Max(0, VisibleNodes.Count - 1);
            _vScroll.LargeChange = rows;
            _vScroll.Visible = VisibleNodes.Count > rows;
            if (_vScroll.Value > Math.Max(0, VisibleNodes.Count - rows)) _vScroll.Value = Math.Max(0, VisibleNodes.Count - rows);
            var width = IndicatorWidth + VisibleColumns.Sum(c => c.Width);
            _hScroll.Maximum = Math.Max(0, width);
            _hScroll.LargeChange = Math.Max(1, RowsArea.Width);
            _hScroll.Visible = !OptionsView.AutoWidth && width > RowsArea.Width + (_vScroll.Visible ? 0 : _vScroll.Width);
            if (!_hScroll.Visible) _hScroll.Value = 0;
            Invalidate();
        }

        internal void ColumnRemoved(TreeListColumn column)
        {
            if (column == null || _focusedColumn == column) _focusedColumn = null;
            if (column == null || _editedColumn == column) HideEditor();
            if (column == null) _columnErrors.Clear(); else _columnErrors.Remove(column);
            LayoutChanged();
        }

        public List<TreeListColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        public int RowHeight => Math.Max(18, Font.Height + 6);
        int HeaderHeight => OptionsView.ShowColumns ? Font.Height + 8 : 0;
        int IndicatorWidth => OptionsView.ShowIndicator ? 14 : 0;
        const int LevelIndent = 18;

        Rectangle RowsArea
        {
            get
            {
                var top = (_findBox.Visible ? _findBox.Height : 0) + HeaderHeight;
                return new Rectangle(0, top, Math.Max(0, ClientSize.Width - (_vScroll.Visible ? _vScroll.Width : 0)),
                    Math.Max(0, ClientSize.Height - top - (_hScroll.Visible ? _hScroll.Height : 0)));
            }
        }

        /// <summary>Left edge and width of each visible column, after horizontal scrolling (AutoWidth stretches them to the view).</summary>
        List<(TreeListColumn Column, int Left, int Width)> ColumnLayout()
        {
            var columns = VisibleColumns;
            var area = RowsArea.Width - IndicatorWidth;
            var total = Math.Max(1, columns.Sum(c => c.Width));
            var x = IndicatorWidth - _hScroll.Value;
            var result = new List<(TreeListColumn, int, int)>();
            foreach (var c in columns)
            {
                var w = OptionsView.AutoWidth ? Math.Max(c.MinWidth, c.Width * area / total) : c.Width;
                result.Add((c, x, w));
                x += w;
            }
            return result;
        }

        Rectangle CellBounds(TreeListNode node, TreeListColumn column)
        {
            var row = VisibleNodes.IndexOf(node) - _vScroll.Value;
            var layout = ColumnLayout().FirstOrDefault(l => l.Column == column);
            if (row < 0 || layout.Column == null) return Rectangle.Empty;
            var bounds = new Rectangle(layout.Left, RowsArea.Top + row * RowHeight, layout.Width, RowHeight);
            if (layout.Column == VisibleColumns.FirstOrDefault())
            {
                var indent = TextIndent(node);
                bounds.X += indent;
                bounds.Width -= indent;
            }
            return bounds;
        }

        int TextIndent(TreeListNode node) => (node.Level + (OptionsView.ShowRoot ? 1 : 0)) * LevelIndent
            + (ImageSize(StateImageList).Width > 0 ? ImageSize(StateImageList).Width + 2 : 0) + (ImageSize(SelectImageList).Width > 0 ? ImageSize(SelectImageList).Width + 2 : 0);

        static Size ImageSize(object images) => images is ImageList list ? list.ImageSize : images is ImageCollection collection ? collection.ImageSize : Size.Empty;

        static Image ImageAt(object images, int index)
        {
            var list = images is ImageList l ? l : images is ImageCollection c ? (ImageList)c : null;
            return list != null && index >= 0 && index < list.Images.Count ? list.Images[index] : null;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutChanged();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutChanged();
        }
        #endregion

        #region events
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event BeforeExpandEventHandler BeforeExpand;
        public event BeforeCollapseEventHandler BeforeCollapse;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event GetStateImageEventHandler GetStateImage;
        public event GetSelectImageEventHandler GetSelectImage;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event InvalidNodeExceptionEventHandler InvalidNodeException;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event BeforeDragNodeEventHandler BeforeDragNode;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event LayoutUpgradeEventHandler LayoutUpgrade;
        public event EventHandler NodesReloaded;
        public event EventHandler SelectionChanged;
        #endregion
    }
}
