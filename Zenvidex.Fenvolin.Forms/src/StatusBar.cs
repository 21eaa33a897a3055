/*
 * Builds the window's status bar on a DevExpress Bar and keeps its sections in the inherited item
 * list. New sections and separators go before an existing section, or at the end when there is
 * none. Subscribers to Update are signalled by a timer that runs only while at least one handler
 * is attached.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraBars;

namespace Zenvidex.Fenvolin.Forms
{
    class StatusBar : BaseItemList<StatusSection>
    {
        readonly Bar _statusBar;
        Timer _timer;
        EventHandler _timerNotify;

        internal StatusBar(PlugInBarManager commandManager, string name)
            : base(commandManager)
        {

            _statusBar = new Bar(PlugInBarManager.BarManager, name) { Text = name };
            // Makes this bar the bar manager's status bar.
            PlugInBarManager.BarManager.StatusBar = _statusBar;
        }

        internal Bar ToolBar => _statusBar;

        void TimerTickHandler(object sender, EventArgs e)
        {
            if (_timerNotify != null)
            {
                _timerNotify(this as IStatusBar, new EventArgs());
            }
        }

        public IStatusSection this[Guid itemID] => base[itemID];

        public IStatusSection this[int index] => base[index];


        BarItemLink GetItemLink(Guid itemID)
        {
            // Returns null when no section has this id; otherwise the bar's links are searched in
            // order for the one showing this section's item.
            StatusSection item = (StatusSection)this[itemID];
            if (null == item)
            {
                return null;
            }
            foreach (BarItemLink link in _statusBar.ItemLinks)
            {
                if (link.Item == item.BarItem)
                {
                    return link;
                }
            }
            return null;
        }

        IStatusSection AddStatusSection(Guid itemID, Guid beforeItemID, bool shared, bool isSeparator)
        {
            StatusSection newItem = new StatusSection(ItemList, itemID, PlugInBarManager, shared, isSeparator);

            BarItemLink beforeBarItemLink = null;
            // With an empty or unknown beforeItemID, no link is found and the new item is
            // appended. For example, if the sections are A and B, passing B's id inserts before B,
            // while Guid.Empty appends after B.
            if (Guid.Empty != beforeItemID)
            {
                beforeBarItemLink = GetItemLink(beforeItemID);
            }

            if (null != beforeBarItemLink)
            {
                _statusBar.InsertItem(beforeBarItemLink, newItem.BarItem);
            }
            else
            {
                _statusBar.AddItem(newItem.BarItem);
            }
            return newItem;
        }

        #region 实现了IStatusBar接口
        public IStatusSection AddSection(Guid itemID, Guid beforeItemID, bool shared)
        {
            return AddStatusSection(itemID, beforeItemID, shared, false);
        }

        public IStatusSection AddSeparator(Guid itemID, Guid beforeItemID, bool shared)
        {
            return AddStatusSection(itemID, beforeItemID, shared, true);
        }

        public event EventHandler Update
        {
            add
            {
                // Removing first means a handler that is added twice is still called only once per
                // tick.
                _timerNotify -= value;
                _timerNotify += value;

                if (null == _timer)
                {
                    // Created on first subscription; 200 ms gives five ticks a second, raised on
                    // the UI thread.
                    _timer = new Timer { Interval = 200 };
                    _timer.Tick += TimerTickHandler;
                }
                _timer.Enabled = (null != _timerNotify);
            }
            remove
            {
                _timerNotify -= value;
                if (null != _timer)
                {
                    // Stops ticking once the last handler leaves, but the timer is kept for later
                    // subscribers.
                    _timer.Enabled = (null != _timerNotify);
                }
            }
        }

        public void ClearSection()
        {
            // Always removes the first entry by its id; the loop ends only when ItemList is empty.
            while (this.ItemList.Count > 0)
            {
                RemoveSection(this.ItemList[0].ItemId);
            }
        }
        #endregion
    }
}
