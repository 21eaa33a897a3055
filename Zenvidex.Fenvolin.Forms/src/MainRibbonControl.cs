/*
 * Exposes two DevExpress menus to plug-ins through one command model: the ribbon's application
 * drop-down menu and a context popup menu owned by this code. Commands are never created here.
 * Each one is looked up by id in the manager's RibbonCommands registry, and its RealBarItem is
 * linked into or unlinked from the menu's ItemLinks. Both classes use the same pattern: a private
 * GetItemLink lookup that the add, remove and indexer members rely on. MainPopupMenu also relays
 * the DevExpress popup's open and close events to plug-in subscribers as PopupMenuEventArgs.
 */
using System;
using System.Linq.Expressions;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Adapts the ribbon's application button drop-down, which RealApplicationMenu casts to
    /// ApplicationMenu on each access, so the ribbon must be configured with that control type.
    /// </summary>
    internal class MainApplicationMenu : IPlugInApplicationMenu
    {
        private readonly RibbonControlManager _ribbonControlManager;

        internal MainApplicationMenu(RibbonControlManager ribbonControlManager)
        {
            _ribbonControlManager = ribbonControlManager;
        }

        private ApplicationMenu RealApplicationMenu { get => (ApplicationMenu)_ribbonControlManager.RibbonControl.ApplicationButtonDropDownControl; }

        /// <summary>
        /// Finds this menu's link for a registered command by scanning ItemLinks for a link whose
        /// Item is the command's RealBarItem, and returns the first match. It returns null both for
        /// an unregistered id and for a registered command that is not in this menu.
        /// </summary>
        private BarItemLink GetItemLink(Guid itemId)
        {
            BaseRibbonCommand ribbonCommand = (BaseRibbonCommand)_ribbonControlManager.RibbonCommands[itemId];
            if (ribbonCommand == null)
            {
                return null;
            }

            foreach (BarItemLink barItemLink in RealApplicationMenu.ItemLinks)
            {
                if (barItemLink.Item == ribbonCommand.RealBarItem)
                {
                    return barItemLink;
                }
            }
            return null;
        }

        /// <summary>
        /// Links a registered command into the menu, or throws ToolBarException if the id is
        /// unknown. Guid.Empty, or a before-id that is not in this menu, falls back to appending at
        /// the end. For example, with links [A, B], adding C before B gives [A, C, B], while adding
        /// C before an absent X gives [A, B, C].
        /// </summary>
        public void AddCommand(Guid itemId, Guid beforeItemId, bool beginGroup)
        {
            BaseRibbonCommand ribbonCommand = (BaseRibbonCommand)_ribbonControlManager.RibbonCommands[itemId];
            if (ribbonCommand == null)
            {
                throw new ToolBarException(this, string.Format((string)(Translate)"禁止对不存在的工具栏进行操作!({0})", itemId));
            }

            BarItemLink beforeBarItemLink = null;
            if (beforeItemId != Guid.Empty)
            {
                beforeBarItemLink = GetItemLink(beforeItemId);
            }

            BarItemLink barItemLink = beforeBarItemLink != null ?
                RealApplicationMenu.ItemLinks.Insert(beforeBarItemLink, ribbonCommand.RealBarItem) :
                RealApplicationMenu.ItemLinks.Add(ribbonCommand.RealBarItem);
            // beginGroup sets BeginGroup on the new link, which starts a new visual group at that
            // item.
            if (barItemLink != null)
            {
                barItemLink.BeginGroup = beginGroup;
            }
        }

        /// <summary>
        /// The string overloads parse with new Guid, so a malformed or null id string throws before
        /// any lookup; to append, callers use a Guid overload with Guid.Empty.
        /// </summary>
        public void AddCommand(Guid itemId, string beforeItemId, bool beginGroup)
        {
            AddCommand(itemId, MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        public void AddCommand(string itemId, Guid beforeItemId, bool beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), beforeItemId, beginGroup);
        }

        public void AddCommand(string itemId, string beforeItemId, bool beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        /// <summary>
        /// Unlinking only detaches the bar item from this menu; the command stays in
        /// RibbonCommands. An id that is unknown or not in the menu is ignored silently.
        /// </summary>
        public void RemoveCommand(Guid itemId)
        {
            BarItemLink barItemLink = GetItemLink(itemId);
            if (barItemLink != null)
            {
                RealApplicationMenu.ItemLinks.Remove(barItemLink);
            }
        }

        public void RemoveCommand(string itemId)
        {
            RemoveCommand(MainRibbonCommands.ToId(itemId));
        }

        /// <summary>
        /// Returns the command only while it is linked into this menu; a registered command that is
        /// not in the menu yields null.
        /// </summary>
        public IPlugInRibbonCommand this[Guid itemId]
        {
            get
            {
                BaseRibbonCommand ribbonCommand = (BaseRibbonCommand)_ribbonControlManager.RibbonCommands[itemId];
                if (ribbonCommand == null || GetItemLink(itemId) == null)
                {
                    return null;
                }

                return ribbonCommand;
            }
        }

        /// <summary>
        /// An index outside 0 to Count-1 yields null rather than throwing; otherwise the command is
        /// resolved through the linked bar item's Name.
        /// </summary>
        public IPlugInRibbonCommand this[int index]
        {
            get
            {
                if (index < 0 || index >= RealApplicationMenu.ItemLinks.Count)
                {
                    return null;
                }

                BarItem barItem = RealApplicationMenu.ItemLinks[index].Item;
                return _ribbonControlManager.RibbonCommands[barItem.Name];
            }
        }

        public IPlugInRibbonCommand this[string itemId] { get => this[MainRibbonCommands.ToId(itemId)]; }

        public int Count { get => RealApplicationMenu.ItemLinks.Count; }
    }

    /// <summary>
    /// Owns a PopupMenu attached to the main ribbon, so its lifetime and contents belong to this
    /// adapter rather than to the ribbon itself.
    /// </summary>
    internal class MainPopupMenu : IMainPopupMenu
    {
        private readonly RibbonControlManager _ribbonControlManager;
        private readonly PopupMenu _popupMenu;

        private EventHandler<PopupMenuEventArgs> _eventHandler = null;
        /// <summary>
        /// The add accessor removes the handler before adding it, so subscribing the same delegate
        /// twice still results in one call per event.
        /// </summary>
        public event EventHandler<PopupMenuEventArgs> EventHandler
        {
            add
            {
                _eventHandler -= value;
                _eventHandler += value;
            }
            remove
            {
                _eventHandler -= value;
            }
        }

        /// <summary>
        /// The three DevExpress events are wired here once and each is forwarded to subscribers
        /// with the matching PopupMenuEvent value.
        /// </summary>
        internal MainPopupMenu(RibbonControlManager ribbonControlManager)
        {
            _ribbonControlManager = ribbonControlManager;

            _popupMenu = new PopupMenu
            {
                Ribbon = ribbonControlManager.RibbonControl
            };
            _popupMenu.BeforePopup += popupMenu_BeforePopup;
            _popupMenu.CloseUp += popupMenu_CloseUp;
            _popupMenu.Popup += popupMenu_Popup;
        }

        private void popupMenu_BeforePopup(object sender, EventArgs e)
        {
            _eventHandler?.Invoke(this, new PopupMenuEventArgs(PopupMenuEvent.BeforePopup));
        }

        private void popupMenu_Popup(object sender, EventArgs e)
        {
            _eventHandler?.Invoke(this, new PopupMenuEventArgs(PopupMenuEvent.Popup));
        }

        private void popupMenu_CloseUp(object sender, EventArgs e)
        {
            _eventHandler?.Invoke(this, new PopupMenuEventArgs(PopupMenuEvent.CloseUp));
        }

        /// <summary>
        /// An empty menu is never shown, so BeforePopup, Popup and CloseUp do not fire for it;
        /// items must be added before ShowPopup is called.
        /// </summary>
        public void ShowPopup(Point p)
        {
            if (_popupMenu.ItemLinks.Count > 0)
            {
                _popupMenu.ShowPopup(p);
            }
        }

        private BarItemLink GetItemLink(Guid itemId)
        {
            BaseRibbonCommand ribbonCommand = (BaseRibbonCommand)_ribbonControlManager.RibbonCommands[itemId];
            if (ribbonCommand == null)
            {
                return null;
            }

            foreach (BarItemLink barItemLink in _popupMenu.ItemLinks)
            {
                if (barItemLink.Item == ribbonCommand.RealBarItem)
                {
                    return barItemLink;
                }
            }
            return null;
        }

        /// <summary>
        /// Works the same way as the application menu: an unknown command id throws, and a missing
        /// or empty before-id appends the item at the end.
        /// </summary>
        public void AddCommand(Guid itemId, Guid beforeItemId, bool beginGroup)
        {
            BaseRibbonCommand ribbonCommand = (BaseRibbonCommand)_ribbonControlManager.RibbonCommands[itemId];
            if (ribbonCommand == null)
            {
                throw new ToolBarException(this, string.Format((string)(Translate)"禁止对不存在的工具栏进行操作!({0})", itemId));
            }

            BarItemLink beforeBarItemLink = null;
            if (beforeItemId != Guid.Empty)
            {
                beforeBarItemLink = GetItemLink(beforeItemId);
            }

            BarItemLink barItemLink = beforeBarItemLink != null ?
                _popupMenu.InsertItem(beforeBarItemLink, ribbonCommand.RealBarItem) :
                _popupMenu.AddItem(ribbonCommand.RealBarItem);
            if (barItemLink != null)
            {
                barItemLink.BeginGroup = beginGroup;
            }
        }

        public void AddCommand(Guid itemId, string beforeItemId, bool beginGroup)
        {
            AddCommand(itemId, MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        public void AddCommand(string itemId, Guid beforeItemId, bool beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), beforeItemId, beginGroup);
        }

        public void AddCommand(string itemId, string beforeItemId, bool beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        /// <summary>
        /// RemoveLink detaches the item from this popup only; the command stays registered and can
        /// be added again later.
        /// </summary>
        public void RemoveCommand(Guid itemId)
        {
            BarItemLink barItemLink = GetItemLink(itemId);
            if (barItemLink != null)
            {
                _popupMenu.RemoveLink(barItemLink);
            }
        }

        public void RemoveCommand(string itemId)
        {
            RemoveCommand(MainRibbonCommands.ToId(itemId));
        }

        public IPlugInRibbonCommand this[Guid itemId]
        {
            get
            {
                if (GetItemLink(itemId) == null)
                {
                    return null;
                }

                return _ribbonControlManager.RibbonCommands[itemId];
            }
        }

        /// <summary>
        /// An out-of-range index returns null; otherwise the command is found through the Name of
        /// the bar item at that position.
        /// </summary>
        public IPlugInRibbonCommand this[int index]
        {
            get
            {
                if (_popupMenu == null || index < 0 || index >= _popupMenu.ItemLinks.Count)
                {
                    return null;
                }

                BarItemLink barItemLink = _popupMenu.ItemLinks[index];
                return _ribbonControlManager.RibbonCommands[barItemLink.Item.Name];
            }
        }

        public IPlugInRibbonCommand this[string itemId] { get => this[MainRibbonCommands.ToId(itemId)]; }

        public int Count { get => _popupMenu != null ? _popupMenu.ItemLinks.Count : 0; }
    }
}
