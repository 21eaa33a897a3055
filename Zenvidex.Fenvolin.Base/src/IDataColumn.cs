using System;
using Zenvidex.Fenvolin.Data;
using System.Windows.Forms;

//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//

namespace Zenvidex.Fenvolin.Base
{
    /// <summary>
    /// 数据表格列
    /// </summary>
    public interface IDataColumn
    {
        /// <summary>
        /// 列名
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
        /// 样式
        /// </summary>
        TextStyle TextStyle { get; set; }

        /// <summary>
        /// 样式
        /// </summary>
        ColumnEditorStyle EditorStyle { get; set; }

        /// <summary>
        /// 对齐方式
        /// </summary>
        TextAlignment TextAlignment { get; set; }

        /// <summary>
        /// 显示或隐藏
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// 显示序号
        /// </summary>
        int VisibleIndex { get; set; }

        /// <summary>
        /// 提示
        /// </summary>
        string ToolTip { get; set; }

        /// <summary>
        /// 只读
        /// </summary>
        bool ReadOnly { get; set; }

        /// <summary>
        /// 掩码
        /// </summary>
        string Mask { get; set; }

        /// <summary>
        /// 编辑器
        /// </summary>
        IDataColumnEditor ColumnEditor { get; }

        /// <summary>
        /// 图标
        /// </summary>
        int ImageIndex { get; set; }

        /// <summary>
        /// 列集
        /// </summary>
        IDataColumns Columns { get; }

        /// <summary>
        /// 自定义排序
        /// </summary>
        bool CustomSorting { get; set; }
    }

    /// <summary>
    /// 数据编辑器
    /// </summary>
    public interface IDataColumnEditor
    {
        /// <summary>
        /// 编辑的值被改变后产生的事件
        /// </summary>
        event EventHandler ValueChanged;
    }

    /// <summary>
    /// 查询编辑器
    /// </summary>
    public interface IDataColumnLookupEditor : IDataColumnEditor
    {
        /// <summary>
        /// 列属性名
        /// </summary>
        string[] ColumnFieldNames { get; set; }
    }

    /// <summary>
    /// 选项列表编辑器
    /// </summary>
    public interface IDataColumnComboBoxEditor : IDataColumnEditor
    {
        /// <summary>
        /// 选项
        /// </summary>
        string[] Items { get; set; }
    }

    /// <summary>
    /// 计算编辑器
    /// </summary>
    public interface IDataColumnCalcEditor : IDataColumnEditor
    {
        /// <summary>
        /// 小数位
        /// </summary>
        int Precision { get; set; }
    }
}
