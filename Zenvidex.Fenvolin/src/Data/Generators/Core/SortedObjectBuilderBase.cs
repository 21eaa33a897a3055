/*
 * Adds an owner id and a sort order to the base builder; together they form the key that the
 * sorted generator checks for duplicates. The sort order is either passed in directly or taken
 * from the generator's count of children already registered under the owner.
 */
using System.Runtime.CompilerServices;
using Debug = System.Diagnostics.Debug;

namespace Zenvidex.Fenvolin.Data.Generators.Core
{
    internal abstract class SortedObjectBuilderBase<TBuilder> : ObjectBuilderBase, ISortedObjectBuilder
    {
        private long _ownerId;
        public long OwnerId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._ownerId; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { this._ownerId = value; }
        }

        private int _sortOrder;
        public int SortOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._sortOrder; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { this._sortOrder = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SortedObjectBuilderBase(long id, long ownerId, int sortOrder)
            : base(id)
        {
            this.OwnerId = ownerId;
            this.SortOrder = sortOrder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SortedObjectBuilderBase(IBulkSortedGeneratorInternals<TBuilder> generator,
            long id, long ownerId, bool startSortOrderWithZero)
            : base(id)
        {
            this.OwnerId = ownerId;
            // Example: with two children already registered under the owner, the order is 2 when
            // starting at zero and 3 otherwise. The count is read before this builder itself is
            // registered.
            this.SortOrder = generator.GetChildCount(ownerId) + (startSortOrderWithZero ? 0 : 1);
        }
    }
}
