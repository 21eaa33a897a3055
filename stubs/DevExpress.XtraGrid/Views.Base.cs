// Stands in for DevExpress XtraGrid (DevExpress.XtraGrid.Views.Base): the view's data engine. A view reads the rows of
// its grid's DataSource (a DataTable/DataView, an IListSource, any IList or binding list), keeps the ones its filter
// criteria, find text and CustomRowFilter let through, sorts them by its sorted columns, and tracks the focused row
// handle, the focused column and the selected rows. A row handle is a position in that filtered, sorted order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }

    public abstract class BaseView : Component, ISupportInitialize, IFilteredComponent
    {
        GridControl _grid;
        IList _list;
        PropertyDescriptorCollection _props = new PropertyDescriptorCollection(null);
        List<int> _rows = new List<int>();
        readonly HashSet<int> _selected = new HashSet<int>(); // list indices
        int _focused = GridControl.InvalidRowHandle, _lockUpdate, _lockData;
        GridColumn _focusedColumn;
        CriteriaOperator _filter;
        string _findText = "";

        protected BaseView() { Columns = new GridColumnCollection(this); }
        protected BaseView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo => new GridColumnSortInfoCollection(SortedColumns.Select(c => new GridColumnSortInfo(c, c.SortOrder)));
        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public GridControl GridControl
        {
            get => _grid;
            set { if (_grid == value) return; _grid = value; if (value != null && value.MainView == null) value.MainView = this; RefreshData(); }
        }
        public object DataSource => _grid?.DataSource;
        public UserLookAndFeel GetLookAndFeel() => _grid?.LookAndFeel ?? new UserLookAndFeel();
        public bool IsLoading { get; private set; }
        public void BeginInit() => IsLoading = true;
        public void EndInit() { IsLoading = false; GridColumn.Renumber(Columns); RefreshData(); }

        #region events
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event RowAllowEventHandler BeforeLeaveRow;
        public event RowObjectEventHandler RowUpdated;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event RowFilterEventHandler CustomRowFilter;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CancelEventHandler ShowingEditor;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event EventHandler DataSourceChanged;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal bool HasCustomDraw => CustomDrawCell != null;
        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) => CustomDrawCell?.Invoke(this, e);
        #endregion

        #region data
        internal IList List => _list;
        internal event EventHandler LayoutChanged;
        internal void OnLayoutChanged() { if (_lockUpdate == 0) LayoutChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>Called by the grid when its DataSource changes: re-reads the list and its properties.</summary>
        internal void OnDataSourceChanged()
        {
            if (_list is IBindingList old) old.ListChanged -= List_ListChanged;
            _list = ResolveList(DataSource, _grid?.DataMember);
            if (_list is IBindingList bl) bl.ListChanged += List_ListChanged;
            _props = _list is ITypedList tl ? tl.GetItemProperties(null) : _list != null && _list.Count > 0 && _list[0] != null ? TypeDescriptor.GetProperties(_list[0]) : new PropertyDescriptorCollection(null);
            _selected.Clear();
            if (Columns.Count == 0 && AutoPopulate) PopulateColumns();
            _focused = GridControl.InvalidRowHandle;
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
            RefreshData();
        }
        internal virtual bool AutoPopulate => true;

        static IList ResolveList(object source, string member)
        {
            if (source is DataSet ds) source = string.IsNullOrEmpty(member) ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[member];
            if (source is IListSource ls) source = ls.GetList();
            return source as IList ?? (source is IEnumerable en ? en.Cast<object>().ToList() : null);
        }

        void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                _props = _list is ITypedList tl ? tl.GetItemProperties(null) : _props;
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted) _selected.Clear();
            RefreshData();
        }

        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (PropertyDescriptor p in _props) Columns.AddVisible(p.Name, p.DisplayName);
        }
        public void PopulateColumns(object dataSource) { PopulateColumns(); }

        /// <summary>Filters and sorts the list again; the focused row stays on its list row where that row is still shown.</summary>
        public virtual void RefreshData()
        {
            if (_lockData > 0) return;
            var focusedIndex = GetDataSourceRowIndex(_focused);
            var rows = new List<int>();
            if (_list != null)
                for (var i = 0; i < _list.Count; i++)
                    if (RowVisible(i)) rows.Add(i);
            var sorted = SortedColumns.ToList();
            if (sorted.Count > 0) rows = rows.OrderBy(r => r, Comparer<int>.Create((a, b) => CompareRows(sorted, a, b))).ToList();
            _rows = rows;
            var handle = focusedIndex >= 0 ? _rows.IndexOf(focusedIndex) : -1;
            SetFocusedRow(handle >= 0 ? handle : _rows.Count > 0 ? 0 : GridControl.InvalidRowHandle, true);
            OnLayoutChanged();
        }
        public virtual void BeginUpdate() => _lockUpdate++;
        public virtual void EndUpdate() { if (_lockUpdate > 0 && --_lockUpdate == 0) OnLayoutChanged(); }
        public void BeginDataUpdate() { _lockData++; BeginUpdate(); }
        public void EndDataUpdate() { if (_lockData > 0) _lockData--; RefreshData(); EndUpdate(); }

        bool RowVisible(int listIndex)
        {
            bool visible = (ReferenceEquals(_filter, null) || CriteriaEvaluator.Fit(_filter, f => GetListSourceRowCellValue(listIndex, f)))
                && Columns.All(c => ReferenceEquals(c.FilterInfo.FilterCriteria, null) || CriteriaEvaluator.Fit(c.FilterInfo.FilterCriteria, f => GetListSourceRowCellValue(listIndex, f)))
                && (string.IsNullOrEmpty(_findText) || VisibleColumns.Any(c => GetDisplayText(c, GetListSourceRowCellValue(listIndex, c)).IndexOf(_findText, StringComparison.CurrentCultureIgnoreCase) >= 0));
            if (CustomRowFilter == null) return visible;
            var e = new RowFilterEventArgs(listIndex, visible);
            CustomRowFilter(this, e);
            return e.Handled ? e.Visible : visible;
        }

        int CompareRows(List<GridColumn> sorted, int a, int b)
        {
            foreach (var c in sorted)
            {
                object v1 = GetListSourceRowCellValue(a, c), v2 = GetListSourceRowCellValue(b, c);
                int r;
                var e = new CustomColumnSortEventArgs(c, v1, v2, _list[a], _list[b], c.SortOrder);
                if (c.SortMode == ColumnSortMode.Custom && CustomColumnSort != null) CustomColumnSort(this, e);
                if (e.Handled) r = e.Result;
                else
                {
                    r = c.SortMode == ColumnSortMode.DisplayText ? string.Compare(GetDisplayText(c, v1), GetDisplayText(c, v2), StringComparison.CurrentCulture) : CompareValues(v1, v2);
                    if (c.SortOrder == ColumnSortOrder.Descending) r = -r;
                }
                if (r != 0) return r;
            }
            return a.CompareTo(b);
        }

        internal static int CompareValues(object v1, object v2)
        {
            if (v1 is DBNull) v1 = null;
            if (v2 is DBNull) v2 = null;
            if (v1 == null || v2 == null) return v1 == null ? (v2 == null ? 0 : -1) : 1;
            try { return Comparer.Default.Compare(v1, v2); }
            catch (ArgumentException) { return string.Compare(v1.ToString(), v2.ToString(), StringComparison.CurrentCulture); }
        }

        internal IEnumerable<GridColumn> SortedColumns => Columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex < 0 ? int.MaxValue : c.SortIndex);
        public virtual IList<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        public void ClearSorting() { foreach (var c in Columns) c.SortOrder = ColumnSortOrder.None; }
        #endregion

        #region filter
        /// <summary>The view's filter; rows whose values do not fit it are hidden.</summary>
        public CriteriaOperator ActiveFilterCriteria
        {
            get => _filter;
            set { _filter = value; RefreshData(); }
        }
        public string ActiveFilterString { get => CriteriaOperator.ToString(_filter); set => ActiveFilterCriteria = CriteriaOperator.Parse(value); }
        CriteriaOperator IFilteredComponent.RowCriteria { get => ActiveFilterCriteria; set => ActiveFilterCriteria = value; }
        public string FindFilterText { get => _findText; set { _findText = value ?? ""; RefreshData(); } }
        public bool IsFindPanelVisible { get; private set; }
        public bool FindPanelVisible { get => IsFindPanelVisible; set { if (value) ShowFindPanel(); else HideFindPanel(); } }
        public void ShowFindPanel() { IsFindPanelVisible = true; OnLayoutChanged(); }
        public void HideFindPanel() { IsFindPanelVisible = false; FindFilterText = ""; OnLayoutChanged(); }
        #endregion

        #region rows
        public int RowCount => _rows.Count;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Count;
        public int GetDataSourceRowIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? _rows[rowHandle] : GridControl.InvalidRowHandle;
        public int GetRowHandle(int dataSourceIndex) { var h = _rows.IndexOf(dataSourceIndex); return h >= 0 ? h : GridControl.InvalidRowHandle; }
        public int GetVisibleIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? rowHandle : -1;
        public int GetNextVisibleRow(int rowVisibleIndex) => rowVisibleIndex + 1 < _rows.Count ? rowVisibleIndex + 1 : GridControl.InvalidRowHandle;
        public int GetPrevVisibleRow(int rowVisibleIndex) => rowVisibleIndex - 1 >= 0 && rowVisibleIndex - 1 < _rows.Count ? rowVisibleIndex - 1 : GridControl.InvalidRowHandle;
        public bool IsGroupRow(int rowHandle) => false;
        public int GetParentRowHandle(int rowHandle) => GridControl.InvalidRowHandle;
        public int GetChildRowCount(int rowHandle) => 0;
        public int GetChildRowHandle(int rowHandle, int childIndex) => GridControl.InvalidRowHandle;
        public void ExpandGroupRow(int rowHandle, bool recursive = false) { }
        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? _list[_rows[rowHandle]] : null;
        public object GetFocusedRow() => GetRow(_focused);

        public object GetListSourceRowCellValue(int listIndex, string fieldName)
        {
            var column = Columns.ColumnByFieldName(fieldName);
            if (column != null) return GetListSourceRowCellValue(listIndex, column);
            return _props.Find(fieldName, true)?.GetValue(_list[listIndex]);
        }
        public object GetListSourceRowCellValue(int listIndex, GridColumn column)
        {
            if (_list == null || listIndex < 0 || listIndex >= _list.Count) return null;
            var p = string.IsNullOrEmpty(column.FieldName) ? null : _props.Find(column.FieldName, true);
            if (p != null && column.UnboundType == UnboundColumnType.Bound) return p.GetValue(_list[listIndex]);
            var e = new CustomColumnDataEventArgs(column, listIndex, _list[listIndex], null, true);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetListSourceRowCellValue(GetDataSourceRowIndex(rowHandle), column);
        public object GetRowCellValue(int rowHandle, string fieldName) => GetListSourceRowCellValue(GetDataSourceRowIndex(rowHandle), fieldName);
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => column == null ? "" : GetDisplayText(column, GetRowCellValue(rowHandle, column));
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));
        internal string GetDisplayText(GridColumn column, object value)
        {
            if (column.ColumnEdit != null) return column.ColumnEdit.GetDisplayText(column.DisplayFormat.IsEmpty ? null : column.DisplayFormat, value);
            return value == null || value is DBNull ? "" : column.DisplayFormat.GetDisplayText(value);
        }

        /// <summary>Writes a cell: CellValueChanging, the value into the row (or CustomUnboundColumnData), then CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var index = GetDataSourceRowIndex(rowHandle);
            if (column == null || index < 0) return;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            var p = string.IsNullOrEmpty(column.FieldName) ? null : _props.Find(column.FieldName, true);
            try
            {
                if (p != null && column.UnboundType == UnboundColumnType.Bound)
                {
                    if (value != null && !(value is DBNull) && !p.PropertyType.IsInstanceOfType(value))
                    {
                        var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                        value = value is string s && s.Length == 0 && t != typeof(string) ? null : t == typeof(object) ? value : Convert.ChangeType(value, t);
                    }
                    p.SetValue(_list[index], value ?? (_list[index] is DataRowView ? DBNull.Value : null));
                }
                else CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, index, _list[index], value, false));
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is OverflowException)
            {
                if (InvalidValueException == null) MessageBox.Show(_grid, ex.Message);
                else InvalidValueException(this, new InvalidValueExceptionEventArgs(ex.Message, ex, value));
                return;
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            OnLayoutChanged();
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName), value);

        /// <summary>Ends the edit of the focused row; where the row refuses it, InvalidRowException tells why (or a message box does).</summary>
        public virtual bool UpdateCurrentRow()
        {
            if (!PostEditor()) return false;
            var row = GetFocusedRow();
            try { (row as IEditableObject)?.EndEdit(); }
            catch (Exception ex)
            {
                if (InvalidRowException == null) MessageBox.Show(_grid, ex.Message);
                else InvalidRowException(this, new InvalidRowExceptionEventArgs(_focused, row, ex, ex.Message));
                return false;
            }
            if (row != null) RowUpdated?.Invoke(this, new RowObjectEventArgs(_focused, row));
            return true;
        }
        public void CancelUpdateCurrentRow() { HideEditor(); (GetFocusedRow() as IEditableObject)?.CancelEdit(); OnLayoutChanged(); }

        readonly Dictionary<(int, GridColumn), string> _errors = new Dictionary<(int, GridColumn), string>();
        public void SetColumnError(GridColumn column, string errorText) => SetColumnError(column, errorText, ErrorType.Default);
        public void SetColumnError(GridColumn column, string errorText, ErrorType errorType)
        {
            var key = (GetDataSourceRowIndex(_focused), column);
            if (string.IsNullOrEmpty(errorText)) _errors.Remove(key); else _errors[key] = errorText;
            OnLayoutChanged();
        }
        public string GetColumnError(GridColumn column) => _errors.TryGetValue((GetDataSourceRowIndex(_focused), column), out var s) ? s : "";
        public void ClearColumnErrors() { _errors.Clear(); OnLayoutChanged(); }
        #endregion

        #region focus and selection
        public int FocusedRowHandle { get => _focused; set => SetFocusedRow(value, false); }

        void SetFocusedRow(int handle, bool fromRefresh)
        {
            if (!IsValidRowHandle(handle)) handle = _rows.Count > 0 && !fromRefresh && handle >= _rows.Count ? _rows.Count - 1 : handle;
            if (!IsValidRowHandle(handle)) handle = GridControl.InvalidRowHandle;
            if (handle == _focused) return;
            var prev = _focused;
            if (!fromRefresh && IsValidRowHandle(prev))
            {
                var leave = new RowAllowEventArgs(prev, true);
                BeforeLeaveRow?.Invoke(this, leave);
                if (!leave.Allow) { _grid?.SyncFocus(); return; }
            }
            HideEditor();
            _focused = handle;
            if (!MultiSelect) { _selected.Clear(); if (IsValidRowHandle(handle)) _selected.Add(_rows[handle]); }
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
            _grid?.SyncFocus();
        }
        public GridColumn FocusedColumn
        {
            get => _focusedColumn;
            set
            {
                if (_focusedColumn == value) return;
                var prev = _focusedColumn;
                HideEditor();
                _focusedColumn = value;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value));
                _grid?.SyncFocus();
            }
        }
        public bool IsFirstRow => _focused == 0 || _rows.Count == 0;
        public bool IsLastRow => _focused == _rows.Count - 1 || _rows.Count == 0;
        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = _rows.Count - 1;
        public void MoveNext() { if (_focused < _rows.Count - 1) FocusedRowHandle = _focused + 1; }
        public void MovePrev() { if (_focused > 0) FocusedRowHandle = _focused - 1; }

        internal virtual bool MultiSelect => false;
        public int SelectedRowsCount => GetSelectedRows().Length;
        public int[] GetSelectedRows()
        {
            if (!MultiSelect) return IsValidRowHandle(_focused) ? new[] { _focused } : new int[0];
            return _selected.Select(GetRowHandle).Where(IsValidRowHandle).OrderBy(h => h).ToArray();
        }
        public bool IsRowSelected(int rowHandle) => IsValidRowHandle(rowHandle) && (MultiSelect ? _selected.Contains(_rows[rowHandle]) : rowHandle == _focused);
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle) && _selected.Add(_rows[rowHandle])) OnSelectionChanged(); }
        public void UnselectRow(int rowHandle) { if (IsValidRowHandle(rowHandle) && _selected.Remove(_rows[rowHandle])) OnSelectionChanged(); }
        public void SelectAll() { foreach (var r in _rows) _selected.Add(r); OnSelectionChanged(); }
        public void ClearSelection() { _selected.Clear(); OnSelectionChanged(); }
        int _lockSelection;
        public void BeginSelection() => _lockSelection++;
        public void EndSelection() { if (_lockSelection > 0) _lockSelection--; OnSelectionChanged(); }
        void OnSelectionChanged() { if (_lockSelection == 0) _grid?.SyncFocus(); }
        internal void SetSelectionFromGrid(IEnumerable<int> handles)
        {
            _selected.Clear();
            foreach (var h in handles) if (IsValidRowHandle(h)) _selected.Add(_rows[h]);
        }
        #endregion

        #region editors
        BaseEdit _editor;
        GridColumn _editColumn;
        int _editRow;
        public BaseEdit ActiveEditor => _editor;
        public bool IsEditing => _editor != null;
        public bool EditingValueModified => _editor != null && (_editor.IsModified || !Equals(_editor.EditValue, GetRowCellValue(_editRow, _editColumn)));
        public bool IsEditorFocused => _editor != null && _editor.ContainsFocus;
        internal virtual bool Editable => true;
        internal virtual void ApplyOptions(DataGridView dgv) { }
        internal virtual RepositoryItem GetRowCellRepositoryItem(int rowHandle, GridColumn column) => column.ColumnEdit;

        /// <summary>Opens the focused cell's editor (the column's repository item, or a text editor) over the cell.</summary>
        public virtual void ShowEditor()
        {
            var column = _focusedColumn;
            if (_editor != null || _grid == null || column == null || !IsValidRowHandle(_focused) || !Editable || !column.OptionsColumn.AllowEdit) return;
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            if (e.Cancel) return;
            var item = GetRowCellRepositoryItem(_focused, column) ?? new RepositoryItemTextEdit();
            var bounds = _grid.GetCellBounds(_focused, column);
            if (bounds.IsEmpty) return;
            _editor = item.CreateEditor();
            _editColumn = column;
            _editRow = _focused;
            if (column.ReadOnlyEdit) _editor.ReadOnly = true;
            _editor.EditValue = GetRowCellValue(_focused, column);
            _editor.Bounds = bounds;
            _editor.KeyDown += Editor_KeyDown;
            _editor.Leave += (s, a) => { if (_editor == s) _grid.BeginInvoke((Action)CloseEditor); };
            _grid.ShowEditorControl(_editor);
        }
        void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { HideEditor(); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter) { CloseEditor(); e.Handled = true; }
        }
        /// <summary>Writes the open editor's value into its cell.</summary>
        public bool PostEditor()
        {
            if (_editor == null || !_editor.IsModified && Equals(_editor.EditValue, GetRowCellValue(_editRow, _editColumn))) return true;
            var editor = _editor;
            SetRowCellValue(_editRow, _editColumn, editor.EditValue);
            editor.IsModified = false;
            return true;
        }
        public void CloseEditor() { PostEditor(); HideEditor(); }
        public void HideEditor()
        {
            if (_editor == null) return;
            var editor = _editor;
            var hadFocus = editor.ContainsFocus;
            _editor = null;
            editor.Parent?.Controls.Remove(editor);
            editor.Dispose();
            if (hadFocus) _grid?.Focus();
        }
        #endregion

        #region layout and export
        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();
        /// <summary>Writes the columns' order, widths, visibility and sorting (and the filter with StoreDataSettings) as XML.</summary>
        public virtual void SaveLayoutToStream(Stream stream)
        {
            var root = new XElement("Layout", Columns.Select(c => new XElement("Column", new XAttribute("Name", c.Name ?? ""), new XAttribute("FieldName", c.FieldName ?? ""),
                new XAttribute("Visible", c.Visible), new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width),
                new XAttribute("SortOrder", c.SortOrder), new XAttribute("SortIndex", c.SortIndex))));
            if (OptionsLayout.StoreDataSettings) root.Add(new XAttribute("Filter", ActiveFilterString));
            SaveExtraLayout(root);
            root.Save(stream);
        }
        public virtual void RestoreLayoutFromStream(Stream stream)
        {
            var root = XElement.Load(stream);
            BeginUpdate();
            try
            {
                foreach (var x in root.Elements("Column"))
                {
                    var c = Columns.FirstOrDefault(k => !string.IsNullOrEmpty(k.Name) && k.Name == (string)x.Attribute("Name")) ?? Columns.ColumnByFieldName((string)x.Attribute("FieldName"));
                    if (c == null) continue;
                    c.Visible = (bool)x.Attribute("Visible");
                    c.VisibleIndex = (int)x.Attribute("VisibleIndex");
                    c.Width = (int)x.Attribute("Width");
                    c.SortIndex = (int)x.Attribute("SortIndex");
                    c.SortOrder = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)x.Attribute("SortOrder"));
                }
                if (OptionsLayout.StoreDataSettings && root.Attribute("Filter") != null) ActiveFilterString = (string)root.Attribute("Filter");
                RestoreExtraLayout(root);
            }
            finally { EndUpdate(); }
            RefreshData();
        }
        internal virtual void SaveExtraLayout(XElement root) { }
        internal virtual void RestoreExtraLayout(XElement root) { }

        /// <summary>The visible columns' captions, then each shown row's display texts.</summary>
        internal List<string[]> ExportRows()
        {
            var columns = VisibleColumns;
            var rows = new List<string[]> { columns.Select(c => c.GetCaption()).ToArray() };
            for (var h = 0; h < RowCount; h++) rows.Add(columns.Select(c => GetRowCellDisplayText(h, c)).ToArray());
            return rows;
        }
        /// <summary>Writes the shown rows to the file in the target's format.</summary>
        public void Export(ExportTarget target, string filePath) => TableExport.Write(target, filePath, ExportRows());
        public void ExportToXls(string filePath) => Export(ExportTarget.Xls, filePath);
        public void ExportToXlsx(string filePath) => Export(ExportTarget.Xlsx, filePath);
        public void ExportToHtml(string filePath) => Export(ExportTarget.Html, filePath);
        public void ExportToText(string filePath) => Export(ExportTarget.Text, filePath);
        public void ExportToCsv(string filePath) => Export(ExportTarget.Csv, filePath);
        public void ExportToPdf(string filePath) => Export(ExportTarget.Pdf, filePath);
        public void ExportToRtf(string filePath) => Export(ExportTarget.Rtf, filePath);
        public void ExportToMht(string filePath) => Export(ExportTarget.Mht, filePath);
        public DevExpress.XtraExport.BaseExportLink CreateExportLink(DevExpress.XtraExport.IExportProvider provider) => new Export.GridViewExportLink(this, provider);
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && _list is IBindingList bl) bl.ListChanged -= List_ListChanged;
            base.Dispose(disposing);
        }
    }

    /// <summary>A view with columns; GridView and CardView derive from it.</summary>
    public class ColumnView : BaseView
    {
        public ColumnView() { }
        public ColumnView(GridControl ownerGrid) : base(ownerGrid) { }
    }

    public class OptionsLayoutGrid
    {
        public bool StoreDataSettings { get; set; } = true;
    }

    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2 }

    #region event args
    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetAction)
        { Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; Value = value; IsGetData = isGetAction; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, object row1, object row2, ColumnSortOrder sortOrder)
        { Column = column; Value1 = value1; Value2 = value2; RowObject1 = row1; RowObject2 = row2; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public object RowObject1 { get; }
        public object RowObject2 { get; }
        public ColumnSortOrder SortOrder { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow, bool visible) { ListSourceRow = listSourceRow; Visible = visible; }
        public int ListSourceRow { get; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
        { Cache = cache; Bounds = bounds; Appearance = appearance; RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(int rowHandle, object row, Exception exception, string errorText)
        { RowHandle = rowHandle; Row = row; Exception = exception; ErrorText = errorText; }
        public int RowHandle { get; }
        public object Row { get; }
        public Exception Exception { get; }
        public string ErrorText { get; set; }
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);


    public class DragObjectStartEventArgs : EventArgs
    {
        public DragObjectStartEventArgs(object dragObject) { DragObject = dragObject; }
        public object DragObject { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void DragObjectStartEventHandler(object sender, DragObjectStartEventArgs e);
    public class DragObjectOverEventArgs : EventArgs
    {
        public DragObjectOverEventArgs(object dragObject, object dropInfo) { DragObject = dragObject; DropInfo = dropInfo; }
        public object DragObject { get; }
        public object DropInfo { get; set; }
    }
    public delegate void DragObjectOverEventHandler(object sender, DragObjectOverEventArgs e);
    public class DragObjectDropEventArgs : EventArgs
    {
        public DragObjectDropEventArgs(object dragObject, object dropInfo) { DragObject = dragObject; DropInfo = dropInfo; }
        public object DragObject { get; }
        public object DropInfo { get; }
    }
    public delegate void DragObjectDropEventHandler(object sender, DragObjectDropEventArgs e);
    #endregion
}
