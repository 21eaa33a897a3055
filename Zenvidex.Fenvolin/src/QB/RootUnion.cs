/*
 * Keeps the top of a union tree: a wrapped list of union columns mirrors the first member query's
 * columns, and each union column carries a type worked out across all member queries. Adding or
 * removing queries runs in two phases. RootOnInsert or RootOnRemove checks and computes the new
 * types and raises RootChanging; the matching Complete method then rewraps the columns, updates
 * the query count, hooks or unhooks each query's column events and raises RootChanged. Column
 * edits inside a member query reach the handlers, which mirror them into the union columns and
 * prune sort items unless merging is on. The ORDER BY list is checked against these columns,
 * appended to the SQL text, and rebuilt when cloning or loading from XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB {
    public class UnionRootChangeEventArgs : EventArgs {
        private readonly CollectionChangeEventArgs<QueryColumn> _singleQueryColumnsChangeArgs;

        /// <summary>
        /// Wraps a single query's column change; the action is always ColumnCollectionChange and
        /// the types flag always false.
        /// </summary>
        internal UnionRootChangeEventArgs(CollectionChangeEventArgs<QueryColumn> queryColumnsArgs) {
            _singleQueryColumnsChangeArgs = queryColumnsArgs;
            ChangeAction = UnionChangeAction.ColumnCollectionChange;
            ColumnTypesChange = false;
        }

        public UnionRootChangeEventArgs(UnionChangeAction action, bool columnTypesChange) {
            ChangeAction = action;
            ColumnTypesChange = columnTypesChange;
        }

        public UnionChangeAction ChangeAction { get; private set; }

        public bool ColumnTypesChange { get; private set; }

        internal CollectionChangeEventArgs<QueryColumn> SingleQueryColumnsChangeArgs { get { return _singleQueryColumnsChangeArgs; } }
    }

    [global::System.Runtime.InteropServices.ComVisible(false)]
    public abstract class RootUnion<TQuery, TUnion> : Union<TQuery, TUnion>, ISortableEx
            where TQuery : SelectQueryBase
            where TUnion : NestedUnion<TQuery, TUnion> {

        /// <summary>
        /// Wraps the first query's column collection; a null wrapped collection means the union
        /// currently has no columns.
        /// </summary>
        private WrapperCollection<UnionColumn, QueryColumn> _columns;
        private bool _isMerging;
        /// <summary>
        /// Direct member-query count, changed only by the two Complete methods and returned as-is
        /// by QueryCount.
        /// </summary>
        private int _queryCount;
        private UnionColumnCollection _readOnlyColumns;
        /// <summary>
        /// Stays null when built with createOrderByList false, so every use below checks for null
        /// first.
        /// </summary>
        private OrderByCollection _orderByList;

        public RootUnion()
                : this(true) {
        }

        public RootUnion(bool createOrderByList) {
            if(createOrderByList) {
                _orderByList = new OrderByCollection(this);
            }
            // Columns start unwrapped and are filled by UpdateColumns once a first query exists.
            _columns = new WrapperCollection<UnionColumn, QueryColumn>(null);
            _readOnlyColumns = new UnionColumnCollection(_columns);
        }

        #region Sorting

        protected OrderByCollection OrderBy { get { return _orderByList; } }

        OrderByCollection ISortable.OrderBy { get { return _orderByList; } }

        SelectQueryBase ISortableEx.FirstQuery { get { return (SelectQueryBase) FirstQuery; } }

        public override Union Root { get { return this; } }
        #endregion

        #region Columns

        /// <summary>
        /// types[i] must line up with FirstQuery.Columns[i] and cover every column. On the first
        /// wrap a new UnionColumn is created per column, so with 3 columns and 3 types you get 3
        /// union columns. Later calls rewrap and keep the existing UnionColumn objects, only
        /// resetting their types.
        /// </summary>
        protected internal void UpdateColumns(PropertyType[] types) {
            if(FirstQuery == null) {
                _columns.WrappedCollection = null;
                return;
            }
            QueryColumnCollection srcColumns = FirstQuery.Columns;
            if(_columns.WrappedCollection == null) {
                _columns.WrappedCollection = srcColumns;
                for(int i = 0; i < srcColumns.Count; i++) {
                    _columns.Add(new UnionColumn(this, srcColumns[i], types[i]));
                }
            }
            else {
                _columns.RewrapCollection(srcColumns);
                for(int i = 0; i < srcColumns.Count; i++) {
                    _columns[i].SetPropType(types[i]);
                }
            }
        }

        private PropertyType[] GetColumnTypes() {
            return Tools.PromoteTypes<TQuery>(null, QueryIterator);
        }

        #endregion


        #region Events

        public event EventHandler<UnionRootChangeEventArgs> RootChanging;
        
        public event EventHandler<UnionRootChangeEventArgs> RootChanged;
        
        /// <summary>
        /// Raised before any state changes, so listeners still see the old columns and types.
        /// </summary>
        protected virtual void RaiseRootUpdating(UnionRootChangeEventArgs args) {
            if(RootChanging != null) {
                RootChanging(this, args);
            }
        }

        protected virtual void RaiseRootUpdated(UnionRootChangeEventArgs args) {
            if(RootChanged != null) {
                RootChanged(this, args);
            }
        }

        #endregion


        /// <summary>
        /// Phase one of an insert, with no state changed yet. The baseline is the current union
        /// column types, or the first incoming query's types when the root is empty. Every incoming
        /// query must have at least as many columns as the baseline, and each column must pass
        /// ImplicitlyConvertible against the baseline type at the same index. Otherwise
        /// InvalidOperationException is thrown before RootChanging is raised.
        /// </summary>
        protected internal virtual void RootOnInsert(int index, List<TQuery> queries, out PropertyType[] newTypes) {
            ICollection<UnionColumn> cols = InnerColumns;
            bool rootQueryEmpty = _queryCount == 0;

            //old types are the current types
            PropertyType[] oldTypes = rootQueryEmpty ? null : Tools.ToArray(cols, delegate(UnionColumn c) { return c.PropType; });

            foreach(TQuery q in queries) {
                IList<QueryColumn> qCols = q.Columns;
                if(oldTypes == null) {
                    //root is empty, skip comparison
                    oldTypes = Tools.ToArray(qCols, delegate(QueryColumn c) { return c.PropType; });
                }
                else {
                    if(qCols.Count < oldTypes.Length) {
                        throw new InvalidOperationException(Translate.Message(0xbd54));
                    }
                    for(int i = 0; i < oldTypes.Length; i++) {
                        if(!Tools.ImplicitlyConvertible(oldTypes[i], qCols[i].PropType)) {
                            throw new InvalidOperationException(Translate.Message(0xbd54));
                        }
                    }
                }
            }

            //determine if types differ
            bool columnTypesDiffer = false;
            // With an empty root the output types are just the first incoming query's types, and
            // the types-changed flag stays false.
            if(rootQueryEmpty) {
                newTypes = oldTypes; //output new types
            }
            else {
                //there are subquery, so current types and new types will be different
                //oldTypes might also be different as queries added later may not be implicitly convertible to the same types of the first query, so recalcute
                newTypes = Tools.PromoteTypes<TQuery>(oldTypes, queries); //output new types
                // For example, old {A, B} and promoted {A, C} differ at index 1, so listeners are
                // told that column types change.
                columnTypesDiffer = TypesDiffer(oldTypes, newTypes);
            }

            //start modifying
            RaiseRootUpdating(new UnionRootChangeEventArgs(UnionChangeAction.AddQuery, columnTypesDiffer));
        }

        /// <summary>
        /// Phase two; newTypes must be the array produced by RootOnInsert for the same call.
        /// </summary>
        protected internal virtual void RootOnInsertComplete(int index, List<TQuery> queries, PropertyType[] newTypes) {
            UpdateColumns(newTypes);
            // Inserting at index 0 replaces the first query, which sort items are bound to, so the
            // sort list is emptied.
            if(_orderByList != null && index == 0) {
                _orderByList.Clear();
            }
            _queryCount += queries.Count;
            
            // Hooks the root to each new query's column events; RootOnRemoveComplete unhooks the
            // same handlers.
            foreach(TQuery query in queries) {
                //root must be subscribed to children
                query.Columns.CollectionChanging += QueryColumns_CollectionChanging;
                query.Columns.CollectionChanged += QueryColumns_CollectionChanged;
            }

            //notify root
            RaiseRootUpdated(new UnionRootChangeEventArgs(UnionChangeAction.AddQuery, false));
        }


        /// <summary>
        /// Dropping the wrap first forces UpdateColumns down its first-wrap path, so all
        /// UnionColumn objects are created anew with types computed over every query.
        /// </summary>
        internal void InitColumns() {
            _columns.WrappedCollection = null;
            if(FirstQuery == null) {
                return;
            }
            PropertyType[] arr = Tools.PromoteTypes<TQuery>(null, QueryIterator);
            UpdateColumns(arr);
        }

        private void QueryColumns_CollectionChanged(object sender, CollectionChangeEventArgs<QueryColumn> e) {
            // IsMerging suppresses both mirroring and the RootChanged notification.
            if(_isMerging) {
                return;
            }
            QueryColumn qCol = e.Element;

            switch(e.Action) {
                case System.ComponentModel.CollectionChangeAction.Add:
                    // The new union column takes the query column's own type, with no promotion
                    // across queries.
                    _columns.Add(new UnionColumn(this, qCol, qCol.PropType));
                    break;
                case System.ComponentModel.CollectionChangeAction.Refresh:
                    if(_orderByList != null) {
                        _orderByList.Clear();
                    }
                    _columns.Clear();
                    break;
                case System.ComponentModel.CollectionChangeAction.Remove:
                    // Removes the union column at the same index, then walks the sort list
                    // backwards so RemoveAt does not skip the item that slides into place.
                    _columns.RemoveAt(e.Index);
                    if(_orderByList != null) {
                        //remove sort tokens referencing removed column
                        for(int i = _orderByList.Count - 1; i >= 0; i--) {
                            if(_orderByList[i].QueryColumnIndex == e.Index) {
                                _orderByList.RemoveAt(i);
                            }
                        }
                    }
                    break;
            }

            // Passes the original collection args on, so listeners receive the query-level change.
            RaiseRootUpdated(new UnionRootChangeEventArgs(e));
        }

        private void QueryColumns_CollectionChanging(object sender, CollectionChangeEventArgs<QueryColumn> e) {
            if(_isMerging) {
                return;
            }
            // Column edits are refused once two or more queries are present, before RootChanging
            // is raised.
            if(_queryCount > 1) {
                throw new InvalidOperationException(Translate.Message(0xbd64));
            }
            RaiseRootUpdating(new UnionRootChangeEventArgs(e));
        }


        /// <summary>
        /// Phase one of a removal. Old types are snapshotted from the union columns, or left null
        /// when there are none.
        /// </summary>
        protected internal virtual void RootOnRemove(int index, List<TQuery> queries, out PropertyType[] newTypes) {
            PropertyType[] oldTypes = null;
            WrapperCollection<UnionColumn, QueryColumn> cols = InnerColumns;
            int colsCount = cols.Count;
            if(colsCount > 0) {
                oldTypes = new PropertyType[colsCount];
                for(int i = 0; i < colsCount; i++) {
                    oldTypes[i] = cols[i].PropType;
                }
            }

            //check whether the columns are going to change types
            List<TQuery> withdraw = new List<TQuery>();
            // Collects the queries that will remain into withdraw. Removing 1 of 3 leaves 2 there
            // and gives RemoveQuery. Removing all leaves withdraw empty and gives ClearQuery.
            if(queries.Count < _queryCount) {
                Dictionary<TQuery, bool> d = new Dictionary<TQuery, bool>();
                foreach(TQuery q in queries) {
                    // Dictionary.Add throws ArgumentException if the same query appears twice in
                    // the removal list.
                    d.Add(q, false);
                }
                //exclude the queries which are going to be removed
                foreach(TQuery q in QueryIterator) {
                    if(!d.ContainsKey(q)) {
                        withdraw.Add(q);
                    }
                }
            }
            // New types are computed only from the remaining queries.
            newTypes = Tools.PromoteTypes<TQuery>(null, withdraw);

            //start modifying
            bool columnTypesDiffer = TypesDiffer(oldTypes, newTypes);

            RaiseRootUpdating(new UnionRootChangeEventArgs(withdraw.Count == 0 ? UnionChangeAction.Clear : UnionChangeAction.RemoveQuery, columnTypesDiffer));
        }

        /// <summary>
        /// Same order as RootOnInsertComplete: rewrap, clear sorting on a first-query change,
        /// adjust the count, unhook events, notify.
        /// </summary>
        protected internal virtual void RootOnRemoveComplete(int index, List<TQuery> queries, PropertyType[] newTypes) {
            UpdateColumns(newTypes);

            if(_orderByList != null && index == 0) {
                _orderByList.Clear();
            }
            _queryCount -= queries.Count;

            //detach from events
            foreach(TQuery query in queries) {
                query.Columns.CollectionChanging -= QueryColumns_CollectionChanging;
                query.Columns.CollectionChanged -= QueryColumns_CollectionChanged;
            }

            //activate events
            RaiseRootUpdated(new UnionRootChangeEventArgs(_queryCount == 0 ? UnionChangeAction.Clear : UnionChangeAction.RemoveQuery, false));
        }


        /// <summary>
        /// Returns false when either array is null. Otherwise it compares over the first array's
        /// length, so newTypes must be at least that long. For example, {A, B} against {A, C} stops
        /// at index 1 and returns true.
        /// </summary>
        private static bool TypesDiffer(PropertyType[] types, PropertyType[] newTypes) {
            bool differ = false;
            if(types != null && newTypes != null) {
                for(int i = 0; i < types.Length; i++) {
                    if(types[i] != newTypes[i]) {
                        differ = true;
                        break;
                    }
                }
            }
            return differ;
        }

        //-------- UNION PROPERTIES -------

        public override int QueryCount { get { return _queryCount; } }

        internal bool IsMerging { get { return _isMerging; } set { _isMerging = value; } }

        protected UnionColumnCollection InnerReadOnlyUnionColumns { get { return _readOnlyColumns; } }

        protected virtual IList<IColumn> InnerReadOnlyColumns { get { return InnerReadOnlyUnionColumns; } }

        internal WrapperCollection<UnionColumn, QueryColumn> InnerColumns { get { return _columns; } }

        IList<IColumn> ISortable.Columns { get { return InnerReadOnlyColumns; } }

        /// <summary>
        /// A first query is always required. A column-based item needs 0 ≤ QueryColumnIndex &lt;
        /// column count, so with 3 columns index 3 is rejected. An expression-based item is allowed
        /// only with at most one query, and is then checked by that query.
        /// </summary>
        void ISortableEx.OnOrderByItemValidate(OrderByItem orderByItem) {
            TQuery targetQuery = FirstQuery;
            if(targetQuery == null) {
                throw new InvalidOperationException(Translate.Message(0xbd7c));
            }

            if(orderByItem.ByQueryColumn) {
                if(_columns.Count <= orderByItem.QueryColumnIndex || orderByItem.QueryColumnIndex < 0) {
                    //out of range
                    throw new ArgumentException(Translate.Message(0xbd8a), "orderByItem");
                }
            }
            else {
                //we wish to sort by expression in union root
                if(_queryCount > 1) {
                    throw new ArgumentException(Translate.Message(0xbd9e), "orderByItem");
                }
                targetQuery.ValidateExpressionAdded(orderByItem.Expression);
            }
        }



        public override string ToString() {
            return GetSql();
        }

        /// <summary>
        /// The ORDER BY clause, with its keyword taken from Translate.Message, is put on a new line
        /// after the base SQL only when the list has items.
        /// </summary>
        protected string GetSql() {
            StringBuilder sb = new StringBuilder(base.ToString());
            if(_orderByList != null && _orderByList.Count > 0) {
                sb.AppendLine();
                Tools.AppendClause(sb, Translate.Message(0xbdb2), _orderByList);
            }
            return sb.ToString();
        }

        //--------------- CLONING ------------------

        internal void CloneHelper(RootUnion<TQuery, TUnion> original, object parentClone) {
            // The base clone runs first so the clone's columns and FirstQuery exist before sort
            // items are rebound. Column items are re-pointed by index to the clone's own columns,
            // and expressions are cloned against the clone's first query. The clone must itself
            // have a non-null sort list.
            base.CloneHelper(original, parentClone);

            // sort tokens
            if(original._orderByList != null) {
                foreach(OrderByItem orderByItem in original._orderByList) {
                    if(orderByItem.ByQueryColumn) {
                        int index = orderByItem.QueryColumnIndex;
                        _orderByList.Add(InnerReadOnlyColumns[index], orderByItem.SortOrder);
                    }
                    else {
                        //need to clone expression
                        Expression selectExprClone = orderByItem.Expression.Clone(FirstQuery);
                        _orderByList.Add(selectExprClone, orderByItem.SortOrder);
                    }
                }
            }
        }

        #region XmlPersistence

        internal void ToXml(XmlInfo info) {
            // sort tokens
            OrderByItem[] items = null;
            if(_orderByList != null) {
                items = new OrderByItem[_orderByList.Count];
                _orderByList.CopyTo(items, 0);
            }
            // Sort items are written before the base data; with no list a null array is stored.
            info.AddArray(items, "orderByList");

            base.ToXml(info);
        }

        internal void FromXml(XmlInfo info) {
            // Fresh, unwrapped columns are set up before the base load. The sort list is only
            // created when the saved array is present.
            _columns = new WrapperCollection<UnionColumn, QueryColumn>(null);
            _readOnlyColumns = new UnionColumnCollection(_columns);
            base.FromXml(info);

            // order by cllection
            OrderByItem[] orderByItems = info.GetArray<OrderByItem>("orderByList");
            if(orderByItems != null) {
                _orderByList = new OrderByCollection(this);
                Tools.FillCollectionFromArray(orderByItems, _orderByList);
            }
        }
        #endregion

    }
}
