// Stands in for DevExpress XtraGrid (DevExpress.XtraGrid.Columns): a view's column - the field it shows, its caption,
// place, width, sorting, filter and the repository editor that displays and edits its cells.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        string _fieldName = "", _caption = "";
        int _visibleIndex = -1, _width = 75, _sortIndex = -1;
        ColumnSortOrder _sortOrder;
        RepositoryItem _columnEdit;
        ColumnFilterInfo _filterInfo = new ColumnFilterInfo();

        public GridColumn() { }
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public BaseView View { get; internal set; }
        /// <summary>The column's place in its view's Columns; setting it moves the column there.</summary>
        public int AbsoluteIndex
        {
            get => View?.Columns.IndexOf(this) ?? -1;
            set { var cs = View?.Columns; if (cs == null || value == AbsoluteIndex) return; cs.Move(this, value); }
        }
        public string FieldName { get => _fieldName; set { _fieldName = value ?? ""; Changed(true); } }
        public string Caption { get => _caption; set { _caption = value ?? ""; Changed(false); } }
        public string ToolTip { get; set; } = "";
        public virtual string GetCaption() => !string.IsNullOrEmpty(_caption) ? _caption : _fieldName;
        public override string ToString() => GetCaption();
        public Type ColumnType => View?.List is ITypedList tl ? tl.GetItemProperties(null).Find(_fieldName, true)?.PropertyType ?? typeof(object) : typeof(object);
        public UnboundColumnType UnboundType { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public ColumnSortMode SortMode { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public int GroupIndex { get; set; } = -1;
        public int MinWidth { get; set; } = 20;
        public int ImageIndex { get; set; } = -1;
        public void Group() { if (GroupIndex < 0) GroupIndex = View?.Columns.Count(c => c.GroupIndex >= 0) ?? 0; if (SortOrder == ColumnSortOrder.None) SortOrder = ColumnSortOrder.Ascending; }
        internal bool ReadOnlyEdit => OptionsColumn.ReadOnly;

        public RepositoryItem ColumnEdit { get => _columnEdit; set { _columnEdit = value; Changed(false); } }
        public int Width { get => _width; set { _width = Math.Max(value, MinWidth); Changed(false); } }

        /// <summary>The column's place among the shown columns; -1 hides it. Setting it moves the others up or down.</summary>
        public virtual int VisibleIndex
        {
            get => _visibleIndex;
            set
            {
                if (View == null || View.IsLoading) { _visibleIndex = value; return; }
                var shown = View.Columns.Where(c => c != this && c._visibleIndex >= 0).OrderBy(c => c._visibleIndex).ToList();
                if (value >= 0) shown.Insert(Math.Min(value, shown.Count), this); else _visibleIndex = -1;
                for (var i = 0; i < shown.Count; i++) shown[i]._visibleIndex = i;
                Changed(false);
            }
        }
        /// <summary>Numbers the shown columns 0, 1, ... in the order of the places they asked for.</summary>
        internal static void Renumber(IEnumerable<GridColumn> columns)
        {
            var i = 0;
            foreach (var c in columns.Where(c => c._visibleIndex >= 0).OrderBy(c => c._visibleIndex).ToList()) c._visibleIndex = i++;
        }
        public virtual bool Visible
        {
            get => _visibleIndex >= 0;
            set { if (value != Visible) VisibleIndex = value ? (View == null ? int.MaxValue : View.Columns.Count(c => c.Visible)) : -1; }
        }

        public ColumnSortOrder SortOrder
        {
            get => _sortOrder;
            set
            {
                if (_sortOrder == value) return;
                _sortOrder = value;
                if (value != ColumnSortOrder.None && _sortIndex < 0 && View != null) _sortIndex = View.Columns.Count(c => c != this && c._sortOrder != ColumnSortOrder.None);
                if (value == ColumnSortOrder.None) _sortIndex = -1;
                Changed(true);
            }
        }
        public int SortIndex
        {
            get => _sortIndex;
            set { _sortIndex = value; if (value < 0) _sortOrder = ColumnSortOrder.None; else if (_sortOrder == ColumnSortOrder.None) _sortOrder = ColumnSortOrder.Ascending; Changed(true); }
        }

        /// <summary>The column's own filter; the view hides rows that do not fit it.</summary>
        public ColumnFilterInfo FilterInfo { get => _filterInfo; set { _filterInfo = value ?? new ColumnFilterInfo(); Changed(true); } }

        /// <summary>Widens or narrows the column to its caption and the widest of its shown cells.</summary>
        public virtual void BestFit()
        {
            var font = View?.GridControl?.Font ?? Control.DefaultFont;
            var width = TextRenderer.MeasureText(GetCaption(), font).Width + 16;
            if (View != null)
                for (var h = 0; h < View.RowCount; h++) width = Math.Max(width, TextRenderer.MeasureText(View.GetRowCellDisplayText(h, this), font).Width + 8);
            Width = width;
        }

        void Changed(bool data) { if (View == null || View.IsLoading) return; if (data) View.RefreshData(); else View.OnLayoutChanged(); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly BaseView _view;
        public GridColumnCollection(BaseView view) { _view = view; }
        public BaseView View => _view;
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.Ordinal)) ?? this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        public GridColumn Add() { var c = _view is Views.Grid.GridView g ? g.CreateColumn() : new GridColumn(); Add(c); return c; }
        public GridColumn AddField(string fieldName) { var c = Add(); c.FieldName = fieldName; return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        internal void Move(GridColumn column, int index) { Items.Remove(column); Items.Insert(Math.Max(0, Math.Min(index, Count)), column); _view.OnLayoutChanged(); }
        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = _view;
            if (!_view.IsLoading) GridColumn.Renumber(this);
            _view.RefreshData();
        }
        protected override void RemoveItem(int index)
        {
            var c = this[index];
            c.Visible = false;
            base.RemoveItem(index);
            c.View = null;
            if (_view.FocusedColumn == c) _view.FocusedColumn = null;
            _view.RefreshData();
        }
        protected override void ClearItems()
        {
            foreach (var c in this) c.View = null;
            base.ClearItems();
            _view.FocusedColumn = null;
            _view.RefreshData();
        }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool ReadOnly { get; set; }
        public bool AllowIncrementalSearch { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }

    /// <summary>A column's filter condition.</summary>
    public class ColumnFilterInfo : ICloneable
    {
        public ColumnFilterInfo() { }
        public ColumnFilterInfo(CriteriaOperator filterCriteria) { FilterCriteria = filterCriteria; }
        public ColumnFilterInfo(string filterString) : this(CriteriaOperator.Parse(filterString)) { }
        public CriteriaOperator FilterCriteria { get; }
        public string FilterString => CriteriaOperator.ToString(FilterCriteria);
        public ColumnFilterType Type => ReferenceEquals(FilterCriteria, null) ? ColumnFilterType.None : ColumnFilterType.Custom;
        public object Clone() => new ColumnFilterInfo(FilterCriteria);
        public static ColumnFilterInfo Empty => new ColumnFilterInfo();
    }
    public enum ColumnFilterType { None, Value, Custom, AutoFilter }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
        public bool IsGrouped => Column.GroupIndex >= 0;
    }
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        public GridColumnSortInfoCollection() { }
        public GridColumnSortInfoCollection(IEnumerable<GridColumnSortInfo> items) { foreach (var i in items) Add(i); }
        public GridColumnSortInfo this[GridColumn column] => this.FirstOrDefault(s => s.Column == column);
    }
}
