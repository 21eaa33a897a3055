// Stands in for DevExpress XtraPivotGrid: a pivot grid on a plain WinForms DataGridView. The rows of its DataSource
// are grouped by the visible row-area fields (one grid row per distinct value set) and by the column-area fields (one
// grid column per distinct value set and data field); each cell holds the data field's summary (sum by default) over
// the rows of its group, with optional grand totals. Right-click shows a field menu; layouts and exports as the grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotDataArea { None, ColumnArea, RowArea, Default }
    public enum PivotSortMode { Default, Value, DisplayText, Custom, None }

    public class PivotGridControl : UserControl, ISupportInitialize
    {
        readonly DataGridView _dgv = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
            RowHeadersVisible = false, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None, SelectionMode = DataGridViewSelectionMode.CellSelect
        };
        object _dataSource;
        IList _list;
        PropertyDescriptorCollection _props = new PropertyDescriptorCollection(null);
        int _lockUpdate;
        bool _loading;
        readonly List<PivotGridField> _cellFields = new List<PivotGridField>(); // data field of each grid column (null for row headers)
        int _rowHeaderColumns;

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection(this);
            Cells = new PivotGridCells(this);
            Controls.Add(_dgv);
            Size = new Size(400, 200);
            _dgv.CellPainting += Dgv_CellPainting;
            _dgv.MouseUp += (s, e) => { OnMouseUp(e); if (e.Button == MouseButtons.Right) ShowMenu(e.Location); };
            _dgv.MouseDown += (s, e) => OnMouseDown(e);
            _dgv.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            _dgv.DoubleClick += (s, e) => OnDoubleClick(e);
            _dgv.Click += (s, e) => OnClick(e);
            _dgv.KeyDown += (s, e) => OnKeyDown(e);
            _dgv.DragEnter += (s, e) => OnDragEnter(e);
            _dgv.DragOver += (s, e) => OnDragOver(e);
            _dgv.DragDrop += (s, e) => OnDragDrop(e);
            _dgv.DragLeave += (s, e) => OnDragLeave(e);
        }

        public PivotGridFieldCollection Fields { get; }
        public PivotGridCells Cells { get; }
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public PivotGridOptionsDataField OptionsDataField { get; } = new PivotGridOptionsDataField();
        public PivotGridOptionsCustomization OptionsCustomization { get; } = new PivotGridOptionsCustomization();
        public PivotGridOptionsSelection OptionsSelection { get; } = new PivotGridOptionsSelection();
        public PivotGridOptionsHint OptionsHint { get; } = new PivotGridOptionsHint();
        public override bool AllowDrop { get => base.AllowDrop; set { base.AllowDrop = value; _dgv.AllowDrop = value; } }
        internal DataGridView Grid => _dgv;
        /// <summary>The cells are read-only here, so no editor is ever open.</summary>
        public DevExpress.XtraEditors.BaseEdit ActiveEditor => null;

        public event PivotCustomDrawCellEventHandler CustomDrawCell;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_list is IBindingList old) old.ListChanged -= List_ListChanged;
                _dataSource = value;
                var source = value is IListSource ls ? ls.GetList() : value;
                _list = source as IList ?? (source is IEnumerable en ? en.Cast<object>().ToList() : null);
                if (_list is IBindingList bl) bl.ListChanged += List_ListChanged;
                _props = _list is ITypedList tl ? tl.GetItemProperties(null) : _list != null && _list.Count > 0 ? TypeDescriptor.GetProperties(_list[0]) : new PropertyDescriptorCollection(null);
                RefreshData();
            }
        }
        void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted) _props = (_list as ITypedList)?.GetItemProperties(null) ?? _props;
            RefreshData();
        }

        public void BeginInit() => _loading = true;
        public void EndInit() { _loading = false; RefreshData(); }
        public void BeginUpdate() => _lockUpdate++;
        public void EndUpdate() { if (_lockUpdate > 0 && --_lockUpdate == 0) RefreshData(); }
        public void RefreshData() => Rebuild();
        internal void FieldsChanged() => Rebuild();

        object Value(object row, PivotGridFieldBase f) { var p = _props.Find(f.FieldName, true); var v = p?.GetValue(row); return v is DBNull ? null : v; }
        static string Text(PivotGridField f, object v) => v == null ? "" : f.ValueFormat.GetDisplayText(v);
        IEnumerable<PivotGridField> InArea(PivotArea a) => Fields.Where(f => f.Visible && f.Area == a).OrderBy(f => f.AreaIndex);

        /// <summary>Groups the rows by the row and column fields and fills the grid with the data fields' summaries.</summary>
        void Rebuild()
        {
            if (_lockUpdate > 0 || _loading) return;
            var rowFields = InArea(PivotArea.RowArea).ToList();
            var colFields = InArea(PivotArea.ColumnArea).ToList();
            var dataFields = InArea(PivotArea.DataArea).ToList();
            var rows = _list?.Cast<object>().ToList() ?? new List<object>();
            var comparer = new KeyComparer();
            object[] Key(object row, List<PivotGridField> fs) => fs.Select(f => Value(row, f)).ToArray();
            var rowKeys = rows.Select(r => Key(r, rowFields)).Distinct(comparer).OrderBy(k => k, comparer).ToList();
            var colKeys = rows.Select(r => Key(r, colFields)).Distinct(comparer).OrderBy(k => k, comparer).ToList();
            if (colKeys.Count == 0) colKeys.Add(new object[0]);
            var groups = rows.GroupBy(r => (Key(r, rowFields), Key(r, colFields)), new PairComparer(comparer)).ToDictionary(g => g.Key, g => g.ToList(), new PairComparer(comparer));

            _dgv.SuspendLayout();
            _dgv.Rows.Clear();
            _dgv.Columns.Clear();
            _cellFields.Clear();
            _rowHeaderColumns = rowFields.Count;
            foreach (var f in rowFields) { _dgv.Columns.Add(f.Name ?? f.FieldName, f.GetCaption()); _cellFields.Add(null); }
            var columns = new List<(object[] key, PivotGridField data)>();
            foreach (var ck in colKeys)
                foreach (var df in dataFields.Count > 0 ? dataFields : new List<PivotGridField> { null })
                {
                    columns.Add((ck, df));
                    var caption = string.Join(" | ", ck.Select((v, i) => Text(colFields[i], v)).Concat(df != null && (dataFields.Count > 1 || ck.Length == 0) ? new[] { df.GetCaption() } : new string[0]));
                    _dgv.Columns.Add("c" + _dgv.Columns.Count, caption);
                    _cellFields.Add(df);
                }
            if (OptionsView.ShowColumnGrandTotals && colFields.Count > 0)
                foreach (var df in dataFields) { columns.Add((null, df)); _dgv.Columns.Add("t" + _dgv.Columns.Count, "Grand Total" + (dataFields.Count > 1 ? " | " + df.GetCaption() : "")); _cellFields.Add(df); }
            foreach (DataGridViewColumn c in _dgv.Columns) { c.SortMode = DataGridViewColumnSortMode.NotSortable; var f = _cellFields[c.Index] ?? (c.Index < rowFields.Count ? rowFields[c.Index] : null); if (f != null) c.Width = f.Width; }

            List<object> Rows(object[] rk, object[] ck) => rows.Where(r => (rk == null || comparer.Equals(Key(r, rowFields), rk)) && (ck == null || comparer.Equals(Key(r, colFields), ck))).ToList();
            void AddRow(object[] rk, IEnumerable<string> heads)
            {
                var cells = heads.Cast<object>().ToList();
                foreach (var (ck, df) in columns)
                {
                    if (df == null) { cells.Add(""); continue; }
                    var src = rk != null && ck != null ? (groups.TryGetValue((rk, ck), out var g) ? g : new List<object>()) : Rows(rk, ck);
                    var v = Summary(df, src.Select(r => Value(r, df)).Where(x => x != null).ToList());
                    cells.Add(v == null ? "" : Text(df, v));
                }
                _dgv.Rows.Add(cells.ToArray());
            }
            if (_dgv.Columns.Count > 0)
            {
                foreach (var rk in rowKeys) AddRow(rk, rk.Select((v, i) => Text(rowFields[i], v)));
                if (OptionsView.ShowRowGrandTotals && rowFields.Count > 0 && dataFields.Count > 0) AddRow(null, new[] { "Grand Total" }.Concat(Enumerable.Repeat("", rowFields.Count - 1)));
            }
            _dgv.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            _dgv.MultiSelect = OptionsSelection.MultiSelect;
            _dgv.ShowCellToolTips = OptionsHint.ShowCellHints;
            _dgv.CellBorderStyle = !OptionsView.ShowHorzLines && !OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.None : !OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleHorizontal
                : !OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.Single;
            _dgv.ResumeLayout();
        }

        static object Summary(PivotGridField f, List<object> values)
        {
            decimal D(object v) => Convert.ToDecimal(v);
            switch (f.SummaryType)
            {
                case PivotSummaryType.Count: return values.Count;
                case PivotSummaryType.CountDistinct: return values.Distinct().Count();
                case PivotSummaryType.Min: return values.Count == 0 ? null : values.Min(v => v as IComparable);
                case PivotSummaryType.Max: return values.Count == 0 ? null : values.Max(v => v as IComparable);
                case PivotSummaryType.Average: return values.Count == 0 ? null : (object)values.Average(D);
                default:
                    if (values.Count == 0) return null;
                    try { return values.Sum(D); } catch (Exception e) when (e is FormatException || e is InvalidCastException) { return values.Count; }
            }
        }

        void Dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < _rowHeaderColumns) return;
            var appearance = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font };
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var args = new PivotCustomDrawCellEventArgs(cache, e.CellBounds, appearance, e.ColumnIndex - _rowHeaderColumns, e.RowIndex, _cellFields[e.ColumnIndex],
                    Convert.ToString(e.Value), _dgv.CurrentCell != null && _dgv.CurrentCell.RowIndex == e.RowIndex && _dgv.CurrentCell.ColumnIndex == e.ColumnIndex);
                CustomDrawCell(this, args);
                e.Handled = args.Handled;
            }
        }

        void ShowMenu(Point location)
        {
            var menu = new DXPopupMenu();
            menu.Items.Add(new DXMenuItem("Reload Data", (s, e) => RefreshData()));
            menu.Items.Add(new DXMenuItem("Show All Fields", (s, e) => { BeginUpdate(); foreach (var f in Fields) f.Visible = true; EndUpdate(); }));
            foreach (var f in Fields.Where(f => f.Visible).ToList()) menu.Items.Add(new DXMenuItem("Hide " + f.GetCaption(), (s, e) => f.Visible = false));
            var args = new PopupMenuShowingEventArgs(menu, location);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow && args.Menu != null) args.Menu.ShowPopup(this, location);
        }

        /// <summary>Writes each field's area, place, visibility and width as XML.</summary>
        public void SaveLayoutToStream(Stream stream) =>
            new XElement("PivotLayout", Fields.Select(f => new XElement("Field", new XAttribute("Name", f.Name ?? ""), new XAttribute("FieldName", f.FieldName ?? ""),
                new XAttribute("Area", f.Area), new XAttribute("AreaIndex", f.AreaIndex), new XAttribute("Visible", f.Visible), new XAttribute("Width", f.Width)))).Save(stream);
        public void RestoreLayoutFromStream(Stream stream)
        {
            var root = XElement.Load(stream);
            BeginUpdate();
            try
            {
                foreach (var x in root.Elements("Field"))
                {
                    var f = Fields.FirstOrDefault(k => !string.IsNullOrEmpty(k.Name) && k.Name == (string)x.Attribute("Name")) ?? Fields.GetFieldByName((string)x.Attribute("FieldName"));
                    if (f == null) continue;
                    f.Area = (PivotArea)Enum.Parse(typeof(PivotArea), (string)x.Attribute("Area"));
                    f.AreaIndex = (int)x.Attribute("AreaIndex");
                    f.Visible = (bool)x.Attribute("Visible");
                    f.Width = (int)x.Attribute("Width");
                }
            }
            finally { EndUpdate(); }
        }

        List<string[]> ExportRows()
        {
            var rows = new List<string[]> { _dgv.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray() };
            rows.AddRange(_dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()));
            return rows;
        }
        void Export(ExportTarget target, string filePath) => TableExport.Write(target, filePath, ExportRows());
        public void ExportToCsv(string filePath) => Export(ExportTarget.Csv, filePath);
        public void ExportToHtml(string filePath) => Export(ExportTarget.Html, filePath);
        public void ExportToImage(string filePath) => Export(ExportTarget.Image, filePath);
        public void ExportToMht(string filePath) => Export(ExportTarget.Mht, filePath);
        public void ExportToPdf(string filePath) => Export(ExportTarget.Pdf, filePath);
        public void ExportToRtf(string filePath) => Export(ExportTarget.Rtf, filePath);
        public void ExportToText(string filePath) => Export(ExportTarget.Text, filePath);
        public void ExportToXls(string filePath) => Export(ExportTarget.Xls, filePath);
        public void ExportToXlsx(string filePath) => Export(ExportTarget.Xlsx, filePath);

        class KeyComparer : IEqualityComparer<object[]>, IComparer<object[]>
        {
            public bool Equals(object[] a, object[] b) => a.Length == b.Length && a.Zip(b, (x, y) => BaseViewCompare(x, y) == 0).All(t => t);
            public int GetHashCode(object[] k) => k.Aggregate(17, (h, v) => h * 31 + (v?.GetHashCode() ?? 0));
            public int Compare(object[] a, object[] b) { for (var i = 0; i < Math.Min(a.Length, b.Length); i++) { var c = BaseViewCompare(a[i], b[i]); if (c != 0) return c; } return a.Length.CompareTo(b.Length); }
            static int BaseViewCompare(object x, object y) => CriteriaEvaluator.Compare(x, y);
        }
        class PairComparer : IEqualityComparer<(object[], object[])>
        {
            readonly KeyComparer _k;
            public PairComparer(KeyComparer k) { _k = k; }
            public bool Equals((object[], object[]) a, (object[], object[]) b) => _k.Equals(a.Item1, b.Item1) && _k.Equals(a.Item2, b.Item2);
            public int GetHashCode((object[], object[]) p) => _k.GetHashCode(p.Item1) * 397 ^ _k.GetHashCode(p.Item2);
        }
    }

    /// <summary>The data cells of the pivot grid (the row-header columns left out).</summary>
    public class PivotGridCells
    {
        readonly PivotGridControl _owner;
        internal PivotGridCells(PivotGridControl owner) { _owner = owner; }
        int Offset => _owner.Grid.Columns.Count - ColumnCount;
        public int RowCount => _owner.Grid.Rows.Count;
        public int ColumnCount => _owner.Fields.Any(f => f.Visible && f.Area == PivotArea.DataArea) ? _owner.Grid.Columns.Count - _owner.Fields.Count(f => f.Visible && f.Area == PivotArea.RowArea) : 0;
        /// <summary>The focused cell: X its column, Y its row.</summary>
        public Point FocusedCell
        {
            get { var c = _owner.Grid.CurrentCell; return c == null ? Point.Empty : new Point(Math.Max(0, c.ColumnIndex - Offset), c.RowIndex); }
            set
            {
                int col = value.X + Offset, row = value.Y;
                if (row >= 0 && row < RowCount && col >= 0 && col < _owner.Grid.Columns.Count) _owner.Grid.CurrentCell = _owner.Grid[col, row];
            }
        }
    }

    public class PivotGridFieldBase
    {
        PivotArea _area;
        int _areaIndex = -1;
        bool _visible = true;
        internal PivotGridControl Owner { get; set; }
        public string FieldName { get; set; } = "";
        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public PivotSummaryType SummaryType { get; set; } = PivotSummaryType.Sum;
        public PivotArea Area { get => _area; set { _area = value; Owner?.FieldsChanged(); } }
        public int AreaIndex { get => _areaIndex; set { _areaIndex = value; Owner?.FieldsChanged(); } }
        public bool Visible { get => _visible; set { _visible = value; Owner?.FieldsChanged(); } }
        public int Index { get => Owner?.Fields.IndexOf((PivotGridField)this) ?? -1; set { var f = (PivotGridField)this; if (Owner == null) return; Owner.Fields.Remove(f); Owner.Fields.Insert(Math.Max(0, Math.Min(value, Owner.Fields.Count)), f); } }
        public string GetCaption() => !string.IsNullOrEmpty(Caption) ? Caption : FieldName;
        public override string ToString() => GetCaption();
    }

    public class PivotGridField : PivotGridFieldBase
    {
        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; Area = area; }
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int Width { get; set; } = 100;
        public PivotSortMode SortMode { get; set; }
        public int ImageIndex { get; set; } = -1;
        public PivotGridFieldOptions Options { get; } = new PivotGridFieldOptions();
    }

    public class PivotGridFieldOptions
    {
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        readonly PivotGridControl _owner;
        internal PivotGridFieldCollection(PivotGridControl owner) { _owner = owner; }
        public PivotGridField this[string fieldName] => GetFieldByName(fieldName);
        public PivotGridField Add() { var f = new PivotGridField(); Add(f); return f; }
        public PivotGridField Add(string fieldName, PivotArea area) { var f = new PivotGridField(fieldName, area); Add(f); return f; }
        public void AddRange(PivotGridField[] fields) { foreach (var f in fields) Add(f); }
        public PivotGridField GetFieldByName(string name) => this.FirstOrDefault(f => f.FieldName == name) ?? this.FirstOrDefault(f => f.Name == name);
        protected override void InsertItem(int index, PivotGridField item) { base.InsertItem(index, item); item.Owner = _owner; _owner.FieldsChanged(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); _owner.FieldsChanged(); }
        protected override void ClearItems() { foreach (var f in this) f.Owner = null; base.ClearItems(); _owner.FieldsChanged(); }
    }

    public class PivotGridOptionsView
    {
        public bool ShowColumnGrandTotals { get; set; } = true;
        public bool ShowColumnTotals { get; set; } = true;
        public bool ShowRowGrandTotals { get; set; } = true;
        public bool ShowRowTotals { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }
    public class PivotGridOptionsDataField
    {
        public PivotDataArea Area { get; set; }
        public PivotArea DataFieldArea { get; set; } = PivotArea.ColumnArea;
        public int DataFieldAreaIndex { get; set; } = -1;
        public bool DataFieldVisible { get; set; } = true;
    }
    public class PivotGridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }
    public class PivotGridOptionsSelection
    {
        public bool MultiSelect { get; set; } = true;
    }
    public class PivotGridOptionsHint
    {
        public bool ShowCellHints { get; set; } = true;
    }

    public class PivotCustomDrawCellEventArgs : EventArgs
    {
        public PivotCustomDrawCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int columnIndex, int rowIndex, PivotGridField dataField, string displayText, bool focused)
        { GraphicsCache = cache; Bounds = bounds; Appearance = appearance; ColumnIndex = columnIndex; RowIndex = rowIndex; DataField = dataField; DisplayText = displayText; Focused = focused; }
        public GraphicsCache GraphicsCache { get; }
        public Graphics Graphics => GraphicsCache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public int ColumnIndex { get; }
        public int RowIndex { get; }
        public PivotGridField DataField { get; }
        public string DisplayText { get; }
        public bool Focused { get; }
        public bool Handled { get; set; }
    }
    public delegate void PivotCustomDrawCellEventHandler(object sender, PivotCustomDrawCellEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(DXPopupMenu menu, Point point) { Menu = menu; Point = point; }
        public DXPopupMenu Menu { get; set; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}

namespace DevExpress.XtraPivotGrid.Printing { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPivotGrid.Customization { internal static class NamespaceMarker { } }
