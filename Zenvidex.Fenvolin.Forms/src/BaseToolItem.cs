/*
 * Base class for tool items that each carry a fixed Guid and register themselves in their owner
 * list when constructed. Because this constructor runs before any subclass constructor body, a
 * duplicate ID is rejected before a toolbar or category builds its DevExpress objects.
 */
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    class BaseToolItem : IObjectListItem
    {
        // 用于简化内部控制的参数
        private IBaseToolList _ownerList;

        private readonly Guid _itemId;

        public string HashCode
        {
            get { return ItemId.ToString(); }
        }

        internal BaseToolItem(IBaseToolList ownerList, Guid itemId)
        {
            this._itemId = itemId;

            _ownerList = ownerList;

            // The check uses the same Guid text that HashCode returns. A duplicate throws
            // ToolBarException, and the item is not added.
            if (ownerList.Contains(ItemId))
            {
                throw new ToolBarException(this, string.Format(Translate.Key(276), itemId));
            }
            else
            {
                ownerList.Add(this);
            }
        }

        internal virtual void Remove()
        {
            _ownerList.Remove(this);
            // After this the item no longer refers to a list, so Remove should be called only once
            // per item.
            _ownerList = null;
        }

        public Guid ItemId
        {
            get { return _itemId; }
        }
    }
}
