/*
 * Extends the data-control contracts for grid views: grid options for grouping, navigation,
 * merging and editing; a hit test that maps a point to a row, column and region flags; extra sort
 * and filter events; and columns that add band membership and sort state on top of IDataColumn.
 */
using System;
using System.Drawing;

//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//

namespace Zenvidex.Fenvolin.Base
{
    /// <summary>
    /// 网格控件接口
    /// </summary>
    public interface IGridControl
    {
        /// <summary>
        /// 控制选项
        /// </summary>
        IGridOptions Options { get; }

        /// <summary>
        /// Hit-tests a point. Row and Column in the result are the item and column found, and the
        /// In* flags report which part of the grid the point lies in.
        /// </summary>
        IGridHitInfo CalcGridHitInfo(Point hitPoint);
    }

    /// <summary>
    /// 网格控制事件接口
    /// </summary>
    public interface IGridControlEvents : IDataControlEvents
    {
        /// <summary>
        /// 用户自定义过滤对话框事件
        /// </summary>
        event EventHandler<DataControlCustomFilterDialogEventArgs> CustomFilterDialogEvent;
        event EventHandler<DataControlCustomColumnSortEventArgs> CustomColumnSort;
        event EventHandler<DataControlCustomRowFilterEventArgs> CustomRowFilter;
    }

    /// <summary>
    /// 网格内部信息接口
    /// </summary>
    public interface IGridHitInfo
    {
        /// <summary>
        /// 行
        /// </summary>
        Zenvidex.Fenvolin.Data.BizObject Row { get; }

        /// <summary>
        /// 列
        /// </summary>
        IGridColumn Column { get; }

        /// <summary>
        /// Region flags of the hit test, one per grid area: column header, column panel, filter
        /// panel, group column, group panel, row and row cell.
        /// </summary>
        bool InColumn { get; }

        bool InColumnPanel { get; }

        bool InFilterPanel { get; }

        bool InGroupColumn { get; }

        bool InGroupPanel { get; }

        bool InRow { get; }

        bool InRowCell { get; }
    }
    
    /// <summary>
    /// 网格控件的选项
    /// </summary>
    public interface IGridOptions
    {
        bool AllowGrouping { get; set; }

        bool ShowNavigationBar { get; set; }

        bool ShowGroupPanel { get; set; }

        /// <summary>
        /// 是否合并单元格
        /// </summary>
        bool AllowCellMerge { get; set; }

        /// <summary>
        /// 编辑
        /// </summary>
        bool AllowEdit { get; set; }

        /// <summary>
        /// 自动行高
        /// </summary>
        bool RowAutoHeight { get; set; }

        /// <summary>
        /// 索引
        /// </summary>
        bool ShowIndicator { get; set; }
    }
    
    /// <summary>
    /// 网格控件的列接口
    /// </summary>
    public interface IGridColumn : IDataColumn
    {
        /// <summary>
        /// The band this column sits under in an IBandedGridControl. Because bands nest, a column's
        /// header can be several band levels deep.
        /// </summary>
        IGridBand Band { get; set; }

        /// <summary>
        /// Uses the WinForms SortOrder, where None means the column is not sorted.
        /// </summary>
        System.Windows.Forms.SortOrder SortOrder { get; set; }

        /// <summary>
        /// Position of this column among several sorted columns.
        /// </summary>
        int SortIndex { get; set; }
    }
}
