/*
 * Wraps one DevExpress ribbon page group so add-ins can place registered ribbon commands into it
 * by Guid. The constructor creates the real RibbonPageGroup and puts it into the owning page's
 * real group collection, either before an existing sibling group or at the end. Commands are never
 * created here: every operation resolves the Guid through the manager's RibbonCommands registry
 * and then works on the group's ItemLinks. A command must be registered before it can be added,
 * and removing it here only unlinks it from this group.
 */
using System;
using DevExpress.XtraBars;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;
using DevExpress.XtraBars.Ribbon;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    internal class MainRibbonPageGroup : IPlugInRibbonPageGroup, IObjectListItem
    {
        private readonly MainRibbonPage _page;
        private readonly RibbonPageGroup _realPageGroup;
        private Guid _itemId;

        internal MainRibbonPageGroup(MainRibbonPage page, Guid itemId, Guid beforeItemId, string name)
        {
            _page = page;
            _itemId = itemId;
            // The real group's Name is the Guid's string form, so the DevExpress object can be
            // matched back to this wrapper's ItemId.
            _realPageGroup = new RibbonPageGroup { Name = _itemId.ToString(), ShowCaptionButton = false };
            SetCaption(name, true);
            // Inserting before a sibling needs the sibling's real group and its current index. If
            // beforeItemId is empty or not a group of this page, the new group is appended. The
            // wrapper is not yet in the page's group list here, so it can never find itself.
            if (beforeItemId != Guid.Empty && ((MainRibbonPageGroups)_page.Groups).Contains(beforeItemId))
            {
                var index = page.RealGroups.IndexOf(((MainRibbonPageGroup)_page.Groups[beforeItemId]).RealPageGroup);
                _page.RealGroups.Insert(index, _realPageGroup);
            }
            else
                _page.RealGroups.Add(_realPageGroup);
        }

        internal RibbonPageGroup RealPageGroup { get { return _realPageGroup; } }

        internal RibbonControlManager RibbonControlManager { get { return _page.RibbonControlManager; } }

        /// <summary>
        /// Returns this group's link for a registered command by comparing each link's Item
        /// reference with the command's RealBarItem. It returns null if the Guid is unregistered or
        /// the command is not placed in this group. The search is linear in the number of links.
        /// </summary>
        private BarItemLink GetItemLink(Guid itemId)
        {
            var command = (BaseRibbonCommand)RibbonControlManager.RibbonCommands[itemId];
            if (command == null) return null;
            foreach (BarItemLink itemLink in RealPageGroup.ItemLinks)
                if (itemLink.Item == command.RealBarItem)
                    return itemLink;
            return null;
        }

        internal Boolean ContainsCommand(Guid itemId)
        {
            return GetItemLink(itemId) != null;
        }

        /// <summary>
        /// An unregistered itemId throws ToolBarException. An unknown or unplaced beforeItemId does
        /// not throw: the link is simply appended. For example, adding before a command that sits
        /// on another page appends to the end of this group.
        /// </summary>
        public void AddCommand(Guid itemId, Guid beforeItemId, Boolean beginGroup)
        {
            var command = (BaseRibbonCommand)RibbonControlManager.RibbonCommands[itemId];
            if (command == null)
                throw new ToolBarException(this, string.Format((string)(Translate)"Command {0} not found", itemId));
            BarItemLink beforeLink = null;
            if (beforeItemId != Guid.Empty)
                beforeLink = GetItemLink(beforeItemId);
            var itemLink = (beforeLink != null) ? RealPageGroup.ItemLinks.Insert(beforeLink, command.RealBarItem) : RealPageGroup.ItemLinks.Add(command.RealBarItem);
            // beginGroup is applied to the new link, so the same command can start a separator
            // group in one container and not in another.
            if (itemLink != null)
                itemLink.BeginGroup = beginGroup;
        }

        /// <summary>
        /// The string overloads parse with new Guid(string), so malformed text throws
        /// FormatException and null throws ArgumentNullException before any lookup happens.
        /// </summary>
        public void AddCommand(Guid itemId, String beforeItemId, Boolean beginGroup)
        {
            AddCommand(itemId, MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        public void AddCommand(String itemId, Guid beforeItemId, Boolean beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), beforeItemId, beginGroup);
        }

        public void AddCommand(String itemId, String beforeItemId, Boolean beginGroup)
        {
            AddCommand(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), beginGroup);
        }

        /// <summary>
        /// Only the link in this group is removed. The command stays registered, and links
        /// elsewhere on the ribbon are kept. Unknown ids are ignored.
        /// </summary>
        public void RemoveCommand(Guid itemId)
        {
            var itemLink = GetItemLink(itemId);
            if (itemLink != null)
                RealPageGroup.ItemLinks.Remove(itemLink);
        }

        public void RemoveCommand(String itemId)
        {
            RemoveCommand(MainRibbonCommands.ToId(itemId));
        }

        /// <summary>
        /// Clears every link in the group, including links that were not added through this
        /// wrapper. The commands themselves stay registered.
        /// </summary>
        public void ClearCommands()
        {
            RealPageGroup.ItemLinks.Clear();
        }

        public void SetCaption(string caption, Boolean translate)
        {
            if (translate)
                _realPageGroup.Text = (string)(Translate)caption;
            else
                _realPageGroup.Text = caption;
        }

        /// <summary>
        /// Out-of-range indexes return null instead of throwing. The lookup uses the linked bar
        /// item's Name, so it returns a command only when that Name matches a registered command
        /// id.
        /// </summary>
        public IPlugInRibbonCommand this[int index]
        {
            get
            {
                if (index < 0 || index >= RealPageGroup.ItemLinks.Count)
                    return null;
                var item = RealPageGroup.ItemLinks[index].Item;
                return RibbonControlManager.RibbonCommands[item.Name];
            }
        }

        /// <summary>
        /// Returns a command only when it is both registered and linked into this group.
        /// </summary>
        public IPlugInRibbonCommand this[Guid itemId]
        {
            get
            {
                var command = (BaseRibbonCommand)RibbonControlManager.RibbonCommands[itemId];
                if (command != null && GetItemLink(itemId) != null)
                    return command;
                return null;
            }
        }

        public IPlugInRibbonCommand this[String itemId]
        {
            get
            {
                return this[MainRibbonCommands.ToId(itemId)];
            }
        }

        public Guid ItemId { get { return _itemId; } }

        public object Tag { get { return _realPageGroup.Tag; } set { _realPageGroup.Tag = value; } }

        /// <summary>
        /// The setter always goes through SetCaption with translate set to true. To store text as
        /// given, use SetCaption(caption, false).
        /// </summary>
        public string Caption { get { return _realPageGroup.Text; } set { SetCaption(value, true); } }

        public Boolean Visible { get { return _realPageGroup.Visible; } set { _realPageGroup.Visible = value; } }

        public int Count { get { return _realPageGroup.ItemLinks.Count; } }

        /// <summary>
        /// Uses the same Guid string that the group lists use as their lookup key.
        /// </summary>
        public string HashCode { get { return _itemId.ToString(); } }
    }
}
