using System;

//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//
namespace Zenvidex.Fenvolin.Base
{
    /// <summary>
    /// 表格控件的Band
    /// </summary>
    public interface IGridBand
    {
        /// <summary>
        /// 名称
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 标题
        /// </summary>
        string Caption { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        int Width { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        int Index { get; set; }

        /// <summary>
        /// 显示序号
        /// </summary>
        int VisibleIndex { get; set; }

        /// <summary>
        /// 显示或隐藏
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// 提示
        /// </summary>
        string ToolTip { get; set; }

        /// <summary>
        /// 层级
        /// </summary>
        int BandLevel { get; }

        /// <summary>
        /// 父Band
        /// </summary>
        IGridBand ParentBand { get; set; }

        /// <summary>
        /// 根Band
        /// </summary>
        IGridBand RootBand { get; }
    }

    /// <summary>
    /// 表格控件的Band集
    /// </summary>
    public interface IGridBands
    {
        /// <summary>
        /// 添加Band
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        IGridBand Add(string name);

        /// <summary>
        /// 删除Band
        /// </summary>
        /// <param name="name"></param>
        void Delete(string name);

        /// <summary>
        /// 清除所有Band
        /// </summary>
        void Clear();

        /// <summary>
        /// 是否包含指定名称的Band
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        bool Contains(string name);

        /// <summary>
        /// Band的索引
        /// </summary>
        /// <param name="band"></param>
        /// <returns></returns>
        int IndexOf(IGridBand band);

        /// <summary>
        /// 根据索引获取Band
        /// </summary>
        IGridBand this[int index] { get; }

        /// <summary>
        /// 根据名称获取Band
        /// </summary>
        IGridBand this[string name] { get; }

        /// <summary>
        /// Band数量
        /// </summary>
        int Count { get; }
    }
}
