/*
 * Describes a selectable application theme: Guid, name, caption and description for display,
 * read-only feature flags that host drawing code can query, and Apply, which takes any object and
 * styles it. IExtensibleApplication.Theme holds the active instance.
 */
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
    /// 应用程序主题
    /// </summary>
    public interface IApplicationTheme
    {
        /// <summary>
        /// 主题的ID
        /// </summary>
        Guid ID { get; }

        /// <summary>
        /// 名称
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 标题
        /// </summary>
        string Caption { get; }

        /// <summary>
        /// 描述
        /// </summary>
        string Description { get; }

        /// <summary>
        /// 是否具有某种特征
        /// </summary>
        IApplicationThemeFeatures Features { get; }

        /// <summary>
        /// 具体化obj
        /// </summary>
        /// <param name="obj"></param>
        void Apply(object obj);
    }

    /// <summary>
    /// 应用程序的主题特征
    /// </summary>
    public interface IApplicationThemeFeatures
    {
        /// <summary>
        /// Feature flag; true means the theme has no separator drawn between status bar sections.
        /// </summary>
        bool MissesStatusSectionSeparator { get; }

        /// <summary>
        /// 具有圆边角
        /// </summary>
        bool RoundedWindowCorners { get; }

        /// <summary>
        /// 绘制白边帽的Icon的方式
        /// </summary>
        IconDrawMode WhiteCaptionIconDrawMode { get; }

        /// <summary>
        /// 增加帽头
        /// </summary>
        bool IncreaseCaptionHeight { get; }
    }
}
