/*
 * Adapts a typed ObjectList to the untyped IBaseToolList interface: lookups use the Guid's string
 * form, and added or removed items are cast to T.
 */
using System;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    class BaseToolList<T> : ObjectList<T>, IBaseToolList where T : BaseToolItem
    {
        bool IBaseToolList.Contains(Guid key)
        {
            return Contains(key.ToString());
        }

        void IBaseToolList.Add(BaseToolItem item)
        {
            Add((T)item);
        }

        void IBaseToolList.Remove(BaseToolItem item)
        {
            Remove((T)item);
        }
    }
}
