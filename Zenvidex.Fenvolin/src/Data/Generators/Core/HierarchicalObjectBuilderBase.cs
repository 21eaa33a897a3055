/*
 * Extends the sorted builder with a parent link, a parent id, a tree level and a lazily created
 * list of child builders. The sort order comes from the generator's per-owner count through the
 * base constructor. RegisterNewChild records a child only in this builder's own list, so the child
 * must also be registered with the generator for sort orders and the batch to include it.
 * GetParentId and GetFullPath derive their values from the parent fields.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Debug = System.Diagnostics.Debug;

namespace Zenvidex.Fenvolin.Data.Generators.Core
{
    internal abstract class HierarchicalObjectBuilderBase<TBuilder, TIBuilder> :
        SortedObjectBuilderBase<TBuilder>, IHierarchicalObjectBuilder<TIBuilder>
        where TBuilder : HierarchicalObjectBuilderBase<TBuilder, TIBuilder>
        where TIBuilder : IHierarchicalObjectBuilder<TIBuilder>

    {
        private readonly HierarchicalObjectBuilderBase<TBuilder, TIBuilder> _parent;
        private IList<TBuilder> _children;


        private long _parentId;
        public long ParentId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._parentId; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { this._parentId = value; }
        }

        private short _treeLevel;
        public short TreeLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._treeLevel; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { this._treeLevel = value; }
        }

        public IReadOnlyCollection<TIBuilder> Children
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                this.CheckChildrenAssigned();
                // The list is created on first read, so Children is empty rather than null for a
                // builder that has no children.
                return (IReadOnlyCollection<TIBuilder>)this._children;
            }
        }

        private readonly IBulkSortedGeneratorInternals<TBuilder> _generator;
        internal IBulkSortedGeneratorInternals<TBuilder> Generator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._generator; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HierarchicalObjectBuilderBase(IBulkSortedGeneratorInternals<TBuilder> generator, long id,
            long ownerId, bool sortOrderStartsWithZero)
            : base(generator, id, ownerId, sortOrderStartsWithZero)
        {
            this._parent = null;
            this._generator = generator;
            // A parent id of -1 stands for no parent, and GetParentId turns it into null; the tree
            // level starts at 0 until a derived builder sets it.
            this._parentId = -1;
            this._treeLevel = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HierarchicalObjectBuilderBase(IBulkSortedGeneratorInternals<TBuilder> generator,
            HierarchicalObjectBuilderBase<TBuilder, TIBuilder> parent, long id, bool sortOrderStartsWithZero)
            : base(id, parent.OwnerId, GetNewChildSortOrder(parent, sortOrderStartsWithZero))
        {
            this._parent = parent;
            this._generator = generator;
            this._parentId = parent.Id;
            this._treeLevel = (short)(parent.TreeLevel + 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetNewChildSortOrder(HierarchicalObjectBuilderBase<TBuilder, TIBuilder> parent, bool sortOrderStartsWithZero)
        {
            return parent.Children.Count + (!sortOrderStartsWithZero ? 1 : 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetParentId()
        {
            // Returns object so that -1 comes back as null and any other id as a boxed long.
            if (this.ParentId == -1)
            {
                return null;
            }

            return this.ParentId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetFullPath()
        {
            // Recurses up the parent chain and puts a bar before each id: a builder 9 whose
            // parent's path is |4 yields |4|9, and a builder without a parent yields |9.
            return string.Format("{0}|{1}", (this._parent != null) ? this._parent.GetFullPath() : string.Empty, this.Id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckChildrenAssigned()
        {
            if (this._children == null)
            {
                this._children = new List<TBuilder>();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected TBuilder RegisterNewChild(TBuilder newChild)
        {
            // The list must exist before Add, because it is only created on demand.
            this.CheckChildrenAssigned();
            this._children.Add(newChild);
            return newChild;
        }
    }
}
