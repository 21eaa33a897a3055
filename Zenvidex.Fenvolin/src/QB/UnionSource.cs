/*
 * Exposes a union of sub-queries as a named query source and blocks edits to that union which
 * would break the rest of the owning query. Column and union changes reach OnRootChange before
 * they happen, through the base class's RootChanging handler. There the query tree is walked with
 * a visitor that throws when it meets the affected column or this source, and any such throw
 * becomes an InvalidOperationException that cancels the change. Instances are built empty,
 * converted from an existing SQL union, cloned with a new owner, or read back from XML. Each of
 * these paths ends by handing the union to InitUnion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	[ComVisible(false)]
    public class UnionSource : UnionSourceBase<SourceQuery, SourceQueryNestedUnion>, ICloneableInternal
    {
        readonly SourceQueryUnion _union;

        internal UnionSource(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            // The union starts empty and InitColumns is not called, so the column list stays empty
            // until the base handler sees the first AddQuery.
            this._union = new SourceQueryUnion(this);
            base.InitUnion(this._union);
        }

        public SourceQuery CreateQuery()
        {
            return new SourceQuery(this);
        }

        public SourceQueryUnion Union
        {
            get { return this._union; }
        }

        protected override void OnRootChange(UnionRootChangeEventArgs args)
        {
            switch (args.ChangeAction) {
                case UnionChangeAction.ColumnCollectionChange: {
                        // Only the removal of one column and a full refresh can break existing
                        // references, so only those two cases are checked.
                        CollectionChangeEventArgs<QueryColumn> changeArgs = args.SingleQueryColumnsChangeArgs;
                        switch (changeArgs.Action) {
                            case CollectionChangeAction.Add:
                                // nothing to do
                                break;
                            case CollectionChangeAction.Remove:
                                // Looks up the column by index before it leaves the union, while
                                // this.Columns still holds it.
                                this.CheckColumnNotUsed(this.Columns[changeArgs.Index]);
                                break;
                            case CollectionChangeAction.Refresh:
                                this.CheckNotUsed(null);
                                break;
                            default:
                                // Any other collection action returns at once, so it gets no
                                // check.
                                return;
                        }
                    }
                    break;
                case UnionChangeAction.AddQuery:
                case UnionChangeAction.RemoveQuery:
                    break;
                case UnionChangeAction.Clear:
                    this.CheckNotUsed(null);
                    break;
                default:
                    // An unknown action throws, which also aborts the change that is in progress.
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        private void CheckColumnNotUsed(SourceColumn colToSearch)
        {
            if (colToSearch == null)
            {
                return;
            }

            // The visitor throws on the first reference to the column, so a single reference is
            // enough to make the removal fail.
            SourceColumnVisitor v = new SourceColumnVisitor(delegate(SourceColumn col)
            {
                if (col == colToSearch)
                {
                    throw new ArgumentException();
                }
            });

            CheckNotUsed(v, string.Format((string)(Translate)"无法移除列 '{0}'. 需要它来定义 '{1}'.", colToSearch.Name, SourceName));
        }

        private void CheckNotUsed(string message)
        {
            // Any visit of this source throws, so every use of the whole source, not only one
            // column, blocks the change.
            SourceVisitor v = new SourceVisitor(source => { if (source == this) { throw new ArgumentException(); } });
            CheckNotUsed(v, message);
        }

        private void CheckNotUsed(Visitor v, string message)
        {
            // When no message is given, a default text about the union still being in use is
            // shown.
            if (string.IsNullOrEmpty(message))
            {
                message = (string)(Translate)"无法移除联合体. 它仍处于使用状态.";
            }

            try {
                this.Owner.Accept(v);
            }
            catch (Exception ex)
            {
                // Every exception from the walk is wrapped, not only the visitor's
                // ArgumentException, and the original is kept as the inner exception.
                throw new InvalidOperationException(message, ex);
            }

        }

        internal static UnionSource FromSqlQuery(SelectQuery owner, SqlQuery original, string alias)
        {
            return new UnionSource(owner, original, alias);
        }

        private UnionSource(SelectQuery owner, SqlQuery original, string alias)
            : base(owner, alias)
        {
            // The converted union already holds queries and columns, so InitColumns runs at once
            // rather than waiting for an AddQuery event.
            this._union = SelectQueryUnionToSourceQueryUnion(original, this);
            base.InitUnion(this._union);
            base.InitColumns();
        }

        /// <summary>
        /// Rebuilds the tree from a depth-first walk. Nested unions open a new level, and plain
        /// queries go into the level that is open. Example: Q1 UNION (Q2 UNION Q3) adds Q1 to res,
        /// pushes res and opens a nested union, then adds Q2 (count 1 of 2) and Q3 (count 2 of 2).
        /// That fills the nested union, so res is popped back.
        /// </summary>
        static SourceQueryUnion SelectQueryUnionToSourceQueryUnion(SelectQueryUnion squ, UnionSource source)
        {
            SourceQueryUnion res = new SourceQueryUnion(source);

            SelectQueryNestedUnion curNestedUnion = null;
            Stack<Union<SourceQuery, SourceQueryNestedUnion>> owners = new Stack<Union<SourceQuery, SourceQueryNestedUnion>>();
            Union<SourceQuery, SourceQueryNestedUnion> curOwner = res;
            foreach (IUnitable u in squ.DepthFirstIterator)
            {
                SelectQueryNestedUnion selectNestedUnion = u as SelectQueryNestedUnion;
                UnionType union = u.UnionInfo.Type;

                if (selectNestedUnion != null)
                {
                    owners.Push(curOwner);
                    curNestedUnion = selectNestedUnion;
                    // Each nested union keeps the union type it has within its parent.
                    curOwner = curOwner.AddUnion(union);
                }
                else
                {
                    curOwner.Add(SourceQuery.FromSelectQuery((SelectQuery)u, source), union);
                }

                if (curNestedUnion != null)
                {
                    if (0 < owners.Count)
                    {
                        // A level is closed once the rebuilt union has as many children as the
                        // original nested union. The parent is taken only if it is itself nested,
                        // and otherwise it becomes null.
                        while (curNestedUnion != null && 0 < owners.Count && curOwner.Count >= curNestedUnion.Count)
                        {
                            curNestedUnion = ((IUnitable)curNestedUnion).UnionInfo.Union as SelectQueryNestedUnion;
                            curOwner = owners.Pop();
                        }
                    }
                }
            }

            return res;
        }

        private UnionSource(UnionSource original, SelectQueryBase ownerClone)
            : base(original, ownerClone)
        {
            // The union is cloned with the new source as its owner before InitUnion subscribes to
            // it.
            _union = original._union.Clone(this);
            InitUnion(_union);
            InitColumns();
        }

        object ICloneableInternal.Clone(object ownerClone)
        {
            return new UnionSource(this, (SelectQueryBase)ownerClone);
        }

        protected override void ToXml(XmlInfo info)
        {
            // Only the union is written here, under the key "Union" that the XML constructor reads
            // back.
            info.AddValue(_union, "Union");
        }

        internal UnionSource(XmlInfo info)
            : base(info)
        {
            _union = (SourceQueryUnion)info.GetValue("Union");
            InitUnion(_union);
            InitColumns();
        }
    }
}
