/*
 * Builds a tree of SELECT queries joined by union operators, where each item is either a query or
 * a nested union whose own items follow the same rules. Items point back to their parent through
 * UnionInfo, and TopLevelUnion follows those links up to the root union. Every add or remove works
 * out the item's position in the flattened, depth-first list of queries and tells the root union
 * through a before-and-after pair of calls. Column counts are checked against the first query of
 * the whole tree before anything is attached. Cloning and XML loading rebuild the tree through the
 * same Add path, so all of those checks and notifications run again.
 */
namespace Zenvidex.Fenvolin.QB
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Collections.Generic;
    using Zenvidex.Fenvolin.Data;

    [ComVisible(false)]
    public abstract class Union<TQuery, TUnion> : Union, IEnumerable<IUnitable> where TQuery : SelectQueryBase where TUnion : NestedUnion<TQuery, TUnion>, IUnitable
    {
        #region Fields
        /// <summary>
        /// Direct children in order, each either a TQuery or a TUnion; each child's UnionInfo
        /// points back to this union while it is attached.
        /// </summary>
        private readonly  List<IUnitable> _items;
        #endregion
        
        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Union() : base()
        {
            _items = new List<IUnitable>();
        }

        protected abstract TUnion CreateNestedUnion();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Accept(Visitor visitor)
        {
            // Visits this union before its children, in item order; every child must implement
            // IUnitableEx or the cast throws.
            visitor.Visit(this);
            foreach(IUnitable child in _items)
                ((IUnitableEx)child).Accept(visitor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TUnion AddUnion(UnionType unionType)
        {
            // The nested union comes from the subclass factory and is attached while still empty,
            // so Add does no column check and sends no root notification for it.
            TUnion union = CreateNestedUnion();
            Add(union, unionType);
            return union;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(TQuery query)
        {
            Add(query, UnionType.UnionAll);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(TUnion union)
        {
            Add(union, UnionType.UnionAll);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(TQuery query, UnionType unionType)
        {
            // Order matters: validate, find the flat index while the item is not yet in _items,
            // and run the column check, which may throw, before any state changes.
            ValidateQuery(query);
            Union<TQuery, TUnion> topUnion = TopLevelUnion;
            RootUnion<TQuery, TUnion> rootUnion = topUnion as RootUnion<TQuery, TUnion>;
            // Passing _items.Count means "append", so the flat index lands just after the last
            // query already under this union.
            int flatQueryListIndex = GetFlatQueryListIndex(_items.Count);
            List<TQuery> list = new List<TQuery>(1) { query };
            PropertyType[] pts;
            // The column check runs on the top-level union even when that union is not a root;
            // only a root then receives the insert notifications.
            topUnion.TopUnionOnInsert(flatQueryListIndex, list, out pts);
            ((IUnitableEx)query).UnionInfo = new UnionInfo(this, unionType);
            _items.Add(query);
            if(rootUnion != null)
                rootUnion.RootOnInsertComplete(flatQueryListIndex, list, pts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(TUnion union, UnionType unionType)
        {
            ValidateUnion(union);
            Union<TQuery, TUnion> topUnion = TopLevelUnion;
            RootUnion<TQuery, TUnion> rootUnion = topUnion as RootUnion<TQuery, TUnion>;
            int flatQueryListIndex = GetFlatQueryListIndex(_items.Count);
            // Snapshots the nested union's queries in flat order; an empty nested union skips the
            // check and both notifications, and pts stays null.
            List<TQuery> list = new List<TQuery>(union.QueryIterator);
            PropertyType[] pts = null;
            if(list.Count > 0)
                topUnion.TopUnionOnInsert(flatQueryListIndex, list, out pts);
            ((IUnitableEx)union).UnionInfo = new UnionInfo(this, unionType);
            _items.Add(union);
            if(rootUnion != null && list.Count > 0)
                rootUnion.RootOnInsertComplete(flatQueryListIndex, list, pts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ValidateQuery(TQuery query)
        {
            // Rejects a query that already belongs to a union, because UnionInfo is the only
            // parent link and would be overwritten.
            if(((IUnitableEx)query).UnionInfo != null)
                throw new ArgumentException((string)(Translate)"添加到联合查询中的子查询不能有联合信息。", nameof (query));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ValidateUnion(TUnion union)
        {
            // Same ownership rule as for queries, plus a check that the union being added is not
            // one of this union's own parents.
            if(((IUnitableEx)union).UnionInfo != null)
                throw new InvalidOperationException((string)(Translate)"添加到联合里的联合不能有联合信息。");
            if(IsAncestorOfThis(union))
                throw new InvalidOperationException((string)(Translate)"添加的联合不能是当前对象或当前对象的父子辈联合。");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TopUnionOnInsert(int index, List<TQuery> insertedItems, out PropertyType[] newTypes)
        {
            // The reference column count comes from the first query anywhere in the tree; in an
            // empty tree it comes from the first inserted query. For example, if the first query
            // has 3 columns, inserting a 2-column query throws and nothing is attached.
            QueryColumnCollection columns = null;
            if(FirstQuery != null)
                columns = FirstQuery.Columns;
            foreach(TQuery query in insertedItems)
            {
                if(columns == null)
                    columns = query.Columns;
                else if ( columns.Count != query.Columns.Count )
                    throw new ArgumentException((string)(Translate)"需要联合起来的所有子查询的字段数量要一致。", nameof (insertedItems));
            }
            newTypes = null;
            // Only a root union gets RootOnInsert, which hands back the types through newTypes;
            // other unions leave newTypes null.
            RootUnion<TQuery, TUnion> rootUnion = this as RootUnion<TQuery, TUnion>;
            if(rootUnion != null)
                rootUnion.RootOnInsert(index, insertedItems, out newTypes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsAncestorOfThis(Union<TQuery, TUnion> union)
        {
            // 下面逻辑保证当刚进行添加时，参数union的parent为null的情况下，也能返回false。
            IUnitable parent = this as IUnitable;
            if (object.ReferenceEquals(union, this))
                return true;
            // Walks up the parent links from this union and returns true when union is this union
            // or is found among them; a detached union stops the loop at once.
            while(parent != null && parent.UnionInfo != null)
            {
                Union parentUnion = parent.UnionInfo.Union;
                if(parentUnion == union)
                    return true;
                else 
                    parent = parentUnion as IUnitable;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            int count = _items.Count;
            if (count == 0)
                return "";
            // With two or more items, each item after the first is preceded by a line break and
            // its own UnionInfo text on its own line.
            if (count == 1)
                return _items[0].ToString();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                IUnitable unit = _items[i];
                if ( i > 0)
                    sb.AppendLine().AppendLine(unit.UnionInfo.ToString());
                sb.Append(unit.ToString());
            }
            return sb.ToString();
        }
        #endregion
        
        #region 属性
        /// <summary>
        /// Returns the live child list itself, not a copy.
        /// </summary>
        protected List<IUnitable> Items
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _items; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetFlatQueryListIndex(int index)
        {
            Union<TQuery, TUnion> top = TopLevelUnion;
            RootUnion<TQuery, TUnion> rootUnion = top as RootUnion<TQuery, TUnion>;
            // Without a root union there is no flat list to keep in step, so -1 tells callers to
            // skip the notifications.
            if (rootUnion == null)
                return -1;
            // 先查这一级在整体中的开始索引。
            List<TQuery> queryList = new List<TQuery>(QueryIterator);
            int listCount = queryList.Count;
            int thisIndex = 0;
            // The position within this union is counted as the number of queries before the new
            // item. Appending uses all queries under this union, and index 0 uses none.
            if (index == _items.Count)
                thisIndex = listCount;
            else if (index == 0)
                thisIndex = 0;
            else
            {
                IUnitable relateUnit = this[index];// 从自己的查询列表中进行查找。
                // For a middle index, counts TQuery items in depth-first order that come before
                // the item at the given position, including queries inside earlier nested unions.
                foreach (IUnitable unit in DepthFirstIterator)
                {
                    if (unit == relateUnit)
                        break;
                    if(unit is TQuery)
                        thisIndex++;
                }
            }
            // 如果这二级在整体的位置，则返回。
            if (rootUnion == this)
            {
                return thisIndex;
            }
            int topIndex = 0;
            // Adds the number of queries that come before this union in the root's depth-first
            // order. Example: root [Q1, U{Q2,Q3}], appending to U: thisIndex 2, topIndex 1, result
            // 3.
            foreach (IUnitable unit in rootUnion.DepthFirstIterator)
            {
                if(unit is TQuery)
                    topIndex++;
                if (unit == this)
                    break;
            }
            return topIndex + thisIndex;
        }

        internal Union<TQuery, TUnion> TopLevelUnion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Stops at a root union, or at any union with no parent link; otherwise it
                // recurses through the parent, which is assumed to have the same generic type.
                if (this is RootUnion<TQuery, TUnion>)
                    return this;
                UnionInfo unit = ((IUnitable)this).UnionInfo;
                if (unit == null)
                    return this;
                Union<TQuery, TUnion> top = (Union<TQuery, TUnion>)unit.Union;
                return top.TopLevelUnion; 
            }
        }

        /// <summary>
        /// 获取该联合里包含项的数量。
        /// </summary>
        public int Count
        {
            // Counts direct children only, so a nested union counts as one item whatever it holds.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _items.Count; }
        }

        /// <summary>
        /// 获取整个联合查询里的第一个查询。
        /// </summary>
        public TQuery FirstQuery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns null when there are no items, or when every nested union is empty.
                if (_items.Count == 0)
                    return null;
                foreach(TQuery query in QueryIterator)
                    return query;
                return null;
            }
        }

        /// <summary>
        /// 获取当前联合的其中一项。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IUnitable this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Indexes direct children, not the flat query list; an index out of range throws
                // from List.
                return _items[index];
            }
        }
        #endregion
        
        #region 公共方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Remove(IUnitable item)
        {
            if (item == null)
                return false;
            // The flat index and the removed queries must be found while the item is still in the
            // tree, so the root hears RootOnRemove before removal and RootOnRemoveComplete after.
            int index = _items.IndexOf(item);
            RootUnion<TQuery, TUnion> rootUnion = TopLevelUnion as RootUnion<TQuery, TUnion>;
            List<TQuery> queryList = null;
            int flatQueryListIndex = -1;
            PropertyType[] oldTypes = null;
            // An item that is not a direct child gives index -1, sends no notifications, and makes
            // the method return false.
            if (rootUnion != null && index >= 0)
            {
                flatQueryListIndex = GetFlatQueryListIndex(index);
                TUnion asUnion = item as TUnion;
                queryList = asUnion == null ? new List<TQuery>(1) { (TQuery)item } : new List<TQuery>(asUnion.QueryIterator);
                if(queryList.Count > 0)
                        rootUnion.RootOnRemove(flatQueryListIndex, queryList, out oldTypes);
            }
            bool removed = _items.Remove(item);
            if (removed)
            {
                ((IUnitableEx)item).UnionInfo = null;
                if (flatQueryListIndex >= 0 )
                {
                    if(rootUnion != null)
                        rootUnion.RootOnRemoveComplete(flatQueryListIndex, queryList, oldTypes);
                }
            }
            return removed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(TQuery query)
        {
            // Searches every query in the subtree, not just direct children, comparing by
            // reference.
            foreach (TQuery childQuery in QueryIterator)
                if (childQuery == query)
                    return true;
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(TUnion union)
        {
            foreach (IUnitable child in _items)
            {
                TUnion asUnion = child as TUnion;
                if(asUnion != null)
                {
                    // Recurses into each nested union, so a match at any depth counts.
                    if (asUnion == union || asUnion.Contains(union))
                        return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerator<IUnitable> IEnumerable<IUnitable>.GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _items.GetEnumerator();
        }
        #endregion

        #region 内部方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CloneHelper(Union<TQuery, TUnion> original, object parentClone)
        {
            // Rebuilds the original's items in order, keeping each item's union type. Queries are
            // cloned against parentClone and nested unions are recreated empty, attached, and then
            // filled recursively, so root notifications see correct flat indexes.
            foreach(IUnitableEx unit in original)
            {
                TQuery query = unit as TQuery;
                if(query != null)
                {
                    TQuery newQuery = (TQuery)(((ICloneableInternal)query).Clone(parentClone));
                    this.Add(newQuery, unit.UnionInfo.Type);
                }
                else
                {
                    TUnion union = (TUnion)(unit);
                    TUnion newUnion = this.AddUnion(unit.UnionInfo.Type);
                    newUnion.CloneHelper(union, parentClone);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ToXml(XmlInfo info)
        {
            IUnitableEx[] array = new IUnitableEx[_items.Count];
            // Copies into an IUnitableEx array through array covariance, so every item must
            // implement IUnitableEx or CopyTo throws.
            _items.CopyTo(array);
            info.AddArray(array, "I2");
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FromXml(XmlInfo info)
        {
            info.GetItems<IUnitableEx>("I2", item => {
                // The loaded item carries its saved UnionInfo; it is read for the union type and
                // then cleared, because Add rejects items that already have UnionInfo.
                UnionInfo unionInfo = item.UnionInfo;
                item.UnionInfo = null;
                TQuery query = item as TQuery;
                if(query != null)
                    this.Add(query, unionInfo.Type);
                else
                    this.Add((TUnion)((IUnitable)item), unionInfo.Type);
            });
        }
        
        internal IEnumerable<IUnitable> DepthFirstIterator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                foreach (IUnitable child in _items)
                {
                    // Pre-order: a nested union is yielded before its own contents, which is the
                    // order the flat-index counting relies on.
                    yield return child;
                    TUnion union = child as TUnion;
                    if (union != null)
                        foreach (IUnitable grand in union.DepthFirstIterator)
                            yield return grand;
                }
            }
        }

        public IEnumerable<TQuery> QueryIterator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Yields only queries, in the same order as the flat query list that the root
                // union keeps in step.
                foreach (IUnitable item in _items)
                {
                    TQuery query = item as TQuery;
                    if (query != null)
                        yield return query;
                    else
                        foreach (TQuery nestedQuery in ((TUnion)(item)).QueryIterator)
                            yield return nestedQuery;
                }
            }
        }
        #endregion
    }
}
