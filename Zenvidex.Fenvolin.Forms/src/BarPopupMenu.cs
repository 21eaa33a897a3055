/*
 * Wraps one DevExpress popup menu per PlugInBarManager into which registered commands are linked
 * by Guid. It re-raises the menu's BeforePopup, Popup and CloseUp events as one event whose
 * PopupMenuEventArgs names the stage. Commands must already exist in the manager's CommandList:
 * the menu holds only links to their BarItems and finds them again by reference comparison.
 * Indexers map a link back to its command, and string overloads parse Guids and then call the Guid
 * versions.
 */
using System;
using System.ComponentModel;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    public class BarPopupMenu : IBarPopupMenu
    {
        private readonly PlugInBarManager _commandManager;
        private readonly DevExpress.XtraBars.PopupMenu _popupMenu;
        private EventHandler<PopupMenuEventArgs> _eventHandler;
        internal BarPopupMenu(PlugInBarManager commandManager)
        {
            _commandManager = commandManager;
            _popupMenu = new DevExpress.XtraBars.PopupMenu(_commandManager.BarManager);
            _popupMenu.BeforePopup += new CancelEventHandler(this.popupMenu_BeforePopup);
            _popupMenu.CloseUp += new System.EventHandler(this.popupMenu_CloseUp);
            _popupMenu.Popup += new System.EventHandler(this.popupMenu_Popup);
            _eventHandler = null;
        }
        /// <summary>
        /// BeforePopup is bound to a handler that takes plain EventArgs. The subscriber receives a
        /// new PopupMenuEventArgs rather than the CancelEventArgs, so it cannot cancel the popup
        /// through this event.
        /// </summary>
        public void popupMenu_BeforePopup(object sender, EventArgs e)
        {
            if (_eventHandler != null)
                _eventHandler(this, new PopupMenuEventArgs(PopupMenuEvent.BeforePopup));
        }
        public void popupMenu_Popup(object sender, EventArgs e)
        {
            if (_eventHandler != null)
                _eventHandler(this, new PopupMenuEventArgs(PopupMenuEvent.Popup));
        }
        public void popupMenu_CloseUp(object sender, EventArgs e)
        {
            if (_eventHandler != null)
                _eventHandler(this, new PopupMenuEventArgs(PopupMenuEvent.CloseUp));
        }
        public void ShowPopup(System.Drawing.Point p)
        {
            // An empty menu is never shown.
            if (_popupMenu.ItemLinks.Count > 0)
                _popupMenu.ShowPopup(p);
        }
        private DevExpress.XtraBars.BarItemLink GetItemLink(System.Guid itemID)
        {
            // Returns null when the id is not a registered command, or when that command is
            // registered but not linked in this menu. Otherwise it returns the first link whose
            // Item is the command's BarItem.
            BaseBarCommand plugInItem = (BaseBarCommand)_commandManager.CommandList[itemID];
            if (plugInItem == null)
                return null;
            foreach (DevExpress.XtraBars.BarItemLink itemLink in _popupMenu.ItemLinks)
                if (itemLink.Item == plugInItem.BarItem)
                    return itemLink;
            return null;
        }
        public void AddCommand(System.Guid itemID, System.Guid beforeItemID, bool beginGroup)
        {
            BaseBarCommand plugInItem = (BaseBarCommand)_commandManager.CommandList[itemID];
            // Adding an unregistered id throws a ToolBarException with a translated message that
            // contains the id.
            if (plugInItem == null)
                throw new ToolBarException(this, string.Format(
                            (string)(Data.Translate)"ItemHasn'tBeenRegistered",
                            itemID));
            DevExpress.XtraBars.BarItemLink beforeItemLink = null;

            // With an empty beforeItemID, or one not linked in this menu, the item is appended at
            // the end instead of being inserted.
            if (beforeItemID != System.Guid.Empty)
                beforeItemLink = GetItemLink(beforeItemID);

            DevExpress.XtraBars.BarItemLink itemLink = (beforeItemLink != null) ?
                        _popupMenu.InsertItem(beforeItemLink, plugInItem.BarItem) :
                        _popupMenu.AddItem(plugInItem.BarItem);
            // BeginGroup starts a new group at this link.
            if (itemLink != null)
                itemLink.BeginGroup = beginGroup;
        }
        public void RemoveCommand(System.Guid itemID)
        {
            DevExpress.XtraBars.BarItemLink itemLink = GetItemLink(itemID);
            if (itemLink != null)
                _popupMenu.RemoveLink(itemLink);
        }

        public event EventHandler<PopupMenuEventArgs> EventHandler
        {
            add
            {
                // Removing before adding keeps each delegate subscribed at most once, so
                // subscribing the same handler twice still gives one call per event.
                this._eventHandler -= value;
                this._eventHandler += value;
            }
            remove
            {
                this._eventHandler -= value;
            }
        }

        public IBarCommand this[System.Guid itemID]
        {
            get
            {
                // Returns a command only while it is linked in this menu, even if it is registered
                // elsewhere.
                if (GetItemLink(itemID) == null)
                    return null;
                else
                    return _commandManager.CommandList[itemID];
            }
        }

        public IBarCommand this[int index]
        {
            get
            {
                // An index out of range returns null instead of throwing.
                if ((index >= 0) && (index < _popupMenu.ItemLinks.Count))
                {
                    DevExpress.XtraBars.BarItem barItem = _popupMenu.ItemLinks[index].Item;
                    // The link's item is mapped back through FindPlugInBarCommand. Only
                    // BarButtonCommand and BarMenuCommand are returned; any other result gives
                    // null.
                    BaseBarCommand plugInItem = _commandManager.FindPlugInBarCommand(barItem);
                    if (plugInItem == null)
                        return null;
                    else
                    {
                        BarButtonCommand buttonItem =
                                    plugInItem as BarButtonCommand;
                        if (buttonItem != null)
                            return buttonItem;
                        BarMenuCommand menuItem =
                                    plugInItem as BarMenuCommand;
                        if (menuItem != null)
                            return menuItem;
                    }
                }
                return null;
            }
        }
        public int Count
        {
            // Counts every item link, so an index below Count can still yield null when its item
            // belongs to no registered command.
            get { return _popupMenu.ItemLinks.Count; }
        }
        public void AddCommand(System.Guid itemId, string beforeItemId, bool beginGroup)
        {
            this.AddCommand(itemId, MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }
        public void AddCommand(string itemId, System.Guid beforeItemId, bool beginGroup)
        {
            this.AddCommand(MainRibbonCommands.ToId(itemId), beforeItemId, beginGroup);
        }
        public void AddCommand(string itemId, string beforeItemId, bool beginGroup)
        {
            this.AddCommand(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }
        public void RemoveCommand(string itemId)
        {
            this.RemoveCommand(MainRibbonCommands.ToId(itemId));
        }
        public IBarCommand this[string index]
        {
            get { return this[MainRibbonCommands.ToId(index)]; }
        }
    }
}
