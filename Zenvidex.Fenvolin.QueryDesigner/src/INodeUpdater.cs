/*
 * Contract for updaters that refresh structure from an untyped object; each takes a
 * QdTreeListUpdater owner, a QdTreeItem and a type-acceptance check.
 */
using System;

namespace Zenvidex.Fenvolin.QueryDesigner
{
    internal interface INodeUpdater
    {
        void UpdateStructure(object obj);
        void SetOwner(QdTreeListUpdater owner);
        bool CanAcceptType(Type type);
        void SetBizObjectItem(QdTreeItem item);

    }
}
