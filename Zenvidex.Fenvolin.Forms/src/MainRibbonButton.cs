/*
 * A ribbon button command whose real item is a BarButtonItem that can carry a drop-down PopupMenu
 * of sub-commands. The popup is created on the first AddCommand and set as the button's drop-down
 * control. Until then, link lookup, removal, clearing, indexing and Count all behave as if the
 * button had no sub-commands. Sub-commands must be MainRibbonButton instances registered in the
 * manager's RibbonCommands. This class overrides CreateBarItem, GetItemLink and GetSubItem from
 * BaseRibbonCommand to work with the BarButtonItem and its popup.
 */
using System;
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraBars;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 标题工具条按钮
    /// </summary>
    class MainRibbonButton : BaseRibbonCommand, IPlugInRibbonButtonCommand
    {
        /// <summary>
        /// 分组菜单
        /// </summary>
        private PopupMenu _popupMenu;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <param name="ribbonControlManager">标题工具条管理器</param>
        /// <param name="name">插件名称</param>
        /// <param name="global">是否全局菜单</param>
        internal MainRibbonButton(Guid itemId, RibbonControlManager ribbonControlManager,string name, bool global)
            : base(itemId, ribbonControlManager,name,global) 
        {
        }

        /// <summary>
        /// 创建工具条均内部使用的DevExpress的工具条按钮对象
        /// </summary>
        /// <returns>DevExpress的工具条按钮对象</returns>
        protected override BarItem CreateBarItem()
        {
            // RealBarButtonItem casts RealBarItem to BarButtonItem, and that cast relies on the
            // real item being the BarButtonItem made here.
            return new BarButtonItem();
        }

        /// <summary>
        /// 按ID获取工具栏链接
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <returns>工具栏链接;没找到返回null</returns>
        protected override BarItemLink GetItemLink(Guid itemId)
        {
            // Without a popup there are no sub-command links, so nothing can match.
            if (_popupMenu == null)
            {
                return null;
            }

            // The direct cast throws InvalidCastException if the command registered under this ID
            // is not a MainRibbonButton.
            MainRibbonButton barItem = (MainRibbonButton)RibbonControlManager.RibbonCommands[itemId];
            if (barItem == null)
            {
                return null;
            }
            // Only the popup's links are searched, by reference to the sub-command's item, so
            // links on the toolbar or on other buttons are never returned.
            foreach (BarItemLink itemLink in _popupMenu.ItemLinks)
            {
                if (itemLink.Item == barItem.RealBarItem)
                {
                    return itemLink;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取按钮真实对象
        /// </summary>
        private BarButtonItem RealBarButtonItem 
        {
            get { return (BarButtonItem)RealBarItem; }
        }

        /// <summary>
        /// The index isn't range-checked here. The indexer checks it against the popup's link count
        /// before calling.
        /// </summary>
        protected override BarItem GetSubItem(int index) 
        {
            PopupMenu p = _popupMenu;
            if(p == null) 
            {
                return null;
            }
            return p.ItemLinks[index].Item;
        }

        /// <summary>
        /// 创建分组菜单对象
        /// </summary>
        private void CreatePopupMenu() 
        {
            // Created only once, because AddCommand calls this only while _popupMenu is null.
            _popupMenu = new PopupMenu();
            // Assigning the popup as DropDownControl is what attaches the sub-command menu to this
            // button.
            RealBarButtonItem.DropDownControl = _popupMenu;
        }

        /// <summary>
        /// 按钮样式
        /// </summary>
        public ButtonCommandStyle ButtonStyle 
        {
            get
            {
                // The two enums are converted by their underlying values, so each
                // ButtonCommandStyle value must match the BarButtonStyle value with the same
                // number.
                return (ButtonCommandStyle)RealBarButtonItem.ButtonStyle;
            }
            set
            {
                // The DevExpress property is written only when the style actually changes.
                if ((ButtonCommandStyle)RealBarButtonItem.ButtonStyle != value)
                {
                    RealBarButtonItem.ButtonStyle = (BarButtonStyle)value;
                }
            }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Checked
        {
            // The checked state lives on the command's Action, not on the BarButtonItem, so both
            // read and write go through it.
            get { return Action.Checked; }
            set { Action.Checked = value; }
        }

        /// <summary>
        /// 增加子按钮
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <param name="beforeItemId">前一个按钮ID;Guid.Empty表示在最后</param>
        /// <param name="beginGroup">是否与前一个按钮分组，分组显示</param>
        public override void AddCommand(Guid itemId, Guid beforeItemId, bool beginGroup)
        {
            // The popup is created before the ID is looked up, so the first AddCommand always
            // attaches a drop-down menu.
            if (_popupMenu == null)
            {
                CreatePopupMenu();
            }
            // Sub-commands must be registered MainRibbonButton instances. An unknown ID raises
            // ToolBarException.
            MainRibbonButton plugInBarButton = (MainRibbonButton)RibbonControlManager.RibbonCommands[itemId];
            if (plugInBarButton == null)
            {
                throw new ToolBarException(this, string.Format(Translate.DevExpress_Bar_Is_Not_Exists, itemId));
            }
            BarItemLink itemLink = null;
            // Guid.Empty, or a before-ID that isn't in this popup, makes AddItem append the
            // sub-command at the end of the menu.
            if (beforeItemId != Guid.Empty)
            {
                itemLink = GetItemLink(beforeItemId);
            }
            BarItemLink itemLink1 = itemLink != null ?
                _popupMenu.InsertItem(itemLink, plugInBarButton.RealBarItem) :
                                                  _popupMenu.AddItem(plugInBarButton.RealBarItem);
            if (itemLink1 != null)
            {
                // Setting BeginGroup starts a new group in the drop-down at this sub-command.
                itemLink1.BeginGroup = beginGroup;
            }
        }

        /// <summary>
        /// 删除子按钮
        /// </summary>
        /// <param name="itemId">插件ID</param>
        public override void RemoveCommand(Guid itemId)
        {
            if (_popupMenu == null)
            {
                return;
            }

            BarItemLink barItemLink = GetItemLink(itemId);
            if (barItemLink != null)
            {
                // Only the popup link is removed; the sub-command stays registered with the
                // manager.
                _popupMenu.RemoveLink(barItemLink);
            }
        }

        /// <summary>
        /// 清除子按钮
        /// </summary>
        public override void ClearCommands()
        {
            // Clears the links but keeps the popup attached as the drop-down, so Count becomes 0
            // and later AddCommand calls reuse this popup.
            _popupMenu?.ItemLinks.Clear();
        }


        /// <summary>
        /// 按索引获取插件工具条上的按钮
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns>工具条按钮,没找到返回null</returns>
        public override IPlugInRibbonCommand this[int index]
        {
            get
            {
                if (_popupMenu == null || index < 0 || index >= _popupMenu.ItemLinks.Count)
                {
                    return null;
                }
                BarItem barItem = GetSubItem(index);
                // The command is found by the bar item's Name, so only items whose Name is their
                // command key resolve.
                return RibbonControlManager.RibbonCommands[barItem.Name];
            }
        }

        /// <summary>
        /// 按钮个数
        /// </summary>
        public override int Count
        {
            get
            {
                // Reports 0 until the first AddCommand creates the popup.
                return _popupMenu == null ? 0 : _popupMenu.ItemLinks.Count;
            }
        }
    }
}
