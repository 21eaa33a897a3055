/*
 * Implements a toolbar button that can open a drop-down menu of other registered commands. The
 * PopupMenu is created lazily, either when the first command is added or when the first Popup
 * handler is attached, and it is then set as the button's DropDownControl. Every method that reads
 * or edits the menu first checks whether it exists, so an empty button reports no sub-items and
 * ignores removals. Commands are looked up in the manager's shared CommandList by Guid. Their
 * existing BarItem is linked into the menu, so the same item can appear in several places.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraBars;

namespace Zenvidex.Fenvolin.Forms
{
    sealed class BarButtonCommand : BaseBarCommand, IButtonBarCommand
    {
        /// <summary>
        /// 命令的按钮显示风格
        /// </summary>
        private ButtonCommandStyle _btnCommandStyle;

        /// <summary>
        /// Stays null until CreatePopupMenu runs; null means the button has no drop-down yet.
        /// </summary>
        private PopupMenu _popupMenu;

        internal BarButtonCommand(IBaseToolList ownerList, Guid itemId, PlugInBarManager commandManager, BarCategory plugInBarCategory, string caption, bool global)
            : base(ownerList, itemId, commandManager, plugInBarCategory, caption, global)
        {
        }

        /// <summary>
        /// The BarButtonItem casts elsewhere in this class rely on this being the item type.
        /// CategoryGuid is the owning BarCategory's ItemId, the same Guid that BarCategory gives
        /// its BarManagerCategory.
        /// </summary>
        protected override BarItem CreateBarItem(string caption)
        {
            var barItem = new BarButtonItem(PlugInBarManager.BarManager, caption);
            barItem.CategoryGuid = PlugInBarCategory.ItemId;
            barItem.SetSuperTip(string.Empty);
            return barItem;
        }

        protected override BarItem GetSubItem(int index)
        {
            if (_popupMenu == null)
            {
                return null;
            }
            else
            {
                return _popupMenu.ItemLinks[index].Item;
            }
        }

        #region IButtonBarCommand Members

        /// <summary>
        /// 获取或者设置控件的选中状态
        /// </summary>
        public bool Checked
        {
            get { return Action.Checked; }
            set { Action.Checked = value; }
        }

        /// <summary>
        /// 获取或设置按钮显示风格
        /// </summary>
        public ButtonCommandStyle ButtonStyle
        {
            get { return _btnCommandStyle; }
            set
            {
                // The BarItem is written only when the stored style changes, so repeated
                // assignments of the same value do nothing.
                if (_btnCommandStyle != value)
                {
                    _btnCommandStyle = value;
                    ((BarButtonItem)BarItem).ButtonStyle = (BarButtonStyle)Enum.Parse(typeof(BarButtonStyle), value.ToString());
                }
            }
        }

        protected override BarItemLink GetItemLink(Guid itemId)
        {
            if (_popupMenu == null)
            {
                return null;
            }

            var barCommand = (BaseBarCommand)PlugInBarManager.CommandList[itemId];

            if (barCommand == null)
            {
                return null;
            }
            else
            {
                var each = _popupMenu.ItemLinks;
                int count = each.Count;

                // 直接通过Barltem取得BarlternLink
                for (int i = 0; i < count; i++)
                {
                    var eachLink = each[i];
                    // Links are matched by BarItem reference, because a menu link holds the
                    // command's own BarItem rather than a copy of it.
                    if (eachLink.Item == barCommand.BarItem)
                    {
                        return eachLink;
                    }
                }
                return null;
            }
        }

        protected override int SubItemCount()
        {
            return _popupMenu == null ? 0 : _popupMenu.ItemLinks.Count;
        }

        public override void AddCommand(Guid itemId, Guid beforeItemId, bool beginGroup)
        {
            // Adding a command creates the drop-down on demand, so the first AddCommand call turns
            // a plain button into a drop-down button.
            if (_popupMenu == null)
            {
                CreatePopupMenu();
            }

            var command = (BaseBarCommand)PlugInBarManager.CommandList[itemId];

            if (command == null)
            {
                throw new ToolBarException(this, string.Format(Translate.Message(236), itemId));
            }

            BarItemLink before = null;

            // Guid.Empty means "append at the end". A beforeItemId that is not linked in this menu
            // also yields null, so the command is appended rather than rejected.
            if (beforeItemId != Guid.Empty)
            {
                before = GetItemLink(beforeItemId);
            }

            // For example, if the menu holds commands A and B and beforeItemId is B, the new
            // command is inserted between A and B.
            BarItemLink barItemLink = (before != null) ? _popupMenu.InsertItem(before, command.BarItem) : _popupMenu.AddItem(command.BarItem);

            if (barItemLink != null)
            {
                barItemLink.BeginGroup = beginGroup;
            }
        }

        public void AddCommand(string itemId, string beforeItemId, bool beginGroup)
        {
            // new Guid throws FormatException for text that is not a GUID, so the string overloads
            // can fail before any menu change is made.
            AddCommand(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        public void RemoveCommand(string itemId)
        {
            RemoveCommand(MainRibbonCommands.ToId(itemId));
        }

        public IBarCommand this[string index]
        {
            get { return this[MainRibbonCommands.ToId(index)]; }
        }

        public void AddCommand(Guid itemId, string beforeItemId, bool beginGroup)
        {
            AddCommand(itemId, MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        public void AddCommand(string itemId, Guid beforeItemId, bool beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), beforeItemId, beginGroup);
        }

        private void CreatePopupMenu()
        {
            // Attaching the menu as DropDownControl is what makes the button show it; the menu is
            // created only here.
            _popupMenu = new PopupMenu(PlugInBarManager.BarManager);
            ((BarButtonItem)BarItem).DropDownControl = _popupMenu;
        }

        public override void RemoveCommand(Guid itemId)
        {
            // A button without a menu has nothing to remove, so the call returns quietly.
            if (_popupMenu == null)
            {
                return;
            }

            BarItemLink itemLink = GetItemLink(itemId);

            if (itemLink != null)
            {
                _popupMenu.RemoveLink(itemLink);
            }
        }

        public void ClearCommands()
        {
            if (_popupMenu != null)
            {
                // Only the links are cleared: the menu stays attached, and the commands remain in
                // CommandList.
                _popupMenu.ItemLinks.Clear();
            }
        }

        public event CancelEventHandler Popup
        {
            add
            {
                // Creating the menu here lets listeners subscribe before any command is added, so
                // BeforePopup can fill the menu the first time it opens.
                if (_popupMenu == null)
                {
                    CreatePopupMenu();
                }
                _popupMenu.BeforePopup += value;
            }
            remove
            {
                // If no handler was ever attached, no menu exists and there is nothing to
                // unsubscribe.
                if (_popupMenu != null)
                {
                    _popupMenu.BeforePopup -= value;
                }
            }
        }

        public void ShowPopupMenu()
        {
            // The menu opens at the current mouse position; without a menu the call does nothing.
            if (_popupMenu != null)
            {
                _popupMenu.ShowPopup(Cursor.Position);
            }
        }

        #endregion
    }
}
