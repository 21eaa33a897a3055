/*
 * Holds tool items of one type in a BaseToolList keyed by the Guid string. Lookup by Guid gives
 * null for an unknown id, while lookup by index throws ToolBarException when out of range.
 * Subclasses create items by passing ItemList to the item's constructor, and RemoveSection only
 * calls the item's own Remove.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    internal class BaseItemList<T> : IBaseItemList where T : BaseToolItem
    {
        private readonly BaseToolList<T> _itemList;
        private readonly PlugInBarManager _plugInBarManager;

        internal BaseItemList(PlugInBarManager plugInBarManager)
        {
            _itemList = new BaseToolList<T>();
            _plugInBarManager = plugInBarManager;
        }

        protected virtual T InternalAdd(Guid itemID, string name)
        {
            return null;
        }

        /// <summary>
        /// An unknown id is ignored.
        /// </summary>
        public void RemoveSection(Guid itemID)
        {
            if (_itemList.Contains(itemID.ToString()))
                _itemList[itemID.ToString()].Remove();
        }

        public T this[Guid itemID] => !_itemList.Contains(itemID.ToString()) ? null : _itemList[itemID.ToString()];

        public T this[int index]
        {
            get
            {
                // Any index outside 0 to Count-1 throws; for example, with three items, index 3 is
                // rejected.
                if (index < 0 || index >= Count)
                    throw new ToolBarException(this,
                        string.Format(Translate.Key((int) MsgCode.ToolIndexInvalid), index));
                return _itemList[index];
            }
        }

        protected BaseToolList<T> ItemList => _itemList;

        protected PlugInBarManager PlugInBarManager => _plugInBarManager;

        public int Count => _itemList.Count;
    }

    /// <summary>The members every tool item list shares whatever its item type.</summary>
    internal interface IBaseItemList
    {
        int Count { get; }
        void RemoveSection(Guid itemID);
    }
}
