/*
 * Maps the IGridOptions and IDataOptions settings onto the GridView and GridControl held by a
 * CustomGridViewControl. Almost every property reads and writes a DevExpress option directly, so
 * the grid itself holds the state and changes made elsewhere show up here. A few properties keep
 * two grid options in step or pass the change on to the owning control. Changing the find behavior
 * removes and restores the search text so the new mode takes effect without losing what the user
 * typed.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Zenvidex.Fenvolin.Forms
{
    internal class GridOptions : IGridOptions, IDataOptions
    {
        #region Infrastructure

        /// <summary>
        /// The owning control; GridViewCtrl and GridCtrl are fetched through it on every access, so
        /// each option always acts on the view and grid it currently holds.
        /// </summary>
        readonly CustomGridViewControl _customGridViewControl;

        internal GridOptions(CustomGridViewControl customGridViewControl)
            => _customGridViewControl = customGridViewControl;

        private GridView GridViewCtrl => _customGridViewControl.GridViewCtrl;

        private GridControl GridCtrl => _customGridViewControl.GridCtrl;
        
        #endregion

        #region IGridOptions Implementation

        public bool AutoMoveRowFocus
        {
            get => GridViewCtrl.OptionsNavigation.AutoMoveRowFocus;
            set => GridViewCtrl.OptionsNavigation.AutoMoveRowFocus = value;
        }

        public bool AllowMultiSelect
        {
            get => GridViewCtrl.OptionsSelection.MultiSelect;
            set => GridViewCtrl.OptionsSelection.MultiSelect = value;
        }

        public bool AllowSorting
        {
            get => GridViewCtrl.OptionsCustomization.AllowSort;
            set => GridViewCtrl.OptionsCustomization.AllowSort = value;
        }

        public bool AllowFiltering
        {
            get => GridViewCtrl.OptionsCustomization.AllowFilter;
            set => GridViewCtrl.OptionsCustomization.AllowFilter = value;
        }

        /// <summary>
        /// This is the only setting kept in this class rather than on the grid; it starts as true,
        /// and nothing in this class reads it.
        /// </summary>
        public bool SaveOnLeaveRow { get; set; } = true;

        public bool ShowHeader
        {
            get => GridViewCtrl.OptionsView.ShowColumnHeaders;
            set => GridViewCtrl.OptionsView.ShowColumnHeaders = value;
        }

        public bool ShowGridLines
        {
            // Reads true only when both line kinds are explicitly True, so a
            // DefaultBoolean.Default on either side reads as false.
            get => GridViewCtrl.OptionsView.ShowHorizontalLines == DefaultBoolean.True
                   && GridViewCtrl.OptionsView.ShowVerticalLines == DefaultBoolean.True;
            set
            {
                // Both line kinds are always set together, so after any set the getter returns
                // exactly the value that was written.
                GridViewCtrl.OptionsView.ShowHorizontalLines = value ? DefaultBoolean.True : DefaultBoolean.False;
                GridViewCtrl.OptionsView.ShowVerticalLines = value ? DefaultBoolean.True : DefaultBoolean.False;
            }
        }

        public bool ColumnAutoWidth
        {
            get => GridViewCtrl.OptionsView.ColumnAutoWidth;
            set => GridViewCtrl.OptionsView.ColumnAutoWidth = value;
        }

        public bool AllowColumnMoving
        {
            get => GridViewCtrl.OptionsCustomization.AllowColumnMoving;
            set => GridViewCtrl.OptionsCustomization.AllowColumnMoving = value;
        }

        public bool AllowColumnSizing
        {
            get => GridViewCtrl.OptionsCustomization.AllowColumnResizing;
            set => GridViewCtrl.OptionsCustomization.AllowColumnResizing = value;
        }

        public bool AllowRowSizing
        {
            get => GridViewCtrl.OptionsCustomization.AllowRowSizing;
            set => GridViewCtrl.OptionsCustomization.AllowRowSizing = value;
        }

        public bool ShowToolTip
        {
            get => GridViewCtrl.OptionsHint.ShowCellHints;
            // Cell hints and column header hints are switched together, but the getter reads only
            // the cell hints, so a header-hint setting changed elsewhere is not reflected.
            set
            {
                GridViewCtrl.OptionsHint.ShowCellHints = value;
                GridViewCtrl.OptionsHint.ShowColumnHeaderHints = value;
            }
        }

        public EditorShowingStyle EditorShowingStyle
        {
            // The DevExpress button mode and the EditorShowingStyle enum are converted in both
            // directions by extension methods that are called here.
            get => GridViewCtrl.OptionsView.ShowButtonMode.ToEditorShowingStyle();
            set => GridViewCtrl.OptionsView.ShowButtonMode = value.ToShowButtonMode();
        }

        public bool SupportsFindPanel => true;

        public bool ShowFindPanel
        {
            get => GridViewCtrl.FindPanelVisible;
            set
            {
                if (value)
                    GridViewCtrl.ShowFindPanel();
                else
                    GridViewCtrl.HideFindPanel();
            }
        }

        public DataFindBehavior FindBehavior
        {
            get => GridViewCtrl.OptionsFind.Behavior.ToDataFindBehavior();
            set
            {
                var newBehavior = value.ToFindPanelBehavior();
                // An unchanged behavior returns early, which skips the hide and show of the panel
                // and the repeat search.
                if (GridViewCtrl.OptionsFind.Behavior == newBehavior)
                    return;
                // The current search text is saved and cleared before the behavior changes, then
                // put back so the search runs again under the new behavior.
                var findFilterText = GridViewCtrl.FindFilterText;
                if (GridViewCtrl.FindPanelVisible)
                {
                    // The using declaration holds the painting lock until this block ends, so
                    // hiding the panel, changing the behavior and showing it again do not flicker;
                    // focus is also restored while the lock is held.
                    using var _ = ControlPaintingLock.Lock(GridCtrl);
                    // Hiding the panel can move the focus, so the focused control is captured
                    // first and refocused afterward only if it can still take focus.
                    var activeControl = MainForm.GetFocusedControl();
                    GridViewCtrl.HideFindPanel();
                    GridViewCtrl.FindFilterText = string.Empty;
                    GridViewCtrl.OptionsFind.Behavior = newBehavior;
                    GridViewCtrl.FindFilterText = findFilterText;
                    GridViewCtrl.ShowFindPanel();
                    if (activeControl != null && activeControl.CanFocus)
                        activeControl.Focus();
                }
                else
                {
                    // When the panel is hidden, there is nothing to repaint or refocus, so only
                    // the clear, switch and restore steps run.
                    GridViewCtrl.FindFilterText = string.Empty;
                    GridViewCtrl.OptionsFind.Behavior = newBehavior;
                    GridViewCtrl.FindFilterText = findFilterText;
                }
            }
        }

        public bool ShowGroupPanel
        {
            get => GridViewCtrl.OptionsView.ShowGroupPanel;
            set => GridViewCtrl.OptionsView.ShowGroupPanel = value;
        }

        public bool AllowCellMerge
        {
            get => GridViewCtrl.OptionsView.AllowCellMerge;
            set => GridViewCtrl.OptionsView.AllowCellMerge = value;
        }

        public bool AllowGrouping
        {
            get => GridViewCtrl.OptionsCustomization.AllowGroup;
            set => GridViewCtrl.OptionsCustomization.AllowGroup = value;
        }

        public bool ShowNavigationBar
        {
            // The navigator belongs to the GridControl, not to the view, unlike the other
            // settings.
            get => GridCtrl.UseEmbeddedNavigator;
            set => GridCtrl.UseEmbeddedNavigator = value;
        }

        public bool RowAutoHeight
        {
            get => GridViewCtrl.OptionsView.RowAutoHeight;
            set
            {
                // The view option is set first, then the owning control is told through
                // SetRowAutoHeight, so both stay in step.
                GridViewCtrl.OptionsView.RowAutoHeight = value;
                _customGridViewControl.SetRowAutoHeight(value);
            }
        }

        public bool AllowEdit
        {
            get => GridViewCtrl.OptionsBehavior.Editable;
            set => GridViewCtrl.OptionsBehavior.Editable = value;
        }

        public bool ShowIndicator
        {
            get => GridViewCtrl.OptionsView.ShowIndicator;
            set => GridViewCtrl.OptionsView.ShowIndicator = value;
        }

        #endregion
    }
}
