//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//
namespace Zenvidex.Fenvolin.Base
{
    /// <summary>
    /// 透视表控件
    /// </summary>
    public interface IPivotGridControl
    {
        /// <summary>
        /// 控制选项
        /// </summary>
        IPivotGridOptions Options { get; }
    }

    /// <summary>
    /// 透视表控件的选项
    /// </summary>
    public interface IPivotGridOptions
    {
        /// <summary>
        /// 显示行小计
        /// </summary>
        bool ShowRowTotals { get; set; }

        /// <summary>
        /// 显示行总计
        /// </summary>
        bool ShowRowGrandTotals { get; set; }

        /// <summary>
        /// 显示列小计
        /// </summary>
        bool ShowColumnTotals { get; set; }

        /// <summary>
        /// 显示列总计
        /// </summary>
        bool ShowColumnGrandTotals { get; set; }
    }

    /// <summary>
    /// 透视表控件的列接口
    /// </summary>
    public interface IPivotGridColumn : IDataColumn
    {
        /// <summary>
        /// 所在区域
        /// </summary>
        PivotArea Area { get; set; }

        /// <summary>
        /// 区域内的序号
        /// </summary>
        int AreaIndex { get; set; }
    }
}
