/*
 * Wraps a DevExpress GridControl and GridView behind the application's data-control contract. It
 * maps grid row handles to indexes in a BizObjectList data source and turns grid events into the
 * control's own events, raised through InternalDataControlEvents. CreateControl builds the grid,
 * and SetGridViewOptions configures the view and subscribes the handlers that are always on;
 * AddControlEventHandler and RemoveControlEventHandler attach the others on demand. Mouse down,
 * move and up share hit-test and selection state so they can start drags and restore the selection
 * afterwards. Editing is gated by GridOptions.AllowEdit and by each property's AllowEdit, exports
 * go through the view's export API, and layouts are saved to and restored from settings nodes,
 * with a captured default layout as the fallback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.GridViews;
using Zenvidex.Fenvolin.Properties;
using Zenvidex.Fenvolin.Tools;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraExport;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraGrid.FilterEditor;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Zenvidex.Fenvolin.Forms;

/// <summary>
/// Subclasses supply the concrete view through GetNewGridView; everything else works against the
/// GridView base type, with the extra band options applied only when the view is an
/// InternalAdvBandedGridView.
/// </summary>
internal abstract class CustomGridViewControl : BaseDataControl, IGridControl, IDataExport
{
    protected CustomGridViewControl(Control parent) : base(parent, new GridDataControlEvents())
    {
        _gridOptions = new GridOptions(this);
        _repositoryItems = new DataControlEditorsCache();
    }

    /// <summary>
    /// Returned by Options, GridOptions and the explicit IGridControl.Options, so all three give
    /// the same object.
    /// </summary>
    private readonly GridOptions _gridOptions;
    /// <summary>
    /// Editor cache, cleared whenever a new list is assigned; it builds or looks up per-cell
    /// editors for the custom column editor handlers.
    /// </summary>
    private readonly DataControlEditorsCache _repositoryItems;

    /// <summary>
    /// Guids used as menu item tags; GridView_ShowGridMenu compares existing menu item tags with
    /// the hide-all id to tell that its items are already in a menu.
    /// </summary>
    private readonly Guid _showAllFieldsMenuId = Guid.NewGuid();

    /// <summary>
    /// Layout captured just before the first saved layout is applied in RestoreControl.
    /// ResetControl rewinds and reapplies it, and RestoreControl falls back to it when a saved
    /// layout fails to load.
    /// </summary>
    private MemoryStream _defaultGridLayout;
    private GridControl _gridCtrl;
    private GridView _gridView;
    private DXMenuItem _hideAllFields;

    private Guid _hideAllFieldsMenuId = Guid.NewGuid();
    private DXMenuItem _hideField;

    private readonly Guid _hideFieldMenuId = Guid.NewGuid();
    /// <summary>
    /// Hit-test from the last mouse down on a data row. It is null after a press outside a row and
    /// after a forwarded mouse up, which keeps GridCtrl_MouseMove from starting a drag.
    /// </summary>
    private GridHitInfo _hitInfo;
    /// <summary>
    /// Set only when the last mouse down hit a column header; the Hide field menu item is enabled
    /// from it and hides that column.
    /// </summary>
    private GridHitInfo _inColumnHitInfo;
    /// <summary>
    /// Whether the pressed row was already selected; it decides between dragging the whole
    /// selection and asking listeners for a drag object for that single row.
    /// </summary>
    private bool _dragRowWasSelected;
    /// <summary>
    /// Selection handles captured at mouse down when the pressed row was selected, and reapplied
    /// after DoDragDrop returns.
    /// </summary>
    private int[] _savedSelectionBeforeDrag;
    private ImageList _imageList;
    /// <summary>
    /// Whether the row the CurrentItem setter last focused was already selected before the setter
    /// selected it; the next setter call keeps the previous row selected only when this is true.
    /// SetSelectedItems resets it to false.
    /// </summary>
    private bool _oldFocused;
    private DXMenuItem _showAllFields;

    /// <summary>
    /// Called once from CreateControl; the returned view becomes the grid's MainView and is held in
    /// _gridView.
    /// </summary>
    protected abstract GridView GetNewGridView();

    internal GridControl GridCtrl
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get => _gridCtrl;
        [MethodImpl(MethodImplOptions.NoInlining)] set => _gridCtrl = value;
    }

    internal GridView GridViewCtrl
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get => _gridView;
        [MethodImpl(MethodImplOptions.NoInlining)] set => _gridView = value;
    }

    public override IDataOptions Options
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get => _gridOptions;
    }

    public IGridOptions GridOptions
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get => _gridOptions;
    }

    public override BizObjectList DataSource
    {
        // Null when no grid exists yet or its data source is not a BizObjectList.
        [MethodImpl(MethodImplOptions.NoInlining)] get => GridCtrl?.DataSource as BizObjectList;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // Handlers come off the current list before it is replaced, so the list being closed
            // raises nothing into this control.
            SetDataSourceEventHandler(false);

            // Assigning a new value closes the previous list, so this control ends the life of
            // every list it replaces; the grid is unbound from it first.
            if (GridCtrl.DataSource != null)
            {
                var oldDataSource = (BizObjectList)GridCtrl.DataSource;
                GridCtrl.DataSource = null;
                oldDataSource.Close();
            }

            // Assigning null only unbinds the grid; the editor cache, list handlers and filter
            // flag are left as they were.
            if (value != null)
            {
                // Cached editors were built for the previous list's items, so they are dropped
                // before the new list is bound.
                _repositoryItems.ResetCach();
                SetDataSourceEventHandler(true, value);
                
                value.SendReset = true;
                GridCtrl.DataSource = value;

                // While Locked, the selection is kept and no focus event is raised; otherwise the
                // selection is cleared and the current item is announced both as a focus change
                // and as a plug-in item-focus event.
                if (!Locked)
                {
                    SetSelectedItems(null);
                    ExecEventHandler(DataControlEventType.FocusedRowChanged, CurrentItem, new PlugInFormEventArgsCode(PlugInFormEventType.Custom, CurrentItem));
                }

                // The grid's own column filtering is allowed only when the list reports
                // AllowsFiltering as false.
                var lockFilter = value.AllowsFiltering;
                GridViewCtrl.OptionsCustomization.AllowFilter = !lockFilter;
            }
        }
    }

    public override BizObject[] SelectedItems
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get => GetSelectedItems();
        [MethodImpl(MethodImplOptions.NoInlining)] set => SetSelectedItems(value);
    }

    public override bool Focused
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get => GridCtrl.Focused;
    }

    public override int SelectedItemsCount
    {
        // Counts only the grid's selected rows; unlike GetSelectedItems, it does not add an
        // unselected focused row.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            if (DataSource == null)
            {
                return 0;
            }

            return GridViewCtrl.SelectedRowsCount;
        }
    }

    public override bool CurrentItemSelected
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // True only when the focused row handle is among the selected handles. A null result
            // from GetSelectedRows counts as no selection.
            if (DataSource == null || GridViewCtrl == null || GridViewCtrl.RowCount == 0)
            {
                return false;
            }

            return (GridViewCtrl.GetSelectedRows() ?? new int[0]).Contains(GridViewCtrl.FocusedRowHandle);
        }
    }

    public override BizObject CurrentItem
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            if (DataSource == null || GridViewCtrl == null || GridViewCtrl.RowCount == 0)
            {
                return null;
            }

            // Row handles are positions in the view's sorted and grouped order.
            // GetDataSourceRowIndex maps the focused handle to a list index, and an int.MinValue
            // result or an index past the end of the list both give null.
            var index = GridViewCtrl.GetDataSourceRowIndex(GridViewCtrl.FocusedRowHandle);
            if (index == int.MinValue || index >= DataSource.Count)
            {
                return null;
            }

            return DataSource[index];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // Focus moves to the row of value.Index, or for null to the first row (no row when
            // empty). The previous row is then unselected unless _oldFocused says it was selected
            // before, and the new row is always selected. Example: row 2 was focused by this
            // setter while already selected (_oldFocused true); setting an item on row 7 keeps 2
            // selected, records whether 7 was selected, then selects 7.
            var prevHandle = GridViewCtrl.FocusedRowHandle;
            if (value != null)
            {
                // value.Index is treated as the item's list index and converted to its row handle
                // in the current sort and grouping.
                GridViewCtrl.FocusedRowHandle = GridViewCtrl.GetRowHandle(value.Index);
            }
            else
            {
                GridViewCtrl.FocusedRowHandle = GridViewCtrl.RowCount != 0 ? 0 : int.MinValue;
            }

            if (!_oldFocused)
            {
                GridViewCtrl.UnselectRow(prevHandle);
            }

            _oldFocused = IsRowSelected(GridViewCtrl.FocusedRowHandle);
            GridViewCtrl.SelectRow(GridViewCtrl.FocusedRowHandle);

            // The focus event is sent only when the new focus maps to a list item.
            if (CurrentItem != null)
            {
                SendCurrentItemChanged(prevHandle, GridViewCtrl.FocusedRowHandle);
            }
        }
    }

    public override IDataColumn FocusedColumn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // Looks up the wrapper column by the grid column's FieldName. The setter ignores any
            // value that is not a DataGridColumn.
            if (GridViewCtrl.FocusedColumn != null)
            {
                return Columns[GridViewCtrl.FocusedColumn.FieldName];
            }

            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            if (value is DataGridColumn column)
            {
                GridViewCtrl.FocusedColumn = column.RealColumn;
            }
        }
    }

    public override bool Bof
    {
        // Bof and Eof come from the view's first-row and last-row state and guard the Move methods
        // below.
        [MethodImpl(MethodImplOptions.NoInlining)] get => GridViewCtrl.IsFirstRow;
    }

    public override bool Eof
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get => GridViewCtrl.IsLastRow;
    }

    public override ImageList ImageList
    {
        // Only stored here; GridViewAdapter exposes it to the cell painter.
        [MethodImpl(MethodImplOptions.NoInlining)] get => _imageList;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            if (_imageList == value) return;
            _imageList = value;
        }
    }

    internal virtual GridSettings Settings { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

    /// <summary>
    /// XML goes through a provider-based export link instead of GridView.Export. A null or empty
    /// file name throws ArgumentException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ExportToXml(string fileName)
    {
        if (string.IsNullOrEmpty(fileName))
        {
            throw new ArgumentException();
        }

        // The using block disposes the provider once the export link has finished writing.
        using (var exportProvider = new ExportXmlProvider(fileName))
        {
            ExportTo(exportProvider);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool IsFormatSupported(ExportFormat format)
    {
        return true;
    }

    /// <summary>
    /// Xml takes the provider route before the switch. Every other format maps one to one to the
    /// grid's ExportTarget, and any unmapped value throws ArgumentException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ExportTo(ExportFormat format, string fileName)
    {
        if (format == ExportFormat.Xml)
        {
            ExportToXml(fileName);
            return;
        }

        ExportTarget exportTarget;
        switch (format)
        {
            case ExportFormat.Csv:
                exportTarget = ExportTarget.Csv;
                break;
            case ExportFormat.Html:
                exportTarget = ExportTarget.Html;
                break;
            case ExportFormat.Image:
                exportTarget = ExportTarget.Image;
                break;
            case ExportFormat.Mht:
                exportTarget = ExportTarget.Mht;
                break;
            case ExportFormat.Pdf:
                exportTarget = ExportTarget.Pdf;
                break;
            case ExportFormat.Rtf:
                exportTarget = ExportTarget.Rtf;
                break;
            case ExportFormat.Text:
                exportTarget = ExportTarget.Text;
                break;
            case ExportFormat.Xls:
                exportTarget = ExportTarget.Xls;
                break;
            case ExportFormat.Xlsx:
                exportTarget = ExportTarget.Xlsx;
                break;
            default:
                throw new ArgumentException();
        }

        ExportTo(exportTarget, fileName);
    }

    IGridOptions IGridControl.Options
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get => _gridOptions;
    }

    /// <summary>
    /// The point must be in the grid's client coordinates, as CalcHitInfo expects; the result wraps
    /// the view's hit info together with this control.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public IGridHitInfo CalcGridHitInfo(Point hitPoint)
    {
        return new GridControlHitInfo(GridViewCtrl.CalcHitInfo(hitPoint), this);
    }

    /// <summary>
    /// Builds the grid once: a SafeGridControl with drop enabled, and a view from GetNewGridView
    /// attached as MainView and added to the view collection. Navigator add, edit, remove and
    /// edit-state buttons are disabled and hidden, leaving only navigation. The three mouse
    /// handlers behind drag detection are attached, and SetGridViewOptions configures the view
    /// after it is attached.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override System.Windows.Forms.Control CreateControl()
    {
        _gridCtrl = new SafeGridControl();
        GridCtrl.AllowDrop = true;
        GridCtrl.EmbeddedNavigator.Buttons.Append.Enabled = false;
        GridCtrl.EmbeddedNavigator.Buttons.Edit.Enabled = false;
        GridCtrl.EmbeddedNavigator.Buttons.Remove.Enabled = false;
        GridCtrl.EmbeddedNavigator.Name = "";
        _gridView = GetNewGridView();
        _gridView.GridControl = _gridCtrl;
        // The grid's own custom filter dialog is replaced by a listener or by FilterBuilder; see
        // GridView_CustomFilterDialog.
        _gridView.CustomFilterDialog += GridView_CustomFilterDialog;
        GridCtrl.MainView = _gridView;
        GridCtrl.ViewCollection.Add(_gridView);
        GridCtrl.Name = "MainGridControl";
        GridCtrl.ShowOnlyPredefinedDetails = true;
        GridCtrl.UseEmbeddedNavigator = true;
        GridCtrl.EmbeddedNavigator.Buttons.Edit.Enabled = false;
        GridCtrl.EmbeddedNavigator.Buttons.Edit.Visible = false;
        GridCtrl.EmbeddedNavigator.Buttons.Append.Enabled = false;
        GridCtrl.EmbeddedNavigator.Buttons.Append.Visible = false;
        GridCtrl.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
        GridCtrl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
        GridCtrl.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
        GridCtrl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
        GridCtrl.EmbeddedNavigator.Buttons.Remove.Enabled = false;
        GridCtrl.EmbeddedNavigator.Buttons.Remove.Visible = false;
        // MouseUp is subscribed here as well; AddControlEventHandler removes it before adding it
        // again, so the handler still runs only once per click.
        GridCtrl.MouseDown += GridCtrl_MouseDown;
        GridCtrl.MouseMove += GridCtrl_MouseMove;
        GridCtrl.MouseUp += GridCtrl_MouseUp;
        SetGridViewOptions(_gridView);
        return _gridCtrl;
    }

    /// <summary>
    /// Listeners get the first chance; if one sets Handled, no dialog is shown. Otherwise a
    /// FilterBuilder opens modally with the clicked column preselected. In both paths e.Handled is
    /// true and e.FilterInfo null, so the grid shows no dialog of its own and applies no filter
    /// from these args.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridView_CustomFilterDialog(object sender, CustomFilterDialogEventArgs e)
    {
        // Listeners receive the control's focused column, which can differ from e.Column, the
        // column the dialog was opened for.
        var args = new DataControlCustomFilterDialogEventArgs((IDataColumn)FocusedColumn);
        InternalDataControlEvents.RaiseCustomFilterDialogEvent(this, args);
        if (args.Handled)
        {
            e.Handled = true;
            e.FilterInfo = null;
            return;
        }

        var columns = new ViewFilterColumnCollection(_gridView);
        var filterColumn = GridCriteriaHelper.GetFilterColumnByGridColumn(columns, e.Column);
        using (var filterBuilder = new FilterBuilder(columns,
                   _gridView.GridControl.MenuManager, _gridView.GridControl.LookAndFeel, _gridView, filterColumn))
        {
            filterBuilder.ShowDialog(_gridView.GridControl);
        }

        e.Handled = true;
        e.FilterInfo = null;
    }

    /// <summary>
    /// Clicks on headers, column, group, filter or band panels are not forwarded, and on those
    /// paths the drag state from mouse down is kept. Clicks over rows or empty space raise MouseUp
    /// and clear the drag state.
    /// </summary>
    private void GridCtrl_MouseUp(object sender, MouseEventArgs e)
    {
        var view = _gridView.CalcHitInfo(e.Location);
        if (view.InColumn || view.InColumnPanel || view.InGroupPanel || view.InGroupColumn || view.InFilterPanel)
        {
            return;
        }

        if (view is BandedGridHitInfo info && info.InBandPanel) return;

        InternalDataControlEvents.RaiseMouseUpEvent(this, new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
        _hitInfo = null;
        _dragRowWasSelected = false;
    }

    /// <summary>
    /// Records the press for drag detection. A negative row handle, meaning no data row was hit,
    /// clears all drag state so no drag can start.
    /// </summary>
    private void GridCtrl_MouseDown(object sender, MouseEventArgs e)
    {
        _hitInfo = _gridView.CalcHitInfo(new Point(e.X, e.Y));
        _inColumnHitInfo = _hitInfo.InColumn ? _hitInfo : null;
        if (_hitInfo.RowHandle < 0)
        {
            _hitInfo = null;
            _dragRowWasSelected = false;
            _savedSelectionBeforeDrag = null;
            return;
        }

        _dragRowWasSelected = IsRowSelected(_hitInfo.RowHandle);
        // Snapshot kept so RestoreSelectionAfterDrag can reapply the selection after DoDragDrop
        // returns.
        _savedSelectionBeforeDrag = _dragRowWasSelected ? GridViewCtrl.GetSelectedRows() : null;
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override BizObject ItemAt(int screenX, int screenY)
    {
        // Screen coordinates are converted to grid client coordinates before hit testing. The
        // result is null when no list is bound or the point is not on a row.
        if (DataSource == null) return null;
        var hitInfo = _gridView.CalcHitInfo(_gridCtrl.PointToClient(new Point(screenX, screenY)));
        if (hitInfo.RowHandle < 0)
            return null;
        var index = GridViewCtrl.GetDataSourceRowIndex(hitInfo.RowHandle);
        return DataSource[index];
    }

    private void GridCtrl_MouseMove(object sender, MouseEventArgs e)
    {
        // Does nothing unless the last mouse down hit a data row.
        if (_hitInfo == null)
        {
            return;
        }

        if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
        {
            // A drag starts only once the pointer leaves a box twice the system drag size, centred
            // on the press point. Example: with DragSize 4×4 and a press at (100,50), the box is
            // Rectangle(96,46,8,8), which covers x 96–103 and y 46–53, so moving to (104,50)
            // starts the drag.
            var mouseOverlay = new Rectangle(_hitInfo.HitPoint.X - SystemInformation.DragSize.Width,
                _hitInfo.HitPoint.Y - SystemInformation.DragSize.Height, SystemInformation.DragSize.Width * 2,
                SystemInformation.DragSize.Height * 2);
            if (!mouseOverlay.Contains(new Point(e.X, e.Y)))
            {
                // Only presses on a data cell or on the row indicator can start a drag.
                if (_hitInfo.InRowCell || _hitInfo.HitTest == GridHitTest.RowIndicator)
                {
                    IDragObject dragObject = null;
                    // A press on a selected row drags every selected item, plus the focused item
                    // (see GetSelectedItems), as a copy through the application's drag engine.
                    // When the form has no drag engine, nothing is dragged.
                    if (_dragRowWasSelected)
                    {
                        var items = GetSelectedItems();
                        if (items != null && items.Length > 0 && DataSource != null)
                        {
                            if (ParentForm?.ExtensibleApplication?.DragEngine != null)
                                dragObject = ParentForm.ExtensibleApplication.DragEngine.CreateDragObject(DataSource, items, Base.DragAction.Copy, Guid.Empty);
                        }
                    }
                    else
                    {
                        // A press on an unselected row asks listeners for a drag object for that
                        // single item. The item stays null when the handle has no list row, and
                        // listeners are still asked.
                        BizObject item = null;
                        if (DataSource != null && _hitInfo.RowHandle >= 0)
                        {
                            var index = GridViewCtrl.GetDataSourceRowIndex(_hitInfo.RowHandle);
                            if (index != int.MinValue && index < DataSource.Count)
                            {
                                item = DataSource[index];
                            }
                        }
                        var args = new DataControlGetDragObjectEventArgs(item);
                        InternalDataControlEvents.RaiseDragGetDragObject(sender, args);
                        dragObject = args.DragObject;
                    }
                    if (dragObject != null)
                    {
                        // DoDragDrop blocks until the drop ends. It carries the serializable form
                        // of the drag object, not the object itself.
                        GridCtrl.DoDragDrop(dragObject.SaveToSerializableObject(), DragDropEffects.All);
                        if (_dragRowWasSelected && _savedSelectionBeforeDrag != null)
                        {
                            RestoreSelectionAfterDrag();
                        }
                    }
                    // Reset whether or not a drag object was produced.
                    _dragRowWasSelected = false;
                    _savedSelectionBeforeDrag = null;
                }
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridCtrl_DragEnter(object sender, DragEventArgs e)
    {
        // These four handlers forward the grid's drag events unchanged, with the grid itself as
        // sender, and are attached only through AddControlEventHandler.
        InternalDataControlEvents.RaiseDragEnterEvent(sender, e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridCtrl_DragOver(object sender, DragEventArgs e)
    {
        InternalDataControlEvents.RaiseDragOverEvent(sender, e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridCtrl_DragLeave(object sender, EventArgs e)
    {
        InternalDataControlEvents.RaiseDragLeaveEvent(sender, e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridCtrl_DragDrop(object sender, DragEventArgs e)
    {
        InternalDataControlEvents.RaiseDragDropEvent(sender, e);
    }

    /// <summary>
    /// Clears both the wrapper Columns and the view's columns, so calling it on a populated view
    /// drops every column. It then sets a multi-select, filterable configuration with incremental
    /// search, cell hints and a filtering find panel.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void SetGridViewOptions(GridView gridView)
    {
        Columns.Clear();
        gridView.Columns.Clear();
        gridView.Name = "Grid";
        gridView.OptionsCustomization.AllowFilter = true;
        gridView.OptionsMenu.EnableFooterMenu = false;
        gridView.OptionsPrint.AutoWidth = false;
        gridView.OptionsView.ColumnAutoWidth = false;
        gridView.OptionsView.ShowFooter = false;
        gridView.OptionsView.ShowIndicator = true;
        gridView.OptionsBehavior.Editable = false;
        gridView.OptionsBehavior.AutoPopulateColumns = false;
        gridView.OptionsBehavior.AllowIncrementalSearch = true;
        gridView.OptionsMenu.EnableGroupPanelMenu = true;
        gridView.OptionsSelection.MultiSelect = true;
        gridView.OptionsSelection.UseIndicatorForSelection = true;
        gridView.OptionsBehavior.ImmediateUpdateRowPosition = false;
        gridView.OptionsBehavior.KeepFocusedRowOnUpdate = true;
        gridView.OptionsHint.ShowCellHints = true;
        gridView.OptionsHint.ShowColumnHeaderHints = true;
        // Layouts are stored without data settings by default; SaveControl and RestoreControl turn
        // StoreDataSettings on before they write or read.
        gridView.OptionsLayout.StoreDataSettings = false;
        gridView.OptionsNavigation.AutoFocusNewRow = true;
        gridView.OptionsNavigation.AutoMoveRowFocus = true;
        gridView.OptionsNavigation.EnterMoveNextColumn = true;
        gridView.OptionsNavigation.UseTabKey = false;
        gridView.OptionsFilter.FilterEditorAllowCustomExpressions = DefaultBoolean.True;
        gridView.OptionsView.FilterCriteriaDisplayStyle = FilterCriteriaDisplayStyle.Text;
        gridView.OptionsFilter.UseNewCustomFilterDialog = true;
        gridView.OptionsFilter.AllowFilterEditor = true;
        gridView.OptionsMenu.ShowAutoFilterRowItem = true;
        // Column filter popups list at most 20 values.
        gridView.OptionsFilter.ColumnFilterPopupMaxRecordsCount = 20;
        // The find panel hides rows that do not match, and it also highlights the matching text.
        gridView.OptionsFind.Behavior = FindPanelBehavior.Filter;
        gridView.OptionsFind.HighlightFindResults = true;
        // Tests the field rather than the parameter, so the band options apply only when this
        // control's own view is banded.
        if (_gridView is InternalAdvBandedGridView bandedGridView)
        {
            bandedGridView.OptionsCustomization.AllowChangeBandParent = false;
            bandedGridView.OptionsCustomization.AllowChangeColumnParent = false;
        }

        // Unlike AddControlEventHandler, these are added without removing them first, so every
        // call adds another subscription.
        gridView.FocusedRowChanged += GridView_FocusedRowChanged;
        gridView.FocusedColumnChanged += GridView_FocusedColumnChanged;
        gridView.DragObjectDrop += GridView_DragObjectDrop;
        gridView.DragObjectOver += GridView_DragObjectOver;
        gridView.DragObjectStart += GridView_DragObjectStart;
        gridView.ShowingEditor += GridView_ShowingEditorForColumnEditor;
        gridView.PopupMenuShowing += GridView_ShowGridMenu;
        gridView.CustomRowFilter += GridView_CustomRowFilter;
    }

    private void GridView_CustomRowFilter(object sender, RowFilterEventArgs e)
    {
        // When the list is inactive or the source row is out of range, the row is left to the
        // grid's normal filtering (Visible true, Handled false). Otherwise listeners decide
        // whether the row is visible and whether the grid's own filter is skipped.
        if (DataSource?.IsActive != true || e.ListSourceRow < 0 || e.ListSourceRow >= DataSource.Count)
        {
            e.Visible = true;
            e.Handled = false;
            return;
        }
        var args = new DataControlCustomRowFilterEventArgs(DataSource[e.ListSourceRow]);
        ((GridDataControlEvents)InternalDataControlEvents).RaiseCustomRowFilter(this, args);
        e.Visible = args.Visible;
        e.Handled = args.Handled;
    }

    private void GridView_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
    {
        // Adds Hide field, Hide all fields and Show all fields to any non-empty grid popup menu.
        // The three items are created once and reused across menus.
        if (e.Menu == null || e.Menu.Items.Count == 0)
        {
            return;
        }

        if (_hideField == null)
        {
            _hideField = new DXMenuItem((string)(Translate)Properties.Resources.FormsMenuItemHideField);
            _hideField.Click += HideField_Click;
            _hideField.Tag = _hideFieldMenuId;
        }

        if (_hideAllFields == null)
        {
            _hideAllFields = new DXMenuItem((string)(Translate)Properties.Resources.FormsMenuItemHideAllFields);
            _hideAllFields.Click += HideAllFields_Click;
            _hideAllFields.Tag = _hideAllFieldsMenuId;
        }

        if (_showAllFields == null)
        {
            _showAllFields = new DXMenuItem((string)(Translate)Properties.Resources.FormsMenuItemShowAllFields);
            _showAllFields.Click += ShowAllFields_Click;
            _showAllFields.Tag = _showAllFieldsMenuId;
        }

        foreach (DXMenuItem item in e.Menu.Items)
        {
            // Tags are compared as Guid strings. If the hide-all item is already in this menu, the
            // menu is left as it is, so the items are never added twice.
            if (item.Tag != null && item.Tag.ToString() == _hideAllFieldsMenuId.ToString())
            {
                return;
            }
        }

        // Hide field is enabled only when the last mouse down hit a column header.
        _hideField.Enabled = _inColumnHitInfo != null;
        e.Menu.Items.Add(_hideField);
        e.Menu.Items.Add(_hideAllFields);
        e.Menu.Items.Add(_showAllFields);
    }

    private void HideField_Click(object sender, EventArgs e)
    {
        // Hides the header column from the last press and forgets it, so the next menu has Hide
        // field disabled until another header is pressed.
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

    protected virtual void ChangeAllFieldsVisible(bool visible)
    {
        // Sets Visible on every wrapper column, not on the grid columns directly; with no columns
        // it does nothing.
        if (Columns.Count == 0)
        {
            return;
        }

        for (var i = 0; i < Columns.Count; i++)
        {
            Columns[i].Visible = visible;
        }
    }

    private void GridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
    {
        // Attached for AfterCellValueChange. It passes the list item, wrapper column and editor
        // value while the cell is still changing, and nothing is read back from the args
        // afterwards.
        var bizObj = DataSource[GridViewCtrl.GetDataSourceRowIndex(e.RowHandle)];
        var col = Columns[e.Column.FieldName];
        var value = e.Value;
        var args = new DataControlCellValueChangingEventArgs(bizObj, col, value);
        InternalDataControlEvents.CellValueChangingEvent(this, args);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void GridView_DragObjectStart(object sender, DragObjectStartEventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void GridView_DragObjectOver(object sender, DragObjectOverEventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void GridView_DragObjectDrop(object sender, DragObjectDropEventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridView_ShowingEditorForColumnEditor(object sender, CancelEventArgs e)
    {
        // The editor opens only when editing is allowed globally and, once
        // CheckFocusedColumnEditable has matched the column to the current item's property, the
        // column allows editing too. With no focused column the grid decides. Popup container
        // editors are notified before they open.
        if (!GridOptions.AllowEdit)
        {
            e.Cancel = true;
            return;
        }

        var col = (DataGridColumn)FocusedColumn;
        if (col == null)
        {
            return;
        }

        CheckFocusedColumnEditable(col.RealColumn);
        if (!col.RealColumn.OptionsColumn.AllowEdit)
        {
            e.Cancel = true;
            return;
        }

        if (col.ColumnEditor is DataControlPopupContainerEdit popContainer)
        {
            popContainer.OnShowingEditor();
        }
    }

    /// <summary>
    /// When GetCustomColumnEditor is enabled, this handler runs alongside
    /// GridView_ShowingEditorForColumnEditor, which SetGridViewOptions always attaches. It repeats
    /// the editability checks, then fills a combo box editor from the current item's value-list
    /// property.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridView_ShowingEditorForCustomColumnEditor(object sender, CancelEventArgs e)
    {
        e.Cancel = !GridOptions.AllowEdit;
        if (e.Cancel)
        {
            return;
        }

        var col = (DataGridColumn)FocusedColumn;
        if (col == null)
        {
            return;
        }

        CheckFocusedColumnEditable(col.RealColumn);
        e.Cancel = !col.RealColumn.OptionsColumn.AllowEdit;
        if (e.Cancel)
        {
            return;
        }

        var bizObj = CurrentItem;
        var repItem = _repositoryItems.GetEditor(col, bizObj);
        if (repItem != null && repItem is IDataColumnComboBoxEditor editor)
        {
            // The focused column's property must implement IValueListProperty, because the cast is
            // not checked.
            var pItems = ((IValueListProperty)bizObj[FocusedColumn.Name]).Items;
            string[] opts;
            // Texts come from Items when it is set, otherwise from the Value of each KeyValueItems
            // entry; when both are null the editor keeps its previous list. Example: KeyValueItems
            // with values "Open" and "Closed" give editor.Items ["Open", "Closed"].
            if (pItems != null)
            {
                opts = new string[pItems.Count];
                for (var i = 0; i < pItems.Count; i++)
                {
                    opts[i] = pItems[i].ToString();
                }

                editor.Items = opts;
            }
            else
            {
                var value = ((IValueListProperty)bizObj[FocusedColumn.Name]).KeyValueItems;
                if (value != null)
                {
                    opts = new string[value.Count];
                    for (var i = 0; i < value.Count; i++)
                    {
                        opts[i] = value[i].Value.ToString();
                    }

                    editor.Items = opts;
                }
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        // Per-cell editor override, skipped when editing is off, on non-data rows, for
        // non-editable columns or for columns with no wrapper.
        if (!GridOptions.AllowEdit)
        {
            return;
        }

        if (e.RowHandle < 0)
        {
            return;
        }

        // CheckFocusedColumnEditable judges AllowEdit from the current item, not from the row
        // whose editor is being chosen.
        CheckFocusedColumnEditable(e.Column);
        if (!e.Column.OptionsColumn.AllowEdit)
        {
            return;
        }

        var bizObj = DataSource[GridViewCtrl.GetDataSourceRowIndex(e.RowHandle)];
        var column = Columns[e.Column.FieldName];
        if (column == null)
        {
            return;
        }

        var args = new DataControlGetCustomEditorEventArgs(bizObj, column);
        InternalDataControlEvents.RaiseGetCustomColumnEditorEvent(this, args);
        // Listeners choose an editor style for this item and column. A new repository item is
        // built only when that style differs from the column's own, so otherwise the column's
        // default editor is used.
        if (column.EditorStyle != args.ColumnEditorStyle)
        {
            e.RepositoryItem =
                _repositoryItems.CreateColumnRepositoryItem(args.ColumnEditorStyle, (BaseDataColumn)column, bizObj);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        // Each cell is painted by CellPaint through a new GridViewAdapter.
        var adapter = new GridViewAdapter(this);
        var cellPaint = new CellPaint(adapter);
        cellPaint.DrawCell(e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridCtrl_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        InternalDataControlEvents.RaiseMouseDoubleClickEvent(this, e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridCtrl_KeyDown(object sender, KeyEventArgs e)
    {
        // Listeners get the key first and can mark it handled, which ends processing. Otherwise
        // Enter opens the editor. When editing is off globally or in the focused column, focus
        // first moves to the next cell, wrapping to the next row, so repeated Enter walks through
        // the cells.
        var eventArgs = new KeyEventArgs(e.KeyData);
        InternalDataControlEvents.RaiseKeyDownEvent(this, eventArgs);
        e.Handled = eventArgs.Handled;
        if (e.Handled)
        {
            return;
        }

        if (e.KeyCode != Keys.Return) return;
        if (!GridOptions.AllowEdit || GridViewCtrl.FocusedColumn == null || !GridViewCtrl.FocusedColumn.OptionsColumn.AllowEdit)
        {
            CheckLastColumnFocused();
        }

        GridViewCtrl.ShowEditor();
        e.Handled = true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void GridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        // Re-checks the focused column's AllowEdit against the new current item before the focus
        // change is raised with list items.
        CheckFocusedColumnEditable(GridViewCtrl.FocusedColumn);
        SendCurrentItemChanged(e.PrevFocusedRowHandle, e.FocusedRowHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SendCurrentItemChanged(int PrevFocusedRowHandle, int FocusedRowHandle)
    {
        // Converts both handles to list items; a handle whose index is int.MinValue or past the
        // end of the list gives null for that side. A list must be bound, because Count is read.
        BizObject prevItem = null;
        var index = GridViewCtrl.GetDataSourceRowIndex(PrevFocusedRowHandle);
        if (index != int.MinValue && index < DataSource.Count)
        {
            prevItem = DataSource[index];
        }

        BizObject currentItem = null;
        index = GridViewCtrl.GetDataSourceRowIndex(FocusedRowHandle);
        if (index != int.MinValue && index < DataSource.Count)
        {
            currentItem = DataSource[index];
        }

        InternalDataControlEvents.RaiseFocusedRowChangedEvent(this,
            new DataControlFocusedRowChangedEventArgs(prevItem, currentItem));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void GridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
    {
        // The args take the current column first and the previous column second; either is null
        // when the grid reports no column.
        CheckFocusedColumnEditable(e.FocusedColumn);
        IDataColumn prevColumn = null;
        if (e.PrevFocusedColumn != null)
        {
            prevColumn = Columns[e.PrevFocusedColumn.FieldName];
        }

        IDataColumn currColumn = null;
        if (e.FocusedColumn != null)
        {
            currColumn = Columns[e.FocusedColumn.FieldName];
        }

        InternalDataControlEvents.RaiseFocusedColumnChangedEvent(this,
            new DataControlFocusedColumnChangedEventArgs(currColumn, prevColumn));
    }

    /// <summary>
    /// Makes the grid column's AllowEdit follow the data. It is forced false when grid editing is
    /// off; otherwise it is copied from the property's AllowEdit, taken from a popup container's
    /// lookup field property or from the current item's property named by FieldName. Example: a
    /// column with AllowEdit true meets an item whose property has AllowEdit false and is set to
    /// false; a later item whose property allows editing sets it back to true.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void CheckFocusedColumnEditable(GridColumn column)
    {
        if (column == null)
        {
            return;
        }

        if (!GridOptions.AllowEdit)
        {
            column.OptionsColumn.AllowEdit = false;
            return;
        }

        Property prop;
        if (column.ColumnEdit is DataControlPopupContainerEdit container)
        {
            prop = container.LookupFieldProperty;
            if (prop == null)
            {
                return;
            }
        }
        else
        {
            var bizObj = CurrentItem;
            if (bizObj == null)
            {
                // With no current item or no property, the column keeps its current setting.
                return;
            }

            prop = bizObj[column.FieldName];
        }

        if (prop != null && column.OptionsColumn.AllowEdit != prop.AllowEdit)
        {
            column.OptionsColumn.AllowEdit = prop.AllowEdit;
        }
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void SetColumnError(IDataColumn column, string errMsg)
    {
        // The column must be a DataGridColumn; the error is set on its underlying grid column.
        GridViewCtrl.SetColumnError(((DataGridColumn)column).RealColumn, errMsg);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ClearColumnErrors()
    {
        GridViewCtrl.ClearColumnErrors();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void GridView_BeforeLeaveRow(object sender, RowAllowEventArgs e)
    {
        // Lets listeners veto leaving a row. Rows without a list item are not passed to listeners
        // and keep the grid's default.
        var index = GridViewCtrl.GetDataSourceRowIndex(e.RowHandle);
        if (index == int.MinValue || index >= DataSource.Count)
        {
            return;
        }

        var args = new DataControlRowAllowEventArgs(DataSource[index]);
        InternalDataControlEvents.RaiseLeavingRowEvent(this, args);
        e.Allow = args.Allow;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override BaseDataColumns CreateDataColumns()
    {
        return new DataGridColumns(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ExportTo(IExportProvider provider)
    {
        // Shows the wait cursor while the export link writes and restores the previous cursor even
        // if the export throws. Groups are not all expanded for the export.
        var currentCursor = Cursor.Current;
        try
        {
            Cursor.Current = Cursors.WaitCursor;
            var gridViewExportLink = (GridViewExportLink)GridViewCtrl.CreateExportLink(provider);
            gridViewExportLink.ExpandAll = false;
            gridViewExportLink.ExportTo(true);
        }
        finally
        {
            Cursor.Current = currentCursor;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ExportTo(ExportTarget format, string fileName)
    {
        // Same cursor handling as the provider overload; the file name must not be null or empty.
        if (string.IsNullOrEmpty(fileName))
        {
            throw new ArgumentException();
        }

        var currentCursor = Cursor.Current;
        try
        {
            Cursor.Current = Cursors.WaitCursor;
            GridViewCtrl.Export(format, fileName);
        }
        finally
        {
            Cursor.Current = currentCursor;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual BizObject[] GetSelectedItems()
    {
        // Returns null, not an empty array, when no list is bound or the view has no rows.
        if (DataSource == null || GridViewCtrl.RowCount == 0)
        {
            return null;
        }

        // Items for the selected rows come in GetSelectedRows order, followed by the focused row's
        // item when it is not selected, so the focused item is always included if it maps to a
        // list row. Handles without a list row are skipped. Example: rows 1 and 3 selected and
        // focus on 4 gives the items of rows 1, 3 and 4.
        var rows = GridViewCtrl.GetSelectedRows() ?? new int[0];
        var focusedRowHandle = GridViewCtrl.FocusedRowHandle;
        var hasFocus = rows.Any(t => t == focusedRowHandle);
        // Capacity leaves room for the focused item that may be appended.
        var list = new List<BizObject>(GridViewCtrl.SelectedRowsCount + 1);
        for (var i = 0; i < rows.Length; i++)
        {
            var index = GridViewCtrl.GetDataSourceRowIndex(rows[i]);
            if (index != int.MinValue && index >= 0 && index < DataSource.Count)
            {
                list.Add(DataSource[index]);
            }
        }

        if (!hasFocus)
        {
            var index = GridViewCtrl.GetDataSourceRowIndex(focusedRowHandle);
            if (index != int.MinValue && index >= 0 && index < DataSource.Count)
            {
                list.Add(DataSource[index]);
            }
        }

        return list.ToArray();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void SelectAll()
    {
        GridViewCtrl.SelectAll();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void SetSelectedItems(BizObject[] items)
    {
        // Cleared so that focus history from earlier CurrentItem calls does not carry into this
        // new selection.
        _oldFocused = false;
        // The selection is rebuilt inside paired update and selection batches. The finally block
        // closes both even when items is null or empty and the method returns after only clearing.
        GridCtrl.BeginUpdate();
        GridViewCtrl.BeginSelection();
        try
        {
            GridViewCtrl.ClearSelection();
            if (items == null || items.Length == 0)
                return;
            // Each item's Index is its list index, converted to the row handle in the current view
            // order.
            var rowHandle = GridViewCtrl.GetRowHandle(items[0].Index);
            for (var i = 0; i < items.Length; i++)
            {
                var handle = GridViewCtrl.GetRowHandle(items[i].Index);
                GridViewCtrl.SelectRow(handle);
            }

            // Focus moves to the first item only if it is not already there, going through the
            // CurrentItem setter and its selection rules. The focused row may be one of the items
            // just selected, so _oldFocused records that, and the setter keeps it selected.
            if (GridViewCtrl.FocusedRowHandle != rowHandle)
            {
                _oldFocused = IsRowSelected(GridViewCtrl.FocusedRowHandle);
                CurrentItem = items[0];
            }
        }
        finally
        {
            GridViewCtrl.EndSelection();
            GridCtrl.EndUpdate();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Focus()
    {
        GridCtrl.Focus();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void PostEditor()
    {
        GridViewCtrl.PostEditor();
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ShowAndFocusFindPanel()
    {
        // Shows the grid's find panel.
        GridViewCtrl.ShowFindPanel();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool IsRowSelected(int rowHandle)
    {
        // Linear scan of the selected handles; false when the view reports no selection.
        var rows = GridViewCtrl.GetSelectedRows();
        if (rows == null) return false;
        foreach (var r in rows)
        {
            if (r == rowHandle)
                return true;
        }
        return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RestoreSelectionAfterDrag()
    {
        // Replaces any selection changes made during the drag with the handles saved at mouse
        // down; an empty snapshot leaves the selection as it is.
        if (_savedSelectionBeforeDrag == null || _savedSelectionBeforeDrag.Length == 0)
            return;
        GridViewCtrl.ClearSelection();
        foreach (int rowHandle in _savedSelectionBeforeDrag)
            GridViewCtrl.SelectRow(rowHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected BizObject GetItemByRowHandle(int rowHandle)
    {
        // Reads the row object straight from the view by handle; null when no list is bound or the
        // row object is not a BizObject.
        if (DataSource == null)
        {
            return null;
        }

        return GridViewCtrl.GetRow(rowHandle) as BizObject;
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool Locate(string name, object value)
    {
        // Asks the list for at most one match on a single field and focuses it through the
        // CurrentItem setter, which also selects it. Returns false when there is no list or no
        // match.
        if (DataSource == null)
        {
            return false;
        }

        var values = DataSource.QuickSearch(new[] { name }, new[] { value }, 1);
        if (values is { Length: > 0 })
        {
            CurrentItem = values[0];
            return true;
        }

        return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool MoveNext()
    {
        if (Eof)
        {
            return false;
        }

        // On a group row, the group is expanded first (not recursively), so the next visible row
        // is its first child.
        if (GridViewCtrl.IsGroupRow(GridViewCtrl.FocusedRowHandle))
        {
            GridViewCtrl.ExpandGroupRow(GridViewCtrl.FocusedRowHandle, false);
        }

        GridViewCtrl.MoveNext();
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool MovePrior()
    {
        if (Bof)
        {
            return false;
        }

        // Moves up one row and stops there when that row is the parent group of the row it left.
        // Otherwise, while the row reached is a group, it expands the group and focuses its last
        // child, so moving up past a group lands on the group's last record. Example: from the
        // first row after a group of 3 children, MovePrev reaches the group row, which is
        // expanded, and focus goes to child 2.
        var parentHandle = GridViewCtrl.GetParentRowHandle(GridViewCtrl.FocusedRowHandle);
        GridViewCtrl.MovePrev();
        if (parentHandle == GridViewCtrl.FocusedRowHandle)
        {
            return true;
        }

        while (GridViewCtrl.IsGroupRow(GridViewCtrl.FocusedRowHandle))
        {
            var numChild = GridViewCtrl.GetChildRowCount(GridViewCtrl.FocusedRowHandle);
            GridViewCtrl.ExpandGroupRow(GridViewCtrl.FocusedRowHandle, false);
            GridViewCtrl.FocusedRowHandle = GridViewCtrl.GetChildRowHandle(GridViewCtrl.FocusedRowHandle, numChild - 1);
        }

        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool MoveLast()
    {
        // MoveLast and MoveFirst return false without moving when already at that end; otherwise
        // they move and return true.
        if (Eof)
        {
            return false;
        }

        GridViewCtrl.MoveLast();
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool MoveFirst()
    {
        if (Bof)
        {
            return false;
        }

        GridViewCtrl.MoveFirst();
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void AddControlEventHandler(DataControlEventType eventType)
    {
        // Attaches grid handlers for a data-control event type on demand. Each case removes the
        // handler before adding it, so repeated calls leave exactly one subscription.
        // GetCustomColumnEditor and ErrorOccured each wire two events, and types with no case are
        // ignored.
        switch (eventType)
        {
            case DataControlEventType.MouseDoubleClick:
                GridCtrl.MouseDoubleClick -= GridCtrl_MouseDoubleClick;
                GridCtrl.MouseDoubleClick += GridCtrl_MouseDoubleClick;
                break;
            case DataControlEventType.MouseUp:
                GridCtrl.MouseUp -= GridCtrl_MouseUp;
                GridCtrl.MouseUp += GridCtrl_MouseUp;
                break;
            case DataControlEventType.KeyDown:
                GridCtrl.KeyDown -= GridCtrl_KeyDown;
                GridCtrl.KeyDown += GridCtrl_KeyDown;
                break;
            case DataControlEventType.DragEnter:
                GridCtrl.DragEnter -= GridCtrl_DragEnter;
                GridCtrl.DragEnter += GridCtrl_DragEnter;
                break;
            case DataControlEventType.DragDrop:
                GridCtrl.DragDrop -= GridCtrl_DragDrop;
                GridCtrl.DragDrop += GridCtrl_DragDrop;
                break;
            case DataControlEventType.DragOver:
                GridCtrl.DragOver -= GridCtrl_DragOver;
                GridCtrl.DragOver += GridCtrl_DragOver;
                break;
            case DataControlEventType.DragLeave:
                GridCtrl.DragLeave -= GridCtrl_DragLeave;
                GridCtrl.DragLeave += GridCtrl_DragLeave;
                break;
            case DataControlEventType.BeforeLeaveRow:
                GridViewCtrl.BeforeLeaveRow -= GridView_BeforeLeaveRow;
                GridViewCtrl.BeforeLeaveRow += GridView_BeforeLeaveRow;
                break;
            case DataControlEventType.CustomDrawCell:
                GridViewCtrl.CustomDrawCell -= GridView_CustomDrawCell;
                GridViewCtrl.CustomDrawCell += GridView_CustomDrawCell;
                break;
            case DataControlEventType.CustomControlEdit:
                GridViewCtrl.CustomRowCellEdit -= GridView_CustomRowCellEdit;
                GridViewCtrl.CustomRowCellEdit += GridView_CustomRowCellEdit;
                GridViewCtrl.ShowingEditor -= GridView_ShowingEditorForCustomColumnEditor;
                GridViewCtrl.ShowingEditor += GridView_ShowingEditorForCustomColumnEditor;
                break;
            case DataControlEventType.ErrorOccured:
                GridViewCtrl.InvalidRowException -= GridView_InvalidRowException;
                GridViewCtrl.InvalidValueException -= GridView_InvalidValueException;
                GridViewCtrl.InvalidRowException += GridView_InvalidRowException;
                GridViewCtrl.InvalidValueException += GridView_InvalidValueException;
                break;
            case DataControlEventType.CellValueChanging:
                GridViewCtrl.CellValueChanging -= GridView_CellValueChanging;
                GridViewCtrl.CellValueChanging += GridView_CellValueChanging;
                break;
            case DataControlEventType.CustomColumnSort:
                GridViewCtrl.CustomColumnSort -= GridViewCtrl_CustomColumnSort;
                GridViewCtrl.CustomColumnSort += GridViewCtrl_CustomColumnSort;
                break;
            case DataControlEventType.LeaveFocus:
                GridCtrl.Leave -= GridCtrl_LeaveFocus;
                GridCtrl.Leave += GridCtrl_LeaveFocus;
                break;
            case DataControlEventType.CustomRowFilter:
                GridViewCtrl.CustomRowFilter -= GridViewCtrl_CustomRowFilter;
                GridViewCtrl.CustomRowFilter += GridViewCtrl_CustomRowFilter;
                break;
            default:
                break;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void GridViewCtrl_CustomRowFilter(object sender, RowFilterEventArgs e)
    {
        ((GridDataControlEvents)InternalDataControlEvents).RaiseCustomRowFilter(this, new DataControlCustomRowFilterEventArgs(DataSource[e.ListSourceRow]));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridCtrl_LeaveFocus(object sender, EventArgs e)
    {
        InternalDataControlEvents.RaiseLeaveFocus(this, e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridViewCtrl_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
        // Turns the grid's sort request into wrapper column, sort order and list items. The
        // listener's comparison result and Handled flag are copied back, so an unhandled request
        // leaves the comparison to the grid.
        var args = new DataControlCustomColumnSortEventArgs(
            Columns[e.Column.FieldName], e.SortOrder.ToSortOrder(), (BizObject)e.RowObject1,
            (BizObject)e.RowObject2, e.Value1, e.Value2);
        ((GridDataControlEvents)InternalDataControlEvents).RaiseDataControlCustomColumnSortEvent(this, args);
        e.Result = args.ComparisonResult;
        e.Handled = args.Handled;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void RemoveControlEventHandler(DataControlEventType eventType)
    {
        // Detaches what AddControlEventHandler attached for the type. Removing MouseUp also drops
        // the subscription made in CreateControl, because both use the same handler.
        switch (eventType)
        {
            case DataControlEventType.MouseDoubleClick:
                _gridCtrl.MouseDoubleClick -= GridCtrl_MouseDoubleClick;
                break;
            case DataControlEventType.MouseUp:
                GridCtrl.MouseUp -= GridCtrl_MouseUp;
                break;
            case DataControlEventType.KeyDown:
                GridCtrl.KeyDown -= GridCtrl_KeyDown;
                break;
            case DataControlEventType.DragEnter:
                GridCtrl.DragEnter -= GridCtrl_DragEnter;
                break;
            case DataControlEventType.DragDrop:
                GridCtrl.DragDrop -= GridCtrl_DragDrop;
                break;
            case DataControlEventType.DragOver:
                GridCtrl.DragOver -= GridCtrl_DragOver;
                break;
            case DataControlEventType.DragLeave:
                GridCtrl.DragLeave -= GridCtrl_DragLeave;
                break;
            case DataControlEventType.BeforeLeaveRow:
                GridViewCtrl.BeforeLeaveRow -= GridView_BeforeLeaveRow;
                break;
            case DataControlEventType.CustomDrawCell:
                GridViewCtrl.CustomDrawCell -= GridView_CustomDrawCell;
                break;
            case DataControlEventType.CustomControlEdit:
                GridViewCtrl.CustomRowCellEdit -= GridView_CustomRowCellEdit;
                GridViewCtrl.ShowingEditor -= GridView_ShowingEditorForCustomColumnEditor;
                break;
            case DataControlEventType.ErrorOccured:
                GridViewCtrl.InvalidRowException -= GridView_InvalidRowException;
                GridViewCtrl.InvalidValueException -= GridView_InvalidValueException;
                break;
            case DataControlEventType.CellValueChanging:
                GridViewCtrl.CellValueChanging -= GridView_CellValueChanging;
                break;
            case DataControlEventType.CustomColumnSort:
                GridViewCtrl.CustomColumnSort -= GridViewCtrl_CustomColumnSort;
                break;
            case DataControlEventType.LeaveFocus:
                GridCtrl.Leave -= GridCtrl_LeaveFocus;
                break;
            case DataControlEventType.CustomRowFilter:
                GridViewCtrl.CustomRowFilter -= GridViewCtrl_CustomRowFilter;
                break;
            default:
                break;
        }
    }

    internal override bool SupportsFiltering
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void ShowFilterDialog()
    {
        // Opens the custom filter dialog for the focused column, which GridView_CustomFilterDialog
        // then replaces with a listener or a FilterBuilder.
        _gridView.ShowCustomFilterDialog(_gridView.FocusedColumn);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridView_InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
    {
        // Reported as a cell-leave error against the current item, carrying the rejected value and
        // error text; the grid's args are not changed.
        InternalDataControlEvents.RaiseErrorOccuredEvent(this,
            new DataControlErrorEventArgs(DataControlOperation.InvalidValue, CurrentItem, e.Exception, e.Value,
                e.ErrorText));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GridView_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        // Row errors use the row object as both the item and the value.
        InternalDataControlEvents.RaiseErrorOccuredEvent(this,
            new DataControlErrorEventArgs(DataControlOperation.InvalidRow, (BizObject)e.Row, e.Exception, e.Row,
                e.ErrorText));
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void WriteValue()
    {
        // Closes the active editor only when its value was modified; CloseEditor posts the edited
        // value before closing.
        if (GridViewCtrl.EditingValueModified)
        {
            GridViewCtrl.CloseEditor();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void SaveControl(IExtensibleSettingsNode node)
    {
        // Saves the full layout, data settings included, under a key that contains the column
        // count, so a saved layout is found again only by a view with the same number of columns.
        // StoreDataSettings stays true afterwards.
        base.SaveControl(node);
        var stream = new MemoryStream();
        _gridView.OptionsLayout.StoreDataSettings = true;
        _gridView.SaveLayoutToStream(stream);
        node.StoreValue(GridViewSaveName(), stream);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private string GridViewSaveName()
    {
        // Example: a view with 12 columns uses the key "GridView12".
        return "GridView" + _gridView.Columns.Count;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void ResetControl()
    {
        // Rewinds the default layout captured in RestoreControl and applies it again; before any
        // capture only the base reset runs.
        base.ResetControl();
        if (_defaultGridLayout == null)
            return;
        _defaultGridLayout.Position = 0;
        _gridView.RestoreLayoutFromStream(_defaultGridLayout);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void SetRowAutoHeight(bool value)
    {
        // Turns word wrap and auto height on or off together for every text column editor; other
        // editors are skipped.
        for (var i = 0; i < Columns.Count; i++)
        {
            if (Columns[i].ColumnEditor is ITextDataColumnEditor editor)
            {
                editor.WordWrap = value;
                editor.AutoHeight = value;
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void RestoreControl(IExtensibleSettingsNode node)
    {
        base.RestoreControl(node);
        // Nothing is restored into a view with no columns.
        if (_gridView.Columns.Count == 0)
        {
            return;
        }

        // Updates are batched so the view is not redrawn between the steps below, and the finally
        // block ends the batch even when a restore throws.
        _gridView.BeginUpdate();
        try
        {
            if (node != null)
            {
                // The current layout is captured once per control, before any saved layout has
                // been applied.
                if (_defaultGridLayout == null)
                {
                    _defaultGridLayout = new MemoryStream();
                    _gridView.SaveLayoutToStream(_defaultGridLayout);
                }

                var dump = node.RestoreValue(GridViewSaveName());
                // A missing saved value leaves the layout unchanged. The stored value must be a
                // Stream, and it is rewound so reading starts at its beginning.
                if (dump != null)
                {
                    var stream = (Stream)dump;
                    stream.Position = 0;
                    _gridView.OptionsLayout.StoreDataSettings = true;
                    try
                    {
                        _gridView.RestoreLayoutFromStream(stream);
                    }
                    catch (Exception)
                    {
                        // A saved layout that fails to load is replaced by the default layout, and
                        // the exception is rethrown to the caller.
                        _defaultGridLayout.Seek(0, SeekOrigin.Begin);
                        _gridView.RestoreLayoutFromStream(_defaultGridLayout);
                        throw;
                    }
                }
            }
        }
        finally
        {
            _gridView.EndUpdate();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void BeginUpdate()
    {
        // Forwarded to the grid; BeginUpdate and EndUpdate calls must be paired.
        _gridCtrl.BeginUpdate();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void EndUpdate()
    {
        _gridCtrl.EndUpdate();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Refresh()
    {
        _gridCtrl.Refresh();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void CheckLastColumnFocused()
    {
        // Moves focus one column to the right. From the last column it wraps to the first column
        // of the next row, and from the last row back to row 0. Example: with 5 visible columns
        // and 10 rows, focus at visible index 4 in row 9 moves to row 0, column 0. The next column
        // is taken from VisibleColumns at VisibleIndex + 1. With no column focused nothing moves.
        if (GridViewCtrl.FocusedColumn == null)
        {
            return;
        }

        if (GridViewCtrl.FocusedColumn.VisibleIndex + 1 == GridViewCtrl.VisibleColumns.Count)
        {
            if (GridViewCtrl.FocusedRowHandle + 1 == GridViewCtrl.RowCount)
            {
                GridViewCtrl.FocusedRowHandle = 0;
            }
            else
            {
                GridViewCtrl.FocusedRowHandle = GridViewCtrl.FocusedRowHandle + 1;
            }

            GridViewCtrl.FocusedColumn = GridViewCtrl.VisibleColumns[0];
        }
        else
        {
            GridViewCtrl.FocusedColumn = GridViewCtrl.VisibleColumns[_gridView.FocusedColumn.VisibleIndex + 1];
        }
    }

    /// <summary>
    /// Struct that gives CellPaint the list, focus, column errors, find-panel state, row auto
    /// height, active skin, columns, images and event raising of this control through
    /// IDataControlAdapter.
    /// </summary>
    private struct GridViewAdapter : IDataControlAdapter
    {
        private readonly CustomGridViewControl _control;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GridViewAdapter(CustomGridViewControl control)
        {
            _control = control;
        }

        public BizObjectList DataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _control.DataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetColumnError(GridColumn column)
        {
            return _control.GridViewCtrl.GetColumnError(column);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetDataSourceRowIndex(int rowHandle)
        {
            return _control.GridViewCtrl.GetDataSourceRowIndex(rowHandle);
        }

        public int FocusedRowHandle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _control.GridViewCtrl.FocusedRowHandle;
        }

        public GridColumn FocusedColumn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _control.GridViewCtrl.FocusedColumn;
        }

        public bool FindPanelVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _control.GridViewCtrl.FindPanelVisible;
        }

        public string FindFilterText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _control.GridViewCtrl.FindFilterText;
        }

        public bool RowAutoHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _control.GridOptions.RowAutoHeight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Skin GetActiveSkin()
        {
            // The skin comes from the view's active look and feel, so painting follows the current
            // theme.
            return CommonSkins.GetSkin(_control.GridViewCtrl.GetLookAndFeel().ActiveLookAndFeel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDataColumn GetColumn(string name)
        {
            return _control.Columns[name];
        }

        public ImageList ImageList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _control.ImageList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RaiseMissedImageIndex(DataControlMissedImageIndexEventArgs e)
        {
            // The raise methods forward to the control's events with the control as sender, not
            // the adapter.
            _control.InternalDataControlEvents.RaiseMissedImageIndex(_control, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RaiseGetCellParamsEvent(DataControlGetCellParamsEventArgs e)
        {
            _control.InternalDataControlEvents.RaiseGetCellParamsEvent(_control, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RaiseGetCustomColumnEditorEvent(DataControlGetCustomEditorEventArgs e)
        {
            _control.InternalDataControlEvents.RaiseGetCustomColumnEditorEvent(_control, e);
        }
    }
}
