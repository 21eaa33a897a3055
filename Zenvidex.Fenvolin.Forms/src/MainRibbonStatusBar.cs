/*
 * Manages plug-in status-bar sections and a periodic update notification. Text and progress
 * sections are built from the manager and their placement arguments, then recorded in a list keyed
 * by the GUID's string form. RemoveSection takes the section's link off the status bar, drops the
 * list entry, and removes the item from the ribbon's Items. The Update event is backed by a
 * private delegate and a Windows Forms timer ticking every 200 ms. The timer runs only while at
 * least one handler is attached.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 状态栏
    /// </summary>
    class MainRibbonStatusBar : IStatusBar
    {
        /// <summary>
        /// 标题工具条管理器
        /// </summary>
        private readonly RibbonControlManager _ribbonControlManager;

        /// <summary>
        /// 定时器
        /// </summary>
        private Timer _timer;

        /// <summary>
        /// 定时器通知
        /// </summary>
        private EventHandler _timerNotify;

        /// <summary>
        /// 状态条列表
        /// </summary>
        private readonly ObjectList<BaseMainStatusSection> _itemList = new ObjectList<BaseMainStatusSection>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ribbonControlManager">标题工具条管理器</param>
        internal MainRibbonStatusBar(RibbonControlManager ribbonControlManager)
        {
            // The status bar is always reached through this manager's RibbonControl. No separate
            // reference to the status bar is kept.
            _ribbonControlManager = ribbonControlManager;
        }

        /// <summary>
        /// 状态栏
        /// </summary>
        internal RibbonStatusBar RealRibbonStatusBar
        {
            get { return _ribbonControlManager.RibbonControl.StatusBar; }
        }

        /// <summary>
        /// 定时器事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件参数</param>
        private void TimerTickHandler(object sender, EventArgs e)
        {
            // A Windows Forms timer raises Tick on the UI thread, so handlers can touch controls
            // directly. The sender is this status bar, not the timer.
            _timerNotify?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// 按ID获取工具栏链接
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <returns>工具栏链接;没找到返回null</returns>
        internal BarItemLink GetItemLink(Guid itemId)
        {
            // Only sections recorded in the list are considered. An unknown ID returns null before
            // any scan.
            BaseMainStatusSection barItem = (BaseMainStatusSection)this[itemId];
            if (barItem == null)
            {
                return null;
            }

            // The status-bar links are scanned by reference to the section's item, and the first
            // match is returned.
            foreach (BarItemLink itemLink in RealRibbonStatusBar.ItemLinks)
            {
                if (itemLink.Item == barItem.RealBarItem)
                {
                    return itemLink;
                }
            }
            return null;
        }

        /// <summary>
        /// 按ID获取状态条
        /// </summary>
        /// <param name="itemId">状态条ID</param>
        /// <returns>状态条;没找到返回null</returns>
        public IStatusSection this[Guid itemId]
        {
            get
            {
                // The key is checked first, so a missing ID returns null instead of reaching the
                // list's indexer.
                return _itemList.Contains(itemId.ToString()) ? _itemList[itemId.ToString()] : null;
            }
        }

        /// <summary>
        /// 状态条个数
        /// </summary>
        public int Count
        {
            // Counts every status-bar link, including items that were not added as plug-in
            // sections.
            get { return _ribbonControlManager.RibbonControl.StatusBar.ItemLinks.Count; }
        }

        /// <summary>
        /// 增加文本状态条
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <param name="beforeItemId">前一个状态条ID;Guid.Empty表示在最后</param>
        /// <param name="caption">插件标题文字</param>
        /// <param name="beginGroup">插件是否独自分组显示</param>
        /// <param name="shared">插件是否多个实例共享</param>
        /// <returns>状态条插件</returns>
        public ITextStaticSection AddTextStatusSection(Guid itemId, Guid beforeItemId, string caption, bool beginGroup, bool shared)
        {
            // The section is built with the manager and its placement arguments, then recorded in
            // the list under its ID.
            MainTextStatusSection mainTextStatusSection = new MainTextStatusSection(_ribbonControlManager, itemId, beforeItemId, caption, beginGroup, shared);
            _itemList.Add(mainTextStatusSection);
            return mainTextStatusSection;
        }

        /// <summary>
        /// 增加进度条状态条
        /// </summary>
        /// <param name="itemId">插件ID</param>
        /// <param name="beforeItemId">前一个状态条ID;Guid.Empty表示在最后</param>
        /// <param name="caption">插件标题文字</param>
        /// <param name="beginGroup">插件是否独自分组显示</param>
        /// <param name="shared">插件是否多个实例共享</param>
        /// <returns>状态条插件</returns>
        public IProgressBarSection AddProgressBarSection(Guid itemId, Guid beforeItemId, string caption, bool beginGroup, bool shared)
        {
            MainProgressBarStatusSection plugInBarProgressBarEditItem = new MainProgressBarStatusSection(_ribbonControlManager, itemId, beforeItemId, caption, beginGroup, shared);
            _itemList.Add(plugInBarProgressBarEditItem);
            return plugInBarProgressBarEditItem;
        }

        /// <summary>
        /// 移除状态条
        /// </summary>
        /// <param name="itemId">状态条ID</param>
        public void RemoveSection(Guid itemId)
        {           
            string key = itemId.ToString();
            if (_itemList.Contains(key))
            {
                BaseMainStatusSection sb = _itemList[key];
                BarItemLink barItemLink = null;
                // The scan stops at the first link whose item is this section's item.
                foreach (BarItemLink itemlink in _ribbonControlManager.RibbonControl.StatusBar.ItemLinks)
                {
                    if (itemlink.Item == sb.RealBarItem)
                    {
                        barItemLink = itemlink;
                        break;
                    }
                }
                // A section can be in the list without a status-bar link. The list entry and the
                // ribbon item are removed either way.
                if (barItemLink != null)
                {
                    _ribbonControlManager.RibbonControl.StatusBar.ItemLinks.Remove(barItemLink);
                }
                _itemList.Remove(key);
                // The item is removed from the control's Items as well, so it doesn't stay in the
                // ribbon after its link is gone.
                _ribbonControlManager.RibbonControl.Items.Remove(sb.RealBarItem);
            }               
        }

        /// <summary>
        /// 定时器通知
        /// </summary>
        public event EventHandler Update
        {
            add
            {
                // Removing before adding means a handler subscribed twice is still called once per
                // tick. For example, adding H twice leaves the list as just H.
                _timerNotify -= value;
                _timerNotify += value;
                if (_timer == null)
                {
                    // The timer is created on the first subscription. A 200 ms interval gives
                    // about five Update notifications per second.
                    _timer = new Timer { Interval = 200 };
                    _timer.Tick += TimerTickHandler;
                }
                // Enabled whenever at least one handler is attached, which also restarts a timer
                // that was stopped earlier.
                _timer.Enabled = _timerNotify != null;
            }
            remove
            {
                _timerNotify -= value;
                if (_timer != null)
                {
                    // When the last handler is removed, the delegate becomes null and the timer
                    // stops. The timer object is kept for reuse by a later subscription.
                    _timer.Enabled = _timerNotify != null;
                }
            }
        }

        /// <summary>
        /// 清除状态条
        /// </summary>
        public void ClearSections()
        {
            // RemoveSection always drops _itemList[0], so each pass shortens the list by one until
            // it is empty.
            while (_itemList.Count > 0)
            {
                RemoveSection(_itemList[0].ItemId);
            }
        }
    }
}
