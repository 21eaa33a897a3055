/*
 * Copies the object behind one designer tree node into the object behind another, with both nodes
 * addressed by id. CopyObject and CanCopy both scan the main form's data source, which must be a
 * QdTreeList, to map each id to its QdTreeItem. They then dispatch on the exact runtime type of
 * the target object to a registered IObjectCopy. Both return false when either id is not found or
 * no copier is registered.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    using Zenvidex.Fenvolin.QB;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 复制对象
    /// </summary>
    internal class ObjectCopy
    {
        /// <summary>
        /// Copiers keyed by the exact runtime type of the target object. Only SourceColumn is
        /// registered, and subtypes do not match.
        /// </summary>
        private Dictionary<Type, IObjectCopy> _copyTypes;
        private readonly QdMainForm _mainForm;

        /// <summary>
        /// 主窗口的数据源
        /// </summary>
        private BizObjectList Owner => ((DataForm)_mainForm).DataSource;

        /// <summary>
        /// 构造，设置初始的列复制器
        /// </summary>
        /// <param name="mainForm"></param>
        internal ObjectCopy(QdMainForm mainForm)
        {
            _mainForm = mainForm;
            _copyTypes = new Dictionary<Type, IObjectCopy>();
            _copyTypes[typeof(SourceColumn)] = new ColumnCopy();
        }

        /// <summary>
        /// 对象：知否可以复制到目标对象
        /// </summary>
        /// <param name="objSource"></param>
        /// <param name="objTo"></param>
        /// <returns></returns>
        private bool CanCopyObject(object objSource, object objTo)
        {
            Type t = objTo.GetType();
            // ContainsKey guards the indexer, which would throw KeyNotFoundException for an
            // unregistered type.
            return _copyTypes.ContainsKey(t) && _copyTypes[t].CanCopyObject(objSource, objTo);
        }

        /// <summary>
        /// 把来源节点的对象复制到目标节点的对象
        /// </summary>
        /// <param name="sourceId"></param>
        /// <param name="toId"></param>
        /// <returns></returns>
        public bool CopyObject(long sourceId, long toId)
        {
            BizObjectList list = this.Owner;
            // The same list is cast so that index i addresses both the row's Id property and its
            // tree item. A list of any other type throws InvalidCastException here.
            QdTreeList treeList = (QdTreeList)list;
            QdTreeItem sourceItem = null;
            QdTreeItem toItem = null;
            // There is no break, so if several rows share an id, the last one found wins.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i][PropertyRole.ID].AsLongInt == sourceId)
                {
                    sourceItem = treeList[i];
                }
            }
            for (int j = 0; j < list.Count; j++)
            {
                if (list[j][PropertyRole.ID].AsLongInt == toId)
                {
                    toItem = treeList[j];
                }
            }
            if (toItem != null && sourceItem != null)
            {
                object toObject = toItem.Object;
                object sourceObject = sourceItem.Object;
                Type toType = toObject.GetType();
                if (this._copyTypes.ContainsKey(toType))
                {
                    // The copier's own result is passed back. The base copier throws
                    // NotSupportedException instead of returning.
                    return this._copyTypes[toType].CopyObject(sourceObject, toObject);
                }
            }
            return false;
        }

        public bool CanCopy(long sourceId, long toId)
        {
            BizObjectList list = this.Owner;
            QdTreeList treeList = (QdTreeList)list;
            QdTreeItem sourceItem = null;
            QdTreeItem toItem = null;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i][PropertyRole.ID].AsLongInt == sourceId)
                {
                    sourceItem = treeList[i];
                }
            }
            for (int j = 0; j < list.Count; j++)
            {
                if (list[j][PropertyRole.ID].AsLongInt == toId)
                {
                    toItem = treeList[j];
                }
            }
            if (toItem != null && sourceItem != null)
            {
                object toObject = toItem.Object;
                object sourceObject = sourceItem.Object;
                // Unlike CopyObject, this goes through CanCopyObject, so the copier's own
                // CanCopyObject check also decides the answer.
                return CanCopyObject(sourceObject, toObject);
            }
            return false;
        }
    }
}
