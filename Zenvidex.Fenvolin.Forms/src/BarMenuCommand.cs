/*
 * Implements a submenu command backed by a BarSubItem whose ItemLinks hold other registered
 * commands. Unlike the drop-down button, the sub-item always has a link collection, so no lazy
 * creation or null checks are needed. Opening and closing the submenu are forwarded to
 * InternalEventHandler as BarCommandEventArgsCode. Adding, inserting, finding and removing links
 * follow the same Guid-to-BarItem lookup through the manager's CommandList.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraBars;

namespace Zenvidex.Fenvolin.Forms
{
    sealed class BarMenuCommand : BaseBarCommand, IMenuBarCommand
    {
        internal BarMenuCommand(IBaseToolList ownerList, Guid itemId, PlugInBarManager commandManager, BarCategory plugInBarCategory, string name, bool global)
            : base(ownerList, itemId, commandManager, plugInBarCategory, name, global)
        {
            // The BarItem comes from CreateBarItem below, which always builds a BarSubItem, so
            // both handlers are attached at construction.
            if (BarItem is BarSubItem)
            {
                ((BarSubItem)BarItem).Popup += BarMenuCommand_Popup;
                ((BarSubItem)BarItem).CloseUp += BarMenuCommand_CloseUp;
            }
        }

        private void BarMenuCommand_CloseUp(object sender, EventArgs e)
        {
            // The event is forwarded only when someone has subscribed to InternalEventHandler;
            // otherwise the submenu's event is dropped.
            if (InternalEventHandler != null)
            {
                InternalEventHandler(this, new BarCommandEventArgsCode(BarCommandEventType.CloseUp));
            }
        }

        private void BarMenuCommand_Popup(object sender, EventArgs e)
        {
            if (InternalEventHandler != null)
            {
                InternalEventHandler(this, new BarCommandEventArgsCode(BarCommandEventType.Popup));
            }
        }

        protected override BarItem CreateBarItem(string caption)
        {
            var barSubItem = new BarSubItem(PlugInBarManager.BarManager, caption);
            barSubItem.CategoryGuid = PlugInBarCategory.ItemId;
            barSubItem.SetSuperTip(string.Empty);
            return barSubItem;
        }

        protected override BarItemLink GetItemLink(Guid itemId)
        {
            var barCommand = (BaseBarCommand)PlugInBarManager.CommandList[itemId];

            if (barCommand != null)
            {
                // Links are found by comparing BarItem references with the command's own item. An
                // ID that is unknown to CommandList, or not linked here, yields null.
                var each = ((BarSubItem)BarItem).ItemLinks;

                int count = each.Count;

                // 直接通过Barltem取得BarlternLink
                for (int i = 0; i < count; i++)
                {
                    var eachLink = each[i];
                    if (eachLink.Item == barCommand.BarItem)
                    {
                        return eachLink;
                    }
                }
            }

            return null;
        }

        protected override int SubItemCount()
        {
            // The count covers every link in the submenu, including nested submenus, and each link
            // counts as one.
            return ((BarSubItem)BarItem).ItemLinks.Count;
        }

        protected override BarItem GetSubItem(int index)
        {
            return ((BarSubItem)BarItem).ItemLinks[index].Item;
        }

        #region IMenuBarCommand Members

        public override void AddCommand(Guid itemId, Guid beforeItemId, bool beginGroup)
        {
            // A menu may not contain itself. For example, adding this command's own Guid throws
            // ToolBarException before CommandList is consulted.
            if (ItemId.ToString() == itemId.ToString())
            {
                throw new ToolBarException(this, string.Format(Translate.Message(277), ItemId, itemId));
            }

            var command = (BaseBarCommand)PlugInBarManager.CommandList[itemId];

            if (command == null)
            {
                throw new ToolBarException(this, string.Format(Translate.Message(236), itemId));
            }

            BarItemLink before = null;

            if (beforeItemId != Guid.Empty)
            {
                before = GetItemLink(beforeItemId);
            }

            // When beforeItemId is Guid.Empty or is not linked in this submenu, the command is
            // appended at the end.
            BarItemLink barItemLink = (before != null) ? ((BarSubItem)BarItem).InsertItem(before, command.BarItem) : ((BarSubItem)BarItem).AddItem(command.BarItem);

            if (barItemLink != null)
            {
                barItemLink.BeginGroup = beginGroup;
            }
        }

        public void AddCommand(string itemId, string beforeItemId, bool beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        public void AddCommand(Guid itemId, string beforeItemId, bool beginGroup)
        {
            AddCommand(itemId, MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        public void AddCommand(string itemId, Guid beforeItemId, bool beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), beforeItemId, beginGroup);
        }

        public void RemoveCommand(string itemId)
        {
            RemoveCommand(MainRibbonCommands.ToId(itemId));
        }

        public IBarCommand this[string index]
        {
            get { return this[MainRibbonCommands.ToId(index)]; }
        }

        public override void RemoveCommand(Guid itemId)
        {
            // Removing an ID that is not linked here does nothing; the command itself stays
            // registered in CommandList.
            var itemLink = GetItemLink(itemId);

            if (itemLink != null)
            {
                ((BarSubItem)BarItem).RemoveLink(itemLink);
            }
        }

        /// <summary>
        /// Clears all links but keeps the sub-item and its Popup and CloseUp handlers.
        /// </summary>
        public void ClearCommands()
        {
            ((BarSubItem)BarItem).ItemLinks.Clear();
        }

        #endregion
    }
}
