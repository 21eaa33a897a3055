/*
 * Keeps the wrapper groups of one ribbon page in an ObjectList keyed by the Guid's string form.
 * Adding a group builds a MainRibbonPageGroup, whose constructor already places the real
 * DevExpress group, and then records the wrapper. Removal drops the wrapper from the list and the
 * real group from the page. Lookups by Guid, string or index return null instead of throwing for
 * ids that are not found.
 */
using System;
using DevExpress.XtraBars.Ribbon;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    internal class MainRibbonPageGroups : IPlugInRibbonPageGroups
    {
        private readonly MainRibbonPage _page;
        private readonly ObjectList<MainRibbonPageGroup> _itemList;

        internal MainRibbonPageGroups(MainRibbonPage page)
        {
            _itemList = new ObjectList<MainRibbonPageGroup>();
            _page = page;
        }

        private RibbonPageGroupCollection RealGroups { get { return _page.RealGroups; } }

        /// <summary>
        /// Matching uses the Guid's string form, the same key that a group's HashCode exposes.
        /// </summary>
        internal Boolean Contains(Guid itemId)
        {
            return _itemList.Contains(itemId.ToString());
        }

        public IPlugInRibbonPageGroup this[Guid itemId]
        {
            get
            {
                var item = itemId.ToString();
                if (_itemList.Contains(item))
                    return _itemList[item];
                return null;
            }
        }

        public IPlugInRibbonPageGroup this[String itemId]
        {
            get { return this[MainRibbonCommands.ToId(itemId)]; }
        }

        /// <summary>
        /// The index is checked against Count, which counts the page's real groups. The item is
        /// then read from the wrapper list and resolved again through the Guid indexer.
        /// </summary>
        public IPlugInRibbonPageGroup this[int index]
        {
            get
            {
                if (index >= 0 && index < Count)
                    return this[_itemList[index].ItemId];
                return null;
            }
        }

        /// <summary>
        /// The real group is placed before the wrapper is added to the list, so the placement in
        /// the constructor cannot see the new group itself.
        /// </summary>
        public IPlugInRibbonPageGroup AddPageGroup(Guid itemId, Guid beforeItemId, String name)
        {
            var pageGroup = new MainRibbonPageGroup(_page, itemId, beforeItemId, name);
            _itemList.Add(pageGroup);
            return pageGroup;
        }

        public IPlugInRibbonPageGroup AddPageGroup(String itemId, Guid beforeItemId, String name)
        {
            return AddPageGroup(MainRibbonCommands.ToId(itemId), beforeItemId, name);
        }

        public IPlugInRibbonPageGroup AddPageGroup(Guid itemId, String beforeItemId, String name)
        {
            return AddPageGroup(itemId, MainRibbonCommands.ToId(beforeItemId), name);
        }

        public IPlugInRibbonPageGroup AddPageGroup(String itemId, String beforeItemId, String name)
        {
            return AddPageGroup(MainRibbonCommands.ToId(itemId), MainRibbonCommands.ToId(beforeItemId), name);
        }

        /// <summary>
        /// Unknown ids do nothing. Both the wrapper entry and the real group are removed, so later
        /// calls with this id as a beforeItemId will append.
        /// </summary>
        public void RemovePageGroup(Guid itemId)
        {
            var group = (MainRibbonPageGroup)this[itemId];
            if (group != null)
            {
                _itemList.Remove(itemId.ToString());
                RealGroups.Remove(group.RealPageGroup);
            }
        }

        public void RemovePageGroup(String itemId)
        {
            RemovePageGroup(MainRibbonCommands.ToId(itemId));
        }

        /// <summary>
        /// Counts the page's real groups, not the wrapper list.
        /// </summary>
        public int Count { get { return RealGroups.Count; } }
    }
}
