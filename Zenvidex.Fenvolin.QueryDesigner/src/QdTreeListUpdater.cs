/*
 * Brings the node list into line with a query in a mark-and-sweep pass. Existing nodes are
 * unmarked and indexed by object and parent ID, the query is walked from the root, and nodes not
 * reached are deleted. Each query part goes to an updater chosen by its exact type, or else by the
 * first multi-type updater that accepts it. That updater names the node and calls UpdateObject for
 * each child, passing its own node as the parent.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Zenvidex.Fenvolin.QB;
    using Zenvidex.Fenvolin.Data;

    internal class QdTreeListUpdater
    {
        /// <summary>
        /// Keyed by exact runtime type, so a subclass that is not listed here does not match its
        /// base type's entry.
        /// </summary>
        private readonly Dictionary<Type, INodeUpdater> _updaters;
        private readonly Collection<INodeUpdater> _multipleTypeUpdater;
        private readonly QdTreeList _list;
        private Dictionary<string, QdTreeItem> _fastSearch;

        internal QdTreeListUpdater(QdTreeList list)
        {
            _list = list;
            _updaters = new Dictionary<Type, INodeUpdater>();
            _multipleTypeUpdater = new Collection<INodeUpdater>();

            _updaters.Add(typeof(SqlQuery), new Updaters.SqlQueryUpdater());
            _updaters.Add(typeof(SqlQueryColumnCollection), new Updaters.SqlQueryColumnsUpdater());
            _updaters.Add(typeof(SqlQueryColumn), new Updaters.SqlQueryColumnUpdater());
            _updaters.Add(typeof(QueryParameter), new Updaters.ParameterUpdater());
            _updaters.Add(typeof(ParameterCollection), new Updaters.ParamsUpdater());

            _updaters.Add(typeof(OrderByCollection), new Updaters.OrderByUpdater());
            _updaters.Add(typeof(OrderByItem), new Updaters.OrderByItemUpdater());

            _updaters.Add(typeof(TempTableCollection), new Updaters.TempTablesUpdater());
            _updaters.Add(typeof(TempTable), new Updaters.TempTableUpdater());

            _updaters.Add(typeof(UnionColumnCollection), new Updaters.UnionColumnCollectionUpdater());
            _updaters.Add(typeof(UnionColumn), new Updaters.UnionColumnUpdater());

            _updaters.Add(typeof(TempTableIndexCollection), new Updaters.TempTableIndexCollectionUpdater());
            _updaters.Add(typeof(TempTableIndex), new Updaters.TempTableIndexUpdater());

            _updaters.Add(typeof(SelectQueryNestedUnion), new Updaters.SelectQueryNestedUnionUpdater());
            _updaters.Add(typeof(SelectQuery), new Updaters.SelectQueryUpdater());

            _updaters.Add(typeof(QueryColumn), new Updaters.SelectQueryColumnUpdater());
            _updaters.Add(typeof(QueryColumnCollection), new Updaters.SelectQueryColumnsUpdater());

            _updaters.Add(typeof(Condition), new Updaters.ConditionUpdater());

            _updaters.Add(typeof(SourceCollection), new Updaters.SourceBaseCollectionUpdater());
            _updaters.Add(typeof(TempTableSource), new Updaters.TempTableSourceUpdater());
            _updaters.Add(typeof(UnionSource), new Updaters.UnionSourceUpdater());
            _updaters.Add(typeof(SourceColumn), new Updaters.SourceColumnUpdater());
            _updaters.Add(typeof(SourceColumnCollection), new Updaters.SourceColumnCollectionUpdater());

            _updaters.Add(typeof(JoinCollection), new Updaters.JoinCollectionUpdater());
            _updaters.Add(typeof(Join), new Updaters.JoinUpdater());

            _updaters.Add(typeof(CteCollection), new Updaters.CteCollectionUpdater());
            _updaters.Add(typeof(CteQueryDef), new Updaters.CteQueryDefUpdater());
            _updaters.Add(typeof(Cte), new Updaters.CteUpdater());
            _updaters.Add(typeof(CteQueryDefNestedUnion), new Updaters.CteQueryDefNestedUnionUpdater());

            _updaters.Add(typeof(GroupByCollection), new Updaters.GroupByCollectionUpdater());
            _updaters.Add(typeof(CteSource), new Updaters.CteSourceUpdater());

            _multipleTypeUpdater.Add(new Updaters.TableBaseUpdater());

            foreach (var item in _updaters.Values)
                item.SetOwner(this);

            foreach (var item in _multipleTypeUpdater)
                item.SetOwner(this);
        }

        private QdTreeItem FindObject(object obj, QdTreeItem parent)
        {
            LongProperty parentId = null;
            if (parent != null)
                parentId = parent.ID;
            // A root object has no parent and gets 0 as the parent part of its key.
            string key = UniString(obj, parentId);

            if (_fastSearch.ContainsKey(key))
                return _fastSearch[key];
            return null;
        }

        /// <summary>
        /// Builds the key from the object's hash code and the parent node's ID, using 0 for a
        /// missing or null ID. For example, hash 4711 under parent 88 gives "4711_88". The same
        /// object under two parents therefore gets two separate nodes.
        /// </summary>
        private static string UniString(object obj, Property parentId)
        {
            long pid = 0;
            if (parentId != null && !parentId.IsNull)
                pid = parentId.AsLongInt;
            return string.Format("{0}_{1}", obj.GetHashCode(), pid);
        }

        internal void Update(SqlQuery query)
        {
            // Turned off in finally, even if an updater throws.
            _list.QuickMode = true;
            
            try {
                // Snapshot of the nodes that existed before the walk. Nodes created during the
                // walk are not in it and are never swept.
                var updated = new Collection<QdTreeItem>();

                _fastSearch = new Dictionary<string, QdTreeItem>(_list.Count);
                foreach (var item in _list)
                {
                    item.Updated = false;
                    updated.Add(item);
                    if (item.Object != null)
                    {
                        string key = UniString(item.Object, item.ParentId);
                        // Add throws if two existing nodes share an object and a parent ID. Nodes
                        // without an object are not indexed, so they are never found again and are
                        // deleted by the sweep.
                        _fastSearch.Add(key, item);
                    }
                }

                UpdateObject(query, null);

                foreach (var item in updated)
                {
                    if (!item.Updated)
                    {
                        item.SetObject(null);
                        item.Delete();
                    }
                }
            }
            finally {
                _list.QuickMode = false;
            }
        }

        internal void UpdateObject(object obj, QdTreeItem parent)
        {
            UpdateObject(obj, parent, null);
        }

        /// <summary>
        /// Finds or creates the node for obj under parent, lets the type's updater fill it and
        /// visit its children, then applies the caption. An object with no updater gets no node,
        /// and its children are not visited.
        /// </summary>
        internal void UpdateObject(object obj, QdTreeItem parent, string caption)
        {
            var updater = GetUpdater(obj);
            if (updater == null) return;

            QdTreeItem found = FindObject(obj, parent);
            if (found == null)
            {
                found = CreateNewBizObject();
                // A root node gets a null parent ID, which UniString turns into 0, matching the
                // key FindObject builds.
                if (parent != null)
                    found.ParentId.AsLongInt = parent.ID.AsLongInt;
                else
                    found.ParentId.SetNull();
                found.SetObject(obj);
            }

            // The shared updater takes this node as its current item, so the children it visits
            // are placed under it.
            updater.SetBizObjectItem(found);
            updater.UpdateStructure(obj);

            // Applied after UpdateStructure, so it replaces the updater's own name. For example, a
            // CTE query named "CteQueryDef" by its updater ends up as "query0".
            if (!string.IsNullOrEmpty(caption))
            {
                if (found.DisplayName.AsString != caption)
                    found.DisplayName.AsString = caption;
            }

            // A changed node is saved. An unchanged one is only marked, so the sweep in Update
            // keeps it.
            if (found.Modified)
                found.Save();
            else
                found.Updated = true;
        }


        /// <summary>
        /// Throws if obj is null, since its type is read first. Returns null when no updater fits.
        /// </summary>
        private INodeUpdater GetUpdater(object obj)
        {
            Type type = obj.GetType();
            if (_updaters.ContainsKey(type))
                return _updaters[type];
            foreach (var item in _multipleTypeUpdater)
            {
                if (item.CanAcceptType(type))
                    return item;
            }
            return null;
        }

        private QdTreeItem CreateNewBizObject()
        {
            return _list.AddNew();
        }
    }
}
