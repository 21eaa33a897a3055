/*
 * Keeps, for each owner id, the list of builders registered under it, so a new sorted builder can
 * take its next sort order from the current child count. It also rejects a batch in which two
 * items share both owner and sort order. A builder reads GetChildCount in its constructor and must
 * then go through RegisterNew, which also hands it to the base generator. If two builders for one
 * owner are constructed before the first is registered, both get the same sort order and the
 * consistency check throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Debug = System.Diagnostics.Debug;

namespace Zenvidex.Fenvolin.Data.Generators.Core
{
    internal abstract class BulkSortedGenerator<TBuilder, TIBuilder> :
        BulkGenerator<TBuilder, TIBuilder>, IBulkSortedGeneratorInternals<TBuilder>
        where TBuilder : SortedObjectBuilderBase<TBuilder>, TIBuilder
        where TIBuilder : ISortedObjectBuilder
    {
        /// <summary>
        /// Maps an owner id to its builders in registration order; an owner with no registered
        /// builders has no entry.
        /// </summary>
        private readonly IDictionary<long, IList<TBuilder>> _rootChildren;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BulkSortedGenerator(Application app, INewIdGenerationStrategy newIdGenerationStrategy,
            string tableTypeName, string tableParamName, string procedureName)
            : base(app, newIdGenerationStrategy, tableTypeName, tableParamName, procedureName)
        {
            this._rootChildren = new Dictionary<long, IList<TBuilder>>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        int IBulkSortedGeneratorInternals<TBuilder>.GetChildCount(long ownerId)
        {
            IList<TBuilder> list;

            if (this._rootChildren.TryGetValue(ownerId, out list))
            {
                return list.Count;
            }

            // An owner that was never registered yields 0, so its first child gets sort order 0 or
            // 1, depending on the builder's start flag.
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        TBuilder IBulkSortedGeneratorInternals<TBuilder>.RegisterNew(long ownerId, TBuilder newChild)
        {
            ((IBulkGeneratorInternals<TBuilder>)this).RegisterNew(newChild);

            IList<TBuilder> list;
            if (this._rootChildren.TryGetValue(ownerId, out list))
            {
                list.Add(newChild);
            }
            else
            {
                this._rootChildren.Add(ownerId, new List<TBuilder> { newChild });
            }

            return newChild;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string GetSortKey(TIBuilder item)
        {
            // The # delimiters keep keys distinct: owner 1 with order 23 gives #1#23#, while owner
            // 12 with order 3 gives #12#3#.
            return string.Format("#{0}#{1}#", item.OwnerId, item.SortOrder);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoCheckConsistency()
        {
            base.DoCheckConsistency();

            ISet<string> keys = new HashSet<string>();
            foreach (string key in this.Items.Select(this.GetSortKey))
            {
                // HashSet.Add returns false for a key already seen, so the first repeated owner
                // and sort order pair stops the check.
                if (!keys.Add(key))
                {
                    throw new NotSupportedException("Duplicate sort key detected: " + key);
                }
            }
        }
    }
}
