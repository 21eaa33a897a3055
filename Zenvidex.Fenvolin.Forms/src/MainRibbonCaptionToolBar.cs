/*
 * Places registered ribbon commands into the ribbon control's caption-bar links, which make up the
 * title-bar toolbar, by Guid. Like the page groups, it resolves every Guid through the manager's
 * RibbonCommands registry and only adds or removes links. Registration and deletion of the
 * commands happen elsewhere. Lookups return null for commands that are unregistered or unplaced.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraBars;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class MainRibbonCaptionToolBar : IRibbonCaptionToolBar
    {
        private readonly RibbonControlManager _plugInRibbonManager;

        internal MainRibbonCaptionToolBar(RibbonControlManager plugInRibbonManager)
        {
            _plugInRibbonManager = plugInRibbonManager;
        }

        /// <summary>
        /// Scans CaptionBarItemLinks for the link whose Item is the command's RealBarItem. It
        /// returns null when the id is unregistered or the command is not on the caption bar.
        /// </summary>
        private BarItemLink GetItemLink(Guid itemId)
        {
            var command = (BaseRibbonCommand)_plugInRibbonManager.RibbonCommands[itemId];
            if (command == null) return null;
            foreach (BarItemLink itemLink in _plugInRibbonManager.RibbonControl.CaptionBarItemLinks)
                if (itemLink.Item == command.RealBarItem)
                    return itemLink;
            return null;
        }

        /// <summary>
        /// An unregistered itemId throws ToolBarException. A beforeItemId that is empty or not on
        /// the caption bar makes the link append at the end. The command, not the link, is
        /// returned.
        /// </summary>
        public IPlugInRibbonCommand AddCommand(Guid itemId, Guid beforeItemId, Boolean beginGroup)
        {
            var command = (BaseRibbonCommand)_plugInRibbonManager.RibbonCommands[itemId];
            if (command == null)
                throw new ToolBarException(this, string.Format((string)(Translate)"Command {0} not found", itemId));
            BarItemLink beforeLink = null;
            if (beforeItemId != Guid.Empty)
                beforeLink = GetItemLink(beforeItemId);
            // Insert places the new link ahead of beforeLink. For example, with links [A, B] and
            // beforeItemId = B, the result is [A, new, B].
            var itemLink = (beforeLink != null) ? _plugInRibbonManager.RibbonControl.CaptionBarItemLinks.Insert(beforeLink, command.RealBarItem) : _plugInRibbonManager.RibbonControl.CaptionBarItemLinks.Add(command.RealBarItem);
            if (itemLink != null)
                itemLink.BeginGroup = beginGroup;
            return command;
        }

        /// <summary>
        /// Only the caption-bar link is removed. The command stays registered, and an unplaced id
        /// is ignored.
        /// </summary>
        public void RemoveCommand(Guid itemId)
        {
            var itemLink = GetItemLink(itemId);
            if (itemLink != null)
                _plugInRibbonManager.RibbonControl.CaptionBarItemLinks.Remove(itemLink);
        }

        public int Count { get { return _plugInRibbonManager.RibbonControl.CaptionBarItemLinks.Count; } }

        /// <summary>
        /// Out-of-range indexes return null. The command is found by the linked item's Name, so a
        /// bar item whose Name is not a registered id also yields null.
        /// </summary>
        public IPlugInRibbonCommand this[int index]
        {
            get
            {
                if (index < 0 || index >= _plugInRibbonManager.RibbonControl.CaptionBarItemLinks.Count)
                    return null;
                var item = _plugInRibbonManager.RibbonControl.CaptionBarItemLinks[index].Item;
                return _plugInRibbonManager.RibbonCommands[item.Name];
            }
        }

        public IPlugInRibbonCommand this[Guid itemId]
        {
            get
            {
                var command = (BaseRibbonCommand)_plugInRibbonManager.RibbonCommands[itemId];
                if (command != null && GetItemLink(itemId) != null)
                    return command;
                return null;
            }
        }
    }
}
