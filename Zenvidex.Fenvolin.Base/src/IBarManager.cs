/*
 * Declares the toolbar layer: a manager exposes the command registry, command categories, the main
 * toolbar and a popup menu, and raises its own event. Commands are created only through
 * IBarCommands, which places each one in an IBarCategory and keys it by a Guid or a string id. A
 * command can hold child commands placed before another id, which is how nested menus and
 * drop-downs are built. Popup menus and command lists take only an id in AddCommand, so the
 * command they place is looked up by that id rather than passed in. Caption, tooltip, enabled,
 * visible and checked state live on the command, and ActionUpdate and ActionExecute carry its
 * update and execution.
 */
using System;
using Zenvidex.Fenvolin.Base.Common;

//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//
namespace Zenvidex.Fenvolin.Base
{
    /// <summary>
    /// 标准工具栏
    /// </summary>
    [Extension]
    public interface IBarManager
    {
        /// <summary>
        /// 命令集
        /// </summary>
        IBarCommands BarCommands { get; }
        /// <summary>
        /// Categories that group commands. An IBarCategory returned here is the category argument
        /// that AddButtonCommand and AddMenuCommand require.
        /// </summary>
        IBarCategories BarCategories { get; }

        /// <summary>
        /// 主工具条
        /// </summary>
        IToolBar MainToolBar { get; }

        /// <summary>
        /// 弹出菜单
        /// </summary>
        IBarPopupMenu BarPopupMenu { get; }

        /// <summary>
        /// Manager-wide notification carrying BarManagerEventArgs. It is separate from the
        /// per-command EventHandler on IBarCommand and from the popup menu's own event, so
        /// subscribing here does not report command clicks.
        /// </summary>
        event EventHandler<BarManagerEventArgs> EventHandler;

        /// <summary>
        /// 根据用户需求刷新
        /// </summary>
        void RefreshCustomButtons();
    }

    /// <summary>
    /// 标准工具栏命令类型
    /// </summary>
    public interface IBarCommand
    {
        /// <summary>
        /// 类型
        /// </summary>
        Guid CategoryId { get; }

        /// <summary>
        /// 命令Id
        /// </summary>
        Guid ItemId { get; }

        /// <summary>
        /// 标题
        /// </summary>
        string Caption { get; set; }

        /// <summary>
        /// 提示
        /// </summary>
        string ToolTip { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        void SetCaption(string caption, bool translate);

        /// <summary>
        /// 提示
        /// </summary>
        void SetToolTip(string tooltip, bool translate);

        /// <summary>
        /// 图标
        /// </summary>
        System.Drawing.Image IconGlyph { get; set; }

        /// <summary>
        /// 矢量图标
        /// </summary>
        ISvgImage SvgImage { get; set; }

        /// <summary>
        /// 响应
        /// </summary>
        event EventHandler<ActionExecuteEventArgs> ActionExecute;

        /// <summary>
        /// 更新
        /// </summary>
        event EventHandler<ActionUpdateEventArgs> ActionUpdate;
        
        /// <summary>
        /// 画图风格
        /// </summary>
        BarCommandPaintStyle PaintStyle { get; set; }

        /// <summary>
        /// 添加命令
        /// </summary>
        /// <param name="itemId">ID</param>
        /// <param name="beforeItemId">在此ID之前</param>
        /// <param name="beginGroup">是否成组</param>
        void AddCommand(Guid itemId, Guid beforeItemId, bool beginGroup);

        /// <summary>
        /// 添加命令
        /// </summary>
        /// <param name="itemId">ID</param>
        /// <param name="beforeItemId">在此ID之前</param>
        /// <param name="beginGroup">是否成组</param>
        void AddCommand(Guid itemId, string beforeItemId, bool beginGroup);

        /// <summary>
        /// 添加命令
        /// </summary>
        /// <param name="itemId">ID</param>
        /// <param name="beforeItemId">在此ID之前</param>
        /// <param name="beginGroup">是否成组</param>
        void AddCommand(string itemId, Guid beforeItemId, bool beginGroup);

        /// <summary>
        /// 添加命令
        /// </summary>
        /// <param name="itemId">ID</param>
        /// <param name="beforeItemId">在此ID之前</param>
        /// <param name="beginGroup">是否成组</param>
        void AddCommand(string itemId, string beforeItemId, bool beginGroup);

        /// <summary>
        /// 根据ID删除命令
        /// </summary>
        /// <param name="itemId"></param>
        void RemoveCommand(Guid itemId);

        /// <summary>
        /// 根据ID删除命令
        /// </summary>
        /// <param name="itemId"></param>
        void RemoveCommand(string itemId);

        /// <summary>
        /// 清除所有命令
        /// </summary>
        void ClearCommands();

        /// <summary>
        /// 命令数量
        /// </summary>
        int Count { get; }

        /// <summary>
        /// 附加对象
        /// </summary>
        object Tag { get; set; }

        /// <summary>
        /// 获取特定的命令
        /// </summary>
        IBarCommand this[int index] { get; }

        /// <summary>
        /// 获取特定的命令
        /// </summary>
        IBarCommand this[Guid itemId] { get; }

        /// <summary>
        /// 获取特定的命令
        /// </summary>
        IBarCommand this[string itemId] { get; }

        /// <summary>
        /// 是否可以使用
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// 快捷键
        /// </summary>
        System.Windows.Forms.Shortcut Shortcut { get; set; }

        /// <summary>
        /// 是否可见
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// 是否是全局命令
        /// </summary>
        bool Global { get; }

        /// <summary>
        /// 行使命令
        /// </summary>
        void Execute();

        /// <summary>
        /// 事件产生时响应的事件
        /// </summary>
        event EventHandler<BarCommandEventArgs> EventHandler;
    }

    /// <summary>
    /// 按钮命令
    /// </summary>
    public interface IButtonBarCommand : IBarCommand
    {
        /// <summary>
        /// 按钮类型
        /// </summary>
        ButtonCommandStyle ButtonStyle { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        bool Checked { get; set; }

        /// <summary>
        /// 弹出菜单
        /// </summary>
        void ShowPopupMenu();
    }

    /// <summary>
    /// 菜单命令: holds other commands through the AddCommand and RemoveCommand of IBarCommand
    /// </summary>
    public interface IMenuBarCommand : IBarCommand
    {
    }

    /// <summary>
    /// Bar命令集
    /// </summary>
    public interface IBarCommands
    {
        /// <summary>
        /// 添加按钮命令
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="category"></param>
        /// <param name="name"></param>
        /// <param name="global"></param>
        /// <returns></returns>
        IButtonBarCommand AddButtonCommand(Guid itemId, IBarCategory category, string name, bool global);

        /// <summary>
        /// 添加按钮命令
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="category"></param>
        /// <param name="name"></param>
        /// <param name="global"></param>
        /// <returns></returns>
        IButtonBarCommand AddButtonCommand(string itemId, IBarCategory category, string name, bool global);


        /// <summary>
        /// 添加菜单命令
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="category"></param>
        /// <param name="name"></param>
        /// <param name="global"></param>
        /// <returns></returns>
        IMenuBarCommand AddMenuCommand(Guid itemId, IBarCategory category, string name, bool global);
        /// <summary>
        /// String-keyed counterpart of the Guid overload. Every lookup and removal on this
        /// interface also comes in both Guid and string forms, so a caller can keep to one kind of
        /// id.
        /// </summary>
        IMenuBarCommand AddMenuCommand(string itemId, IBarCategory category, string name, bool global);

        /// <summary>
        /// 删除命令
        /// </summary>
        /// <param name="itemId"></param>
        void RemoveCommand(Guid itemId);

        /// <summary>
        /// 删除命令
        /// </summary>
        /// <param name="itemId"></param>
        void RemoveCommand(string itemId);

        /// <summary>
        /// 获得特定的命令
        /// </summary>
        IBarCommand this[Guid itemId] { get; }
        /// <summary>
        /// Together with Count, the integer indexer is the only way to walk every registered
        /// command, because the interface offers no enumerator.
        /// </summary>
        IBarCommand this[int index] { get; }
        /// <summary>
        /// Lookup by string id, the same kind of key that the string overloads of AddButtonCommand
        /// and AddMenuCommand take.
        /// </summary>
        IBarCommand this[string itemId] { get; }

        /// <summary>
        /// 命令总数
        /// </summary>
        int Count { get; }
    }

    /// <summary>
    /// 弹出菜单条
    /// </summary>
    public interface IBarPopupMenu
    {
        /// <summary>
        /// 添加命令
        /// </summary>
        /// <param name="itemId">ID</param>
        /// <param name="beforeItemId">在此ID之前</param>
        /// <param name="beginGroup">是否成组</param>
        void AddCommand(Guid itemId, Guid beforeItemId, bool beginGroup);

        /// <summary>
        /// 添加命令
        /// </summary>
        /// <param name="itemId">ID</param>
        /// <param name="beforeItemId">在此ID之前</param>
        /// <param name="beginGroup">是否成组</param>
        void AddCommand(Guid itemId, string beforeItemId, bool beginGroup);

        /// <summary>
        /// 添加命令
        /// </summary>
        /// <param name="itemId">ID</param>
        /// <param name="beforeItemId">在此ID之前</param>
        /// <param name="beginGroup">是否成组</param>
        void AddCommand(string itemId, Guid beforeItemId, bool beginGroup);

        /// <summary>
        /// 添加命令
        /// </summary>
        /// <param name="itemId">ID</param>
        /// <param name="beforeItemId">在此ID之前</param>
        /// <param name="beginGroup">是否成组</param>
        void AddCommand(string itemId, string beforeItemId, bool beginGroup);

        /// <summary>
        /// 根据ID删除命令
        /// </summary>
        /// <param name="itemId"></param>
        void RemoveCommand(Guid itemId);

        /// <summary>
        /// 根据ID删除命令
        /// </summary>
        /// <param name="itemId"></param>
        void RemoveCommand(string itemId);

        /// <summary>
        /// 获取特定的命令
        /// </summary>
        IBarCommand this[Guid itemId] { get; }
        /// <summary>
        /// Positional access over the popup's commands, from 0 to Count - 1. Together with Count it
        /// is the only way to enumerate them.
        /// </summary>
        IBarCommand this[int index] { get; }
        /// <summary>
        /// Lookup by the same string ids that the string overloads of AddCommand and RemoveCommand
        /// accept, despite the parameter name.
        /// </summary>
        IBarCommand this[string index] { get; }

        /// <summary>
        /// 命令个数
        /// </summary>
        int Count { get; }

        /// <summary>
        /// 事件产生时的响应事件
        /// </summary>
        event EventHandler<PopupMenuEventArgs> EventHandler;

        /// <summary>
        /// Shows the menu at the given screen point.
        /// </summary>
        void ShowPopup(System.Drawing.Point p);
    }

    /// <summary>
    /// Bar命令类型接口
    /// </summary>
    public interface IBarCategories
    {
        /// <summary>
        /// Creates a category under the given Guid with a name. The returned object is what command
        /// creation in IBarCommands takes to file the new command.
        /// </summary>
        IBarCategory Add(Guid itemId, string name);
        /// <summary>
        /// Removes a category by the same Guid that was passed to Add.
        /// </summary>
        void Remove(Guid itemId);
        /// <summary>
        /// Returns the category registered under that Guid by Add.
        /// </summary>
        IBarCategory this[Guid itemId] { get; }
        /// <summary>
        /// Index-based access; with Count it enumerates all categories in the collection.
        /// </summary>
        IBarCategory this[int index] { get; }
        int Count { get; }
    }

    /// <summary>
    /// 命令条类型
    /// </summary>
    public interface IBarCategory
    {
        /// <summary>
        /// Guid identity of the category, the kind of key that IBarCategories.Add, Remove and the
        /// Guid indexer use.
        /// </summary>
        Guid CategoryId { get; }
        /// <summary>
        /// Name given when the category was created. Displayed text is set separately through
        /// SetCaption, which can translate it.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 命令数量
        /// </summary>
        int Count { get; }

        /// <summary>
        /// 获取特定的命令
        /// </summary>
        IBarCommand this[int index] { get; }

        /// <summary>
        /// 获取特定的命令
        /// </summary>
        IBarCommand this[Guid itemId] { get; }

        /// <summary>
        /// 标题
        /// </summary>
        void SetCaption(string caption, bool translate);
    }
}
