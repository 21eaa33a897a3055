// Stands in for DevExpress XtraGrid (DevExpress.XtraGrid): GridControl on a plain WinForms DataGridView in virtual mode.
// The grid shows its MainView's rows (the view filters and sorts them) through the view's visible columns, keeps the
// DataGridView's current cell and selection in step with the view's focused row, column and selected rows, sorts on a
// header click, opens the columns' repository editors over a cell, and hands its mouse, key and drag events on.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue, NewItemRowHandle = int.MinValue + 1, AutoFilterRowHandle = int.MinValue + 2;
        readonly DataGridView _dgv = new DataGridView
        {
            Dock = DockStyle.Fill, VirtualMode = true, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersWidth = 24, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None,
            AutoGenerateColumns = false, StandardTab = true
        };
        readonly TextBox _find = new TextBox { Dock = DockStyle.Top, Visible = false };
        object _dataSource;
        string _dataMember = "";
        BaseView _mainView;
        bool _syncing;
        int _lockUpdate;

        public GridControl()
        {
            EmbeddedNavigator = new ControlNavigator(this);
            ViewCollection = new ViewCollection(this);
            Controls.Add(_dgv);
            Controls.Add(_find);
            Controls.Add(EmbeddedNavigator);
            _find.TextChanged += (s, e) => { if (_mainView != null) _mainView.FindFilterText = _find.Text; };
            Size = new Size(400, 200);
            _dgv.CellValueNeeded += (s, e) => { var c = ColumnAt(e.ColumnIndex); if (c != null) e.Value = _mainView.GetRowCellDisplayText(e.RowIndex, c); };
            _dgv.CurrentCellChanged += Dgv_CurrentCellChanged;
            _dgv.SelectionChanged += (s, e) => { if (!_syncing && _mainView != null && _mainView.MultiSelect) _mainView.SetSelectionFromGrid(_dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index)); };
            _dgv.ColumnHeaderMouseClick += Dgv_ColumnHeaderMouseClick;
            _dgv.CellPainting += Dgv_CellPainting;
            _dgv.CellClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && _mainView.Editable) BeginInvoke((Action)_mainView.ShowEditor); };
            _dgv.ColumnWidthChanged += (s, e) => { if (!_syncing && e.Column.Tag is GridColumn c) c.Width = e.Column.Width; };
            _dgv.ColumnDisplayIndexChanged += (s, e) => { if (!_syncing && e.Column.Tag is GridColumn c) { _syncing = true; try { c.VisibleIndex = e.Column.DisplayIndex; } finally { _syncing = false; } } };
            _dgv.KeyDown += (s, e) => { if (e.KeyCode == Keys.F2 && _mainView != null) { _mainView.ShowEditor(); e.Handled = true; } };
            _dgv.MouseDown += (s, e) => { OnMouseDown(Translate(e)); _mainView?.RaiseMouseDown(Translate(e)); };
            _dgv.MouseUp += (s, e) => { OnMouseUp(Translate(e)); _mainView?.RaiseMouseUp(Translate(e)); };
            _dgv.MouseMove += (s, e) => OnMouseMove(Translate(e));
            _dgv.MouseClick += (s, e) => OnMouseClick(Translate(e));
            _dgv.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(e));
            _dgv.Click += (s, e) => { OnClick(e); _mainView?.RaiseClick(e); };
            _dgv.DoubleClick += (s, e) => { OnDoubleClick(e); _mainView?.RaiseDoubleClick(e); };
            _dgv.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled) _mainView?.RaiseKeyDown(e); };
            _dgv.KeyUp += (s, e) => OnKeyUp(e);
            _dgv.KeyPress += (s, e) => OnKeyPress(e);
            _dgv.DragEnter += (s, e) => OnDragEnter(e);
            _dgv.DragOver += (s, e) => OnDragOver(e);
            _dgv.DragDrop += (s, e) => OnDragDrop(e);
            _dgv.DragLeave += (s, e) => OnDragLeave(e);
            _dgv.GotFocus += (s, e) => OnGotFocus(e);
        }

        MouseEventArgs Translate(MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + _dgv.Left, e.Y + _dgv.Top, e.Delta);
        internal DataGridView Grid => _dgv;

        public object DataSource
        {
            get => _dataSource;
            set { if (_dataSource == value) return; _dataSource = value; OnDataSourceChanged(); }
        }
        public string DataMember { get => _dataMember; set { _dataMember = value ?? ""; OnDataSourceChanged(); } }
        void OnDataSourceChanged() { foreach (var v in ViewCollection.Concat(new[] { _mainView }).Where(v => v != null).Distinct()) v.OnDataSourceChanged(); }
        public void RefreshDataSource() { _mainView?.RefreshData(); }

        public BaseView MainView
        {
            get => _mainView;
            set
            {
                if (_mainView == value) return;
                if (_mainView != null) _mainView.LayoutChanged -= View_LayoutChanged;
                _mainView = value;
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.LayoutChanged += View_LayoutChanged;
                if (value.GridControl != this) value.GridControl = this; else value.OnDataSourceChanged();
                Rebuild();
            }
        }
        public ViewCollection ViewCollection { get; }
        public GridRepositoryItems RepositoryItems { get; } = new GridRepositoryItems();
        public ControlNavigator EmbeddedNavigator { get; }
        bool _useNavigator;
        public bool UseEmbeddedNavigator { get => _useNavigator; set => EmbeddedNavigator.Visible = _useNavigator = value; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public IDXMenuManager MenuManager { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public override bool AllowDrop { get => base.AllowDrop; set { base.AllowDrop = value; _dgv.AllowDrop = value; } }
        public bool IsLoading { get; private set; }
        public void BeginInit() => IsLoading = true;
        public void EndInit() { IsLoading = false; _mainView?.OnDataSourceChanged(); }
        public void BeginUpdate() => _lockUpdate++;
        public void EndUpdate() { if (_lockUpdate > 0 && --_lockUpdate == 0) Rebuild(); }

        /// <summary>Processes a window message; an override returning false leaves it to the default window procedure.</summary>
        protected virtual bool CheckProcessMsg(ref Message m) { base.WndProc(ref m); return true; }
        protected override void WndProc(ref Message m) { if (!CheckProcessMsg(ref m)) DefWndProc(ref m); }

        void View_LayoutChanged(object sender, EventArgs e) => Rebuild();

        /// <summary>Lays the DataGridView out again from the main view: its visible columns, its row count, focus and selection.</summary>
        internal void Rebuild()
        {
            if (_lockUpdate > 0 || _mainView == null || IsLoading) return;
            _syncing = true;
            try
            {
                var columns = _mainView.VisibleColumns;
                if (!_dgv.Columns.Cast<DataGridViewColumn>().Select(c => c.Tag).SequenceEqual(columns))
                {
                    _dgv.RowCount = 0;
                    _dgv.Columns.Clear();
                    foreach (var c in columns) _dgv.Columns.Add(new DataGridViewTextBoxColumn { Tag = c, SortMode = DataGridViewColumnSortMode.Programmatic });
                }
                foreach (DataGridViewColumn dc in _dgv.Columns)
                {
                    var c = (GridColumn)dc.Tag;
                    dc.HeaderText = c.GetCaption();
                    dc.ToolTipText = c.ToolTip;
                    dc.Width = Math.Max(c.Width, dc.MinimumWidth);
                    dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                }
                _mainView.ApplyOptions(_dgv);
                _find.Visible = _mainView.IsFindPanelVisible;
                var rows = _dgv.Columns.Count > 0 ? _mainView.RowCount : 0;
                if (_dgv.RowCount != rows) _dgv.RowCount = rows;
                _dgv.Invalidate();
            }
            finally { _syncing = false; }
            SyncFocus();
        }

        /// <summary>Moves the DataGridView's current cell and selection to the view's focused row, column and selected rows.</summary>
        internal void SyncFocus()
        {
            if (_syncing || _mainView == null || _lockUpdate > 0) return;
            _syncing = true;
            try
            {
                var h = _mainView.FocusedRowHandle;
                if (h >= 0 && h < _dgv.RowCount && _dgv.Columns.Count > 0)
                {
                    var ci = _mainView.FocusedColumn != null ? IndexOf(_mainView.FocusedColumn) : -1;
                    if (ci < 0) ci = _dgv.CurrentCell?.ColumnIndex ?? 0;
                    if (_dgv.CurrentCell == null || _dgv.CurrentCell.RowIndex != h || _dgv.CurrentCell.ColumnIndex != ci) _dgv.CurrentCell = _dgv[Math.Min(ci, _dgv.ColumnCount - 1), h];
                }
                _dgv.ClearSelection();
                foreach (var s in _mainView.GetSelectedRows()) if (s < _dgv.RowCount) _dgv.Rows[s].Selected = true;
            }
            catch (InvalidOperationException) { }
            finally { _syncing = false; }
        }

        void Dgv_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncing || _mainView == null || _dgv.CurrentCell == null) return;
            _syncing = true;
            try
            {
                _mainView.FocusedRowHandle = _dgv.CurrentCell.RowIndex;
                _mainView.FocusedColumn = ColumnAt(_dgv.CurrentCell.ColumnIndex);
            }
            finally { _syncing = false; }
        }

        void Dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var c = ColumnAt(e.ColumnIndex);
            if (c == null || e.Button != MouseButtons.Left || c.OptionsColumn.AllowSort == DefaultBoolean.False || _mainView is GridView g && !g.OptionsCustomization.AllowSort) return;
            var order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            _mainView.BeginDataUpdate();
            try
            {
                if ((ModifierKeys & Keys.Control) == 0) foreach (var other in _mainView.Columns.Where(o => o != c)) other.SortOrder = ColumnSortOrder.None;
                c.SortOrder = order;
            }
            finally { _mainView.EndDataUpdate(); }
        }

        void Dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var c = ColumnAt(e.ColumnIndex);
            if (c == null || e.RowIndex < 0 || _mainView == null) return;
            var selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var appearance = new AppearanceObject(c.AppearanceCell);
            if (!appearance.Options.UseBackColor) appearance.BackColor = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
            if (!appearance.Options.UseForeColor) appearance.ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            if (!_mainView.HasCustomDraw && !c.AppearanceCell.Options.UseBackColor && !c.AppearanceCell.Options.UseForeColor) return;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var args = new RowCellCustomDrawEventArgs(cache, e.CellBounds, appearance, e.RowIndex, c, _mainView.GetRowCellValue(e.RowIndex, c), Convert.ToString(e.Value));
                _mainView.RaiseCustomDrawCell(args);
                if (!args.Handled)
                {
                    e.Graphics.FillRectangle(cache.GetSolidBrush(appearance.BackColor), e.CellBounds);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    var r = Rectangle.Inflate(e.CellBounds, -2, 0);
                    TextRenderer.DrawText(e.Graphics, args.DisplayText, appearance.Font, r, appearance.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix |
                        (appearance.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : appearance.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left));
                }
                e.Handled = true;
            }
        }

        internal GridColumn ColumnAt(int index) => index >= 0 && index < _dgv.Columns.Count ? _dgv.Columns[index].Tag as GridColumn : null;
        internal int IndexOf(GridColumn column) => _dgv.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column)?.Index ?? -1;

        /// <summary>The cell's rectangle in the DataGridView, scrolled into view; empty when the cell is not shown.</summary>
        internal Rectangle GetCellBounds(int rowHandle, GridColumn column)
        {
            var ci = IndexOf(column);
            if (ci < 0 || rowHandle < 0 || rowHandle >= _dgv.RowCount) return Rectangle.Empty;
            var r = _dgv.GetCellDisplayRectangle(ci, rowHandle, false);
            if (r.IsEmpty) { _dgv.FirstDisplayedScrollingRowIndex = rowHandle; r = _dgv.GetCellDisplayRectangle(ci, rowHandle, false); }
            return r;
        }
        internal void ShowEditorControl(BaseEdit editor) { _dgv.Controls.Add(editor); editor.Focus(); }
        internal DataGridView.HitTestInfo HitTest(Point pt) => _dgv.HitTest(pt.X - _dgv.Left, pt.Y - _dgv.Top);
    }

    public class ViewCollection : Collection<BaseView>
    {
        readonly GridControl _grid;
        internal ViewCollection(GridControl grid) { _grid = grid; }
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
        protected override void InsertItem(int index, BaseView item) { base.InsertItem(index, item); if (item.GridControl != _grid) item.GridControl = _grid; }
    }

    /// <summary>The repository items a grid's columns use.</summary>
    public class GridRepositoryItems : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>The navigator bar under the rows: moves the focused row, adds, removes, ends or cancels the row edit.</summary>
    public class ControlNavigator : FlowLayoutPanel
    {
        readonly GridControl _grid;
        internal ControlNavigator(GridControl grid)
        {
            _grid = grid;
            Dock = DockStyle.Bottom; Height = 26; Visible = false;
            Buttons = new NavigatorButtons(this);
            BaseView V() => _grid.MainView;
            Buttons.First.Click = () => V()?.MoveFirst();
            Buttons.Prev.Click = () => V()?.MovePrev();
            Buttons.Next.Click = () => V()?.MoveNext();
            Buttons.Last.Click = () => V()?.MoveLast();
            Buttons.Append.Click = () => { if (V()?.List is IBindingList bl && bl.AllowNew) { bl.AddNew(); V().MoveLast(); } };
            Buttons.Remove.Click = () => { var v = V(); var i = v?.GetDataSourceRowIndex(v.FocusedRowHandle) ?? -1; if (i >= 0 && !v.List.IsReadOnly) v.List.RemoveAt(i); };
            Buttons.Edit.Click = () => V()?.ShowEditor();
            Buttons.EndEdit.Click = () => V()?.UpdateCurrentRow();
            Buttons.CancelEdit.Click = () => V()?.CancelUpdateCurrentRow();
        }
        public NavigatorButtons Buttons { get; }
    }

    public class NavigatorButtons
    {
        internal NavigatorButtons(ControlNavigator owner)
        {
            NavigatorButton B(string text) { var b = new NavigatorButton(text); owner.Controls.Add(b.Button); return b; }
            First = B("|<"); Prev = B("<"); Next = B(">"); Last = B(">|"); Append = B("+"); Remove = B("-"); Edit = B("..."); EndEdit = B("OK"); CancelEdit = B("X");
        }
        public NavigatorButton First { get; }
        public NavigatorButton Prev { get; }
        public NavigatorButton Next { get; }
        public NavigatorButton Last { get; }
        public NavigatorButton Append { get; }
        public NavigatorButton Remove { get; }
        public NavigatorButton Edit { get; }
        public NavigatorButton EndEdit { get; }
        public NavigatorButton CancelEdit { get; }
    }

    public class NavigatorButton
    {
        internal readonly Button Button;
        internal Action Click;
        internal NavigatorButton(string text) { Button = new Button { Text = text, Width = 28, Height = 22, Margin = new Padding(1) }; Button.Click += (s, e) => Click?.Invoke(); }
        public bool Enabled { get => Button.Enabled; set => Button.Enabled = value; }
        public bool Visible { get => Button.Visible; set => Button.Visible = value; }
        public string Hint { get; set; } = "";
    }

    /// <summary>Builds the filter editor's column for a grid column.</summary>
    public static class GridCriteriaHelper
    {
        public static FilterColumn GetFilterColumnByGridColumn(FilterColumnCollection columns, GridColumn column) =>
            column == null ? null : columns[column.FieldName];
    }
}
