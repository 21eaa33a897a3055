/*
 * Wraps one DevExpress grid column that shows viewer file names and exposes it through the
 * application's column interfaces. The constructor picks a plain or banded viewer column type from
 * the owning control's view, adds it to that view and then adopts its field name as the column
 * name. Most interface properties map straight onto the grid column. Style, mask, caption, tooltip
 * and read-only settings return fixed values and ignore writes. RemoveFromControl and Reset pass
 * through to the column's viewer handling when the column supports it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using Zenvidex.Fenvolin.Base;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Forms.GridViews;

namespace Zenvidex.Fenvolin.Forms
{
    internal class ViewerDataGridColumn : IObjectListItem, IGridColumn, IDataColumn, IInternalColumnOperation
    {
        private IExtensibleApplication _app;
        private readonly string _name;
        private IViewerSource _source;

        private readonly GridColumn _gridColumn;

        /// <summary>
        /// Column collection this column belongs to. Its Owner must be a CustomGridViewControl,
        /// because GridViewCtrl casts it to reach the view.
        /// </summary>
        private readonly BaseDataColumns _owner;

        internal ViewerDataGridColumn(BaseDataColumns owner, IExtensibleApplication app, string name, IViewerSource source)
        {
            _app = app;
            _name = name;
            _source = source;
            _owner = owner;

            // GridViewCtrl reads _owner, so _owner has to be assigned above before this line runs.
            // Only these two view kinds set _gridColumn.
            if (GridViewCtrl is InternalGridView)
                _gridColumn = new ViewerGridColumn(_app, GridViewCtrl, _source);
            else if (GridViewCtrl is InternalAdvBandedGridView)
                _gridColumn = new ViewerBandedGridColumn(_app, (BandedGridView)(GridViewCtrl as InternalAdvBandedGridView), _source);
            GridViewCtrl.Columns.Add(_gridColumn);
            _gridColumn.Width = 150;
            _gridColumn.Caption = name;
            // Replaces the passed name with the column's field name. ToString, HashCode, Name and
            // ToolTip therefore all report the field name, and the passed name survives only as
            // the caption.
            _name = _gridColumn.FieldName;
        }

        public override string ToString()
        {
            return _name;
        }

        public void RemoveFromControl()
        {
            // Frees the column's viewer handlers when it has them, then removes the column from
            // the owning view.
            if (_gridColumn is IViewerColumn)
                (_gridColumn as IViewerColumn).FreeHandlers();
            GridViewCtrl.Columns.Remove(_gridColumn);
        }

        private GridView GridViewCtrl
        {
            get
            {
                return ((CustomGridViewControl)_owner.Owner).GridViewCtrl;
            }
        }

        internal void Reset()
        {
            if (_gridColumn is IViewerColumn)
                (_gridColumn as IViewerColumn).Reset();
        }

        #region IObjectListItem Members

        string IObjectListItem.HashCode
        {
            get { return _name; }
        }

        #endregion

        #region IDataColumn Members

        string IDataColumn.Name
        {
            get { return _name; }
        }

        string IDataColumn.Caption
        {
            get { return _gridColumn.Caption; }
            // Writes are ignored, so the caption is set only once, in the constructor.
            set { }
        }

        int IDataColumn.Width
        {
            get { return _gridColumn.Width; }
            set { _gridColumn.Width = value; }
        }

        int IDataColumn.Index
        {
            get { return _gridColumn.AbsoluteIndex; }
            set { _gridColumn.AbsoluteIndex = value; }
        }

        /// <summary>
        /// Style, alignment, mask, image and read-only values from here on are fixed for this
        /// column kind, and their setters discard the value.
        /// </summary>
        TextStyle IDataColumn.TextStyle
        {
            get { return Zenvidex.Fenvolin.Base.TextStyle.Default; }
            set { }
        }

        ColumnEditorStyle IDataColumn.EditorStyle
        {
            get { return Zenvidex.Fenvolin.Base.ColumnEditorStyle.Text; }
            set { }
        }

        TextAlignment IDataColumn.TextAlignment
        {
            get { return TextAlignment.Left; }
            set { }
        }

        bool IDataColumn.Visible
        {
            get { return _gridColumn.Visible; }
            set { _gridColumn.Visible = value; }
        }

        int IDataColumn.VisibleIndex
        {
            get { return _gridColumn.VisibleIndex; }
            set { _gridColumn.VisibleIndex = value; }
        }

        string IDataColumn.ToolTip
        {
            get { return _name; }
            set { }
        }

        bool IDataColumn.ReadOnly
        {
            get { return true; }
            set { }
        }

        string IDataColumn.Mask
        {
            get { return string.Empty; }
            set { }
        }

        IDataColumnEditor IDataColumn.ColumnEditor
        {
            // No column editor is exposed, so callers must accept null.
            get { return null; }
        }

        int IDataColumn.ImageIndex
        {
            get { return -1; }
            set { }
        }

        IDataColumns IDataColumn.Columns
        {
            get { return _owner; }
        }

        /// <summary>
        /// Reads true only while the sort mode is Custom. Writing false always sets Default, so a
        /// column in any other sort mode reads false and is switched to Default by a false write.
        /// </summary>
        public bool CustomSorting
        {
            get { return RealColumn.SortMode == DevExpress.XtraGrid.ColumnSortMode.Custom; }
            set { RealColumn.SortMode = value ? DevExpress.XtraGrid.ColumnSortMode.Custom : DevExpress.XtraGrid.ColumnSortMode.Default; }
        }

        private GridColumn RealColumn
        {
            get
            {
                return _gridColumn;
            }
        }

        IGridBand IGridColumn.Band
        {
            get
            {
                // Returns null when the owning control is not banded or the column has no band.
                // Otherwise the control's band wrapper is looked up by the grid band's name.
                BandedGridViewControl bc = _owner.Owner as BandedGridViewControl;
                if (bc == null)
                    return null;
                if (((BandedGridColumn)_gridColumn).OwnerBand == null)
                    return null;
                return bc.Bands[((BandedGridColumn)RealColumn).OwnerBand.Name];
            }
            set
            {
                // Only banded controls accept a band, and the value must be a DataGridBand, whose
                // grid band is assigned to the column, or null, which takes the column out of its
                // band. Any other control throws NotSupportedException.
                if (_owner.Owner is BandedGridViewControl)
                    ((BandedGridColumn)RealColumn).OwnerBand = value == null ? null : ((DataGridBand)value).RealGridBand;
                else
                    throw new NotSupportedException();
            }
        }

        System.Windows.Forms.SortOrder IGridColumn.SortOrder
        {
            get
            {
                // Converts between the Windows Forms sort order and the grid's column sort order,
                // in both directions.
                return RealColumn.SortOrder.ToSortOrder();
            }
            set
            {
                RealColumn.SortOrder = value.ToCustomSortOrder();
            }
        }

        int IGridColumn.SortIndex
        {
            get
            {
                return RealColumn.SortIndex;
            }
            set
            {
                RealColumn.SortIndex = value;
            }
        }

        #endregion
    }
}
