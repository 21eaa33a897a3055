/*
 * Wraps a grid hit-test result so IGridHitInfo callers can learn which business object and which
 * application column lie under a point. The row is found by turning the hit's row handle into a
 * data-source index into the control's DataSource. The column is found by looking the grid
 * column's FieldName up in the control's Columns collection. The In* flags pass straight through
 * from the grid's hit info.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Zenvidex.Fenvolin.Forms
{
    internal class GridControlHitInfo : IGridHitInfo
    {
        private readonly GridHitInfo _gridHitInfo;
        private readonly CustomGridViewControl _gridViewControl;
        
        internal GridControlHitInfo(DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo, CustomGridViewControl gridViewControl)
        {
            _gridHitInfo = gridHitInfo;
            _gridViewControl = gridViewControl;
        }

        BizObject IGridHitInfo.Row
        {
            get
            {
                // The row handle is converted to an index into the underlying list, because the
                // handle and the list position need not agree.
                int rowIndex = _gridViewControl.GridViewCtrl.GetDataSourceRowIndex(_gridHitInfo.RowHandle);
                // An index of int.MinValue, or one at or past DataSource.Count, yields null
                // instead of indexing the list.
                if (rowIndex == int.MinValue || rowIndex >= _gridViewControl.DataSource.Count)
                {
                    return null;
                }
                else
                {
                    return _gridViewControl.DataSource[rowIndex];
                }
            }
        }

        IGridColumn IGridHitInfo.Column
        {
            get
            {
                // The field name must match the key under which the control registered the column,
                // and the stored column must implement IGridColumn for the cast to succeed.
                if (_gridHitInfo.Column == null)
                {
                    return null;
                }
                return (IGridColumn)_gridViewControl.Columns[_gridHitInfo.Column.FieldName];
            }
        }

        bool IGridHitInfo.InColumn
        {
            get { return _gridHitInfo.InColumn; }
        }

        bool IGridHitInfo.InColumnPanel
        {
            get { return _gridHitInfo.InColumnPanel; }
        }

        bool IGridHitInfo.InFilterPanel
        {
            get { return _gridHitInfo.InFilterPanel; }
        }

        bool IGridHitInfo.InGroupColumn
        {
            get { return _gridHitInfo.InGroupColumn; }
        }

        bool IGridHitInfo.InGroupPanel
        {
            get { return _gridHitInfo.InGroupPanel; }
        }

        bool IGridHitInfo.InRow
        {
            get { return _gridHitInfo.InRow; }
        }

        bool IGridHitInfo.InRowCell
        {
            get { return _gridHitInfo.InRowCell; }
        }
    }
}
