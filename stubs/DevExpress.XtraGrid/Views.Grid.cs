// Stands in for DevExpress XtraGrid (DevExpress.XtraGrid.Views.Grid, .ViewInfo): the table view - its options, the
// hit test of a point over the grid, the per-cell editor choice, the header menu and the custom filter dialog.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
}

namespace DevExpress.XtraGrid.Views.Grid
{

    public class GridView : ColumnView
    {
        public GridView() { Subscribe(); }
        public GridView(GridControl ownerGrid) : base(ownerGrid) { Subscribe(); }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        GridOptionsCustomization _customization;
        public GridOptionsCustomization OptionsCustomization => _customization ??= CreateOptionsCustomization();
        internal virtual GridOptionsCustomization CreateOptionsCustomization() => new GridOptionsCustomization();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public int RowHeight { get; set; } = -1;
        public int GroupCount { get; set; }

        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomFilterDialogEventHandler CustomFilterDialog;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event DragObjectStartEventHandler DragObjectStart;
        public event DragObjectOverEventHandler DragObjectOver;
        public event DragObjectDropEventHandler DragObjectDrop;

        internal override bool AutoPopulate => OptionsBehavior.AutoPopulateColumns;
        internal override bool MultiSelect => OptionsSelection.MultiSelect;
        internal override bool Editable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
        public virtual GridColumn CreateColumn() => new GridColumn();

        /// <summary>The editor for one cell: the column's ColumnEdit unless CustomRowCellEdit gives another.</summary>
        internal override RepositoryItem GetRowCellRepositoryItem(int rowHandle, GridColumn column)
        {
            var e = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, e);
            return e.RepositoryItem;
        }

        public virtual void BestFitColumns() { BeginUpdate(); try { foreach (var c in VisibleColumns) c.BestFit(); } finally { EndUpdate(); } }
        public void BestFitColumns(bool fitToWidth) => BestFitColumns();

        /// <summary>Asks CustomFilterDialog first; a handler that sets Handled applies its own filter (FilterInfo) to the column.</summary>
        public void ShowCustomFilterDialog(GridColumn column)
        {
            var e = new CustomFilterDialogEventArgs(column, column?.FilterInfo);
            CustomFilterDialog?.Invoke(this, e);
            if (e.Handled) { if (e.FilterInfo != null && column != null) column.FilterInfo = e.FilterInfo; return; }
            var columns = new FilterEditor.ViewFilterColumnCollection(this);
            using (var builder = new DevExpress.XtraEditors.FilterBuilder(columns, GridControl?.MenuManager, GetLookAndFeel(), this, GridCriteriaHelper.GetFilterColumnByGridColumn(columns, column)))
                builder.ShowDialog(GridControl);
        }

        /// <summary>What lies under a point of the grid control: a header, a row cell, the row indicator or nothing.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            var hit = CreateHitInfo();
            hit.HitPoint = pt;
            hit.View = this;
            if (GridControl == null) return hit;
            var t = GridControl.HitTest(pt);
            hit.Column = GridControl.ColumnAt(t.ColumnIndex);
            switch (t.Type)
            {
                case DataGridViewHitTestType.ColumnHeader: hit.HitTest = GridHitTest.Column; break;
                case DataGridViewHitTestType.Cell: hit.HitTest = GridHitTest.RowCell; hit.RowHandle = t.RowIndex; break;
                case DataGridViewHitTestType.RowHeader: hit.HitTest = GridHitTest.RowIndicator; hit.RowHandle = t.RowIndex; break;
                case DataGridViewHitTestType.TopLeftHeader: hit.HitTest = GridHitTest.ColumnPanel; break;
                default: hit.HitTest = GridControl.ClientRectangle.Contains(pt) ? GridHitTest.EmptyRow : GridHitTest.None; break;
            }
            return hit;
        }
        internal virtual GridHitInfo CreateHitInfo() => new GridHitInfo();
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        void Subscribe()
        {
            MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right || GridControl == null) return;
                var hit = CalcHitInfo(e.Location);
                var menu = new DXPopupMenu();
                if (hit.InColumn && hit.Column.OptionsColumn.AllowSort != DefaultBoolean.False && OptionsCustomization.AllowSort)
                {
                    var c = hit.Column;
                    menu.Items.Add(new DXMenuItem("Sort Ascending", (o, a) => c.SortOrder = ColumnSortOrder.Ascending));
                    menu.Items.Add(new DXMenuItem("Sort Descending", (o, a) => c.SortOrder = ColumnSortOrder.Descending));
                    menu.Items.Add(new DXMenuItem("Clear Sorting", (o, a) => c.SortOrder = ColumnSortOrder.None));
                    if (OptionsCustomization.AllowFilter && c.OptionsFilter.AllowFilter) menu.Items.Add(new DXMenuItem("Filter Editor...", (o, a) => ShowCustomFilterDialog(c)) { BeginGroup = true });
                    menu.Items.Add(new DXMenuItem("Best Fit", (o, a) => c.BestFit()));
                }
                var args = new PopupMenuShowingEventArgs(menu, e.Location);
                PopupMenuShowing?.Invoke(this, args);
                if (args.Allow && args.Menu != null && args.Menu.Items.Any(i => i.Visible)) args.Menu.ShowPopup(GridControl, e.Location);
            };
        }

        /// <summary>Carries the options to the DataGridView that shows this view.</summary>
        internal override void ApplyOptions(DataGridView dgv)
        {
            dgv.RowHeadersVisible = OptionsView.ShowIndicator;
            dgv.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            dgv.MultiSelect = OptionsSelection.MultiSelect;
            dgv.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            dgv.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            dgv.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            dgv.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            dgv.CellBorderStyle = OptionsView.ShowHorizontalLines == DefaultBoolean.False && OptionsView.ShowVerticalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.None
                : OptionsView.ShowVerticalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.SingleHorizontal
                : OptionsView.ShowHorizontalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.Single;
            if (RowHeight > 0) dgv.RowTemplate.Height = RowHeight;
            dgv.ScrollBars = VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both;
        }
    }

    #region options
    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool AllowCellMerge { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowVerticalLines { get; set; } = DefaultBoolean.Default;
        public ShowButtonModeEnum ShowButtonMode { get; set; } = ShowButtonModeEnum.Default;
        public FilterCriteriaDisplayStyle FilterCriteriaDisplayStyle { get; set; }
    }
    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
    }
    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }
    public class GridOptionsNavigation
    {
        public bool AutoMoveRowFocus { get; set; }
        public bool AutoFocusNewRow { get; set; }
        public bool EnterMoveNextColumn { get; set; }
        public bool UseTabKey { get; set; } = true;
    }
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
    }
    public class GridOptionsHint
    {
        public bool ShowCellHints { get; set; } = true;
        public bool ShowColumnHeaderHints { get; set; } = true;
    }
    public class GridOptionsFilter
    {
        public bool UseNewCustomFilterDialog { get; set; }
        public int ColumnFilterPopupMaxRecordsCount { get; set; } = -1;
        public DefaultBoolean FilterEditorAllowCustomExpressions { get; set; }
        public bool AllowFilterEditor { get; set; } = true;
    }
    public class GridOptionsFind
    {
        public FindPanelBehavior Behavior { get; set; }
        public bool HighlightFindResults { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
    }
    public class GridOptionsMenu
    {
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }
    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintFilterInfo { get; set; }
    }
    #endregion

    #region event args
    public class RowAllowEventArgs : EventArgs
    {
        public RowAllowEventArgs(int rowHandle, bool allow) { RowHandle = rowHandle; Allow = allow; }
        public int RowHandle { get; }
        public bool Allow { get; set; }
    }
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem) { RowHandle = rowHandle; Column = column; RepositoryItem = repositoryItem; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class CustomFilterDialogEventArgs : EventArgs
    {
        public CustomFilterDialogEventArgs(GridColumn column, ColumnFilterInfo filterInfo) { Column = column; FilterInfo = filterInfo; }
        public GridColumn Column { get; }
        public ColumnFilterInfo FilterInfo { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomFilterDialogEventHandler(object sender, CustomFilterDialogEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(DXPopupMenu menu, Point point) { Menu = menu; Point = point; }
        public DXPopupMenu Menu { get; set; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    #endregion
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, ColumnButton, ColumnPanel, ColumnFilterButton, RowCell, RowIndicator, Row, EmptyRow, GroupPanel, GroupPanelColumn, FilterPanel, Footer, RowPreview, Band, BandPanel }

    /// <summary>What lies under a point of a grid view.</summary>
    public class GridHitInfo
    {
        public Point HitPoint { get; set; }
        public GridHitTest HitTest { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public Base.BaseView View { get; set; }
        public bool InColumn => HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnEdge || HitTest == GridHitTest.ColumnFilterButton;
        public bool InColumnPanel => InColumn || HitTest == GridHitTest.ColumnPanel;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row;
        public bool InGroupPanel => HitTest == GridHitTest.GroupPanel || HitTest == GridHitTest.GroupPanelColumn;
        public bool InGroupColumn => HitTest == GridHitTest.GroupPanelColumn;
        public bool InFilterPanel => HitTest == GridHitTest.FilterPanel;
    }
}
