/*
 * Exposes the ribbon's quick-access toolbar to plug-ins as an ordered set of commands. A command
 * must already be registered in the manager's RibbonCommands; this class only adds, finds or
 * removes links to that command's real bar item on the toolbar. GetItemLink resolves an ID to its
 * bar item and scans the toolbar links for it. Placement, removal and ID lookup all use it. The
 * string overloads parse their text into Guids and delegate to the Guid versions.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraBars;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 快速访问工具条
    /// </summary>
    internal sealed class MainRibbonQuickAccessToolBar : IRibbonQuickAccessToolBar
    {
        /// <summary>
        /// 主程序的标题工具箱管理器
        /// </summary>
        private readonly RibbonControlManager _plugInRibbonManager;

       /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="plugInRibbonManager">该快速访问工具条所在的标题工具条管理器</param>
        internal MainRibbonQuickAccessToolBar(RibbonControlManager plugInRibbonManager)
        {
            // All toolbar access goes through the manager's RibbonControl.Toolbar. Nothing else is
            // held here.
            _plugInRibbonManager = plugInRibbonManager;
        }

        /// <summary>
        /// 按ID获取工具栏链接
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <returns>工具栏链接;没找到返回null</returns>
        private BarItemLink GetItemLink(Guid itemId)
        {
            // The cast gives access to RealBarItem, the DevExpress item that the toolbar links
            // point to.
            BaseRibbonCommand barItem = (BaseRibbonCommand)_plugInRibbonManager.RibbonCommands[itemId];
            if (barItem == null) 
            {
                return null;
            }
            // The links are scanned linearly and compared by reference to the command's item. The
            // first matching link is returned.
            foreach (BarItemLink itemLink in _plugInRibbonManager.RibbonControl.Toolbar.ItemLinks)
            {
                if(itemLink.Item == barItem.RealBarItem)
                {
                    return itemLink;
                }
            }
            return null;
        }
 
        /// <summary>
        /// 增加工具条按钮
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <param name="beforeItemId">前一个按钮ID;Guid.Empty表示在最后</param>
        /// <param name="beginGroup">是否与前一个按钮分组，分组显示</param>
        public void AddCommand(Guid itemId, Guid beforeItemId, bool beginGroup)
        {
            // Only commands already registered with the manager can be placed. An unknown ID
            // raises ToolBarException instead of adding anything.
            BaseRibbonCommand plugInBarButton = (BaseRibbonCommand)_plugInRibbonManager.RibbonCommands[itemId];
            if (plugInBarButton == null) 
            {
                throw new ToolBarException(this, string.Format(Translate.DevExpress_Bar_Is_Not_Exists,itemId));
            }
            BarItemLink itemLink = null;
            // With Guid.Empty the lookup is skipped. A before-ID that isn't on the toolbar also
            // gives null. In both cases the command falls through to Add and is appended at the
            // end.
            if (beforeItemId != Guid.Empty)
            {
                itemLink = GetItemLink(beforeItemId);
            }
            // When a link was found, the new link is inserted relative to it. Otherwise it goes
            // after all existing links. For example, with links A and B and before-ID of B, the
            // new item is inserted at B's link.
            BarItemLink itemLink1 = itemLink != null ?
                _plugInRibbonManager.RibbonControl.Toolbar.ItemLinks.Insert(itemLink, plugInBarButton.RealBarItem) :
                                                  _plugInRibbonManager.RibbonControl.Toolbar.ItemLinks.Add(plugInBarButton.RealBarItem);
            // The new link is checked before BeginGroup is set on it.
            if (itemLink1 != null)
            {
                // BeginGroup starts a new visual group at this link, shown with a separator from
                // the link before it.
                itemLink1.BeginGroup = beginGroup;
            }
        }

        /// <summary>
        /// 增加工具条按钮
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <param name="beforeItemId">前一个按钮ID;Guid.Empty表示在最后</param>
        /// <param name="beginGroup">是否与前一个按钮分组，分组显示</param>
        public void AddCommand(Guid itemId, string beforeItemId, bool beginGroup)
        {
            AddCommand(itemId, MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        /// <summary>
        /// 增加工具条按钮
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <param name="beforeItemId">前一个按钮ID;Guid.Empty表示在最后</param>
        /// <param name="beginGroup">是否与前一个按钮分组，分组显示</param>
        public void AddCommand(string itemId, Guid beforeItemId, bool beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), beforeItemId, beginGroup);
        }

        /// <summary>
        /// 增加工具条按钮
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <param name="beforeItemId">前一个按钮ID;Guid.Empty表示在最后</param>
        /// <param name="beginGroup">是否与前一个按钮分组，分组显示</param>
        public void AddCommand(string itemId, string beforeItemId, bool beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId),MainRibbonCommands.ToId(beforeItemId),beginGroup);
        }

        /// <summary>
        /// 删除工具条按钮
        /// </summary>
        /// <param name="itemId">插件ID</param>
        public void RemoveCommand(Guid itemId)
        {
            // An ID that isn't registered, or whose item isn't on the toolbar, gives null, and the
            // call does nothing. The command itself stays registered; only its toolbar link goes.
            BarItemLink itemLink = GetItemLink(itemId);
            if (itemLink != null) {
                _plugInRibbonManager.RibbonControl.Toolbar.ItemLinks.Remove(itemLink);
            }
        }

        /// <summary>
        /// 删除工具条按钮
        /// </summary>
        /// <param name="itemId">插件ID</param>
        public void RemoveCommand(string itemId)
        {
            RemoveCommand(MainRibbonCommands.ToId(itemId));
        }

        /// <summary>
        /// 按钮个数
        /// </summary>
        public int Count
        {
            // Counts every toolbar link, not just the links added through this class.
            get { return _plugInRibbonManager.RibbonControl.Toolbar.ItemLinks.Count; }
        }

        /// <summary>
        /// 按索引获取插件工具条上的按钮
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns>工具条按钮,没找到返回null</returns>
        public IPlugInRibbonCommand this[int index]
        {
            get
            {
                if (index < 0 || index >= _plugInRibbonManager.RibbonControl.Toolbar.ItemLinks.Count)
                {
                    return null;
                }
                // The link is mapped back to its command through the bar item's Name. The lookup
                // therefore finds a command only when its item's Name is its key in
                // RibbonCommands.
                BarItem subBarItem = _plugInRibbonManager.RibbonControl.Toolbar.ItemLinks[index].Item;
                return _plugInRibbonManager.RibbonCommands[subBarItem.Name];
            }
        }

        /// <summary>
        /// 获取ID对应的工具条上的按钮
        /// </summary>
        /// <param name="itemId">工具条按钮ID</param>
        /// <returns>工具条按钮;没找到返回null</returns>
        public IPlugInRibbonCommand this[Guid itemId]
        {
            get
            {
                BaseRibbonCommand barItem = (BaseRibbonCommand)_plugInRibbonManager.RibbonCommands[itemId];
                // Both conditions must hold: the command is registered and it is currently linked
                // on the toolbar. A registered command that was removed from the toolbar returns
                // null.
                if (barItem != null && GetItemLink(itemId) != null)
                {
                    return barItem;
                }
                return null;
            }
        }

        /// <summary>
        /// 获取ID对应的工具条上的按钮
        /// </summary>
        /// <param name="itemId">工具条按钮ID</param>
        /// <returns>工具条按钮;没找到返回null</returns>
        public IPlugInRibbonCommand this[string itemId]
        {
            get
            {
                return this[MainRibbonCommands.ToId(itemId)];
            }
        }
    }
}
