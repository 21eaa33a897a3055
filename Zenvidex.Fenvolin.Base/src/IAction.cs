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
    /// 窗体的动作
    /// </summary>
    public interface IAction
    {
        /// <summary>
        /// 是否选中
        /// </summary>
        bool Checked { get; set; }

        /// <summary>
        /// 是否可以使用
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// 是否可见
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// 图标
        /// </summary>
        System.Drawing.Image Image { get; set; }

        /// <summary>
        /// 图标索引
        /// </summary>
        int ImageIndex { get; set; }

        /// <summary>
        /// 快捷键
        /// </summary>
        System.Windows.Forms.Shortcut Shortcut { get; set; }

        /// <summary>
        /// 文本
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// 提示
        /// </summary>
        string ToolTipText { get; set; }

        /// <summary>
        /// 动作的ID
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// 是否是全局动作
        /// </summary>
        bool IsGlobal { get; }

        /// <summary>
        /// 附加对象
        /// </summary>
        object Tag { get; set; }
    }
}
