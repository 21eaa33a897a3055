/*
 * Base for node updaters. It holds the current node and the owning tree updater, and lets
 * subclasses name the node and hand child parts back to the owner.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using System;

    internal abstract class BaseUpdater : INodeUpdater
    {
        protected QdTreeListUpdater _owner;
        protected QdTreeItem _item;

        public BaseUpdater()
        {
        }

        protected void SetCaption(string caption, QdTreeItem item)
        {
            if (item.DisplayName.AsString != caption)
                item.DisplayName.AsString = caption;
        }

        protected void SetCaption(string caption)
        {
            SetCaption(caption, _item);
        }

        protected void UpdateObject(object obj)
        {
            // The owner may call SetBizObjectItem on this same instance while visiting a nested
            // part of the same type. Restoring _item afterwards keeps later children under the
            // right node.
            QdTreeItem saved = _item;
            try
            {
                _owner.UpdateObject(obj, _item);
            }
            finally
            {
                _item = saved;
            }
        }

        protected void UpdateObject(object obj, string caption)
        {
            QdTreeItem saved = _item;
            try
            {
                _owner.UpdateObject(obj, _item, caption);
            }
            finally
            {
                _item = saved;
            }
        }

        public abstract void UpdateStructure(object obj);

        public virtual void SetOwner(QdTreeListUpdater owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Returning false keeps an updater out of the fallback search in GetUpdater.
        /// </summary>
        public virtual bool CanAcceptType(Type type)
        {
            return false;
        }

        public void SetBizObjectItem(QdTreeItem item)
        {
            _item = item;
        }
    }
}
