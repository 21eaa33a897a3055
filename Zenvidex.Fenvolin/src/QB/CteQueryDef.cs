/*
 * Models one query of a common table expression. Owner and modified state are taken from the
 * owning Cte, and ORDER BY is not allowed. Recursion is computed on each read from the CteSource
 * entries in From. When sources are added, removed or cleared and when subqueries are set, the
 * rules compare this query with its neighbours in Cte.QueryIterator order. Instances are built by
 * the owning Cte, by cloning with a Cte clone, or from XML.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
    /// <summary>
    /// Represents sub query for common table expression.
    /// </summary>
    public class CteQueryDef : SelectQueryBase, ICloneableInternal, Zenvidex.Fenvolin.Data.IXmlAware
    {
        /// <summary>
        /// Owning CTE; Owner, SetModified and every recursion rule go through it.
        /// </summary>
        private readonly Cte _cte;

        /// <summary>
        /// Gets the CTE the this query definition is part of.
        /// </summary>
        public Cte Cte
        {
            get
            {
                return _cte;
            }
        }

        internal CteQueryDef(Cte cte)
        {       
            _cte = cte;
        }

        /// <summary>
        /// Uses the union that owns its CTE, so no owner of its own is stored.
        /// </summary>
        public override SelectQueryUnion Owner
        {
            get { return _cte.Owner; }
        }

        protected internal override void SetModified()
        {
            _cte.SetModified();
        }

        public override OrderByCollection OrderBy
        {
            // Any read throws, in line with IsSortable being false, so code handling a general
            // SelectQueryBase must check IsSortable before using OrderBy.
            get { throw new NotSupportedException(Strings.GeneralError); }
        }

        public override bool IsSortable
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this query is a recursive query.
        /// </summary>
        /// <remarks><para>A CTE subquery is recursive if it contains a reference to the name of its owning CTE.</para></remarks>
        public bool IsRecursive
        {
            get
            {
                // Only CteSource entries can make the query recursive; other source kinds are
                // ignored.
                foreach (var source in From)
                {
                    var cteSource = source as CteSource;
                    if (cteSource != null && SourceIsRecursive(cteSource))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        protected internal override void OnSourceValidate(SourceBase source)
        {
            base.OnSourceValidate(source);
            // Base checks run first, then the CTE rules with addedToSubquery false, because the
            // source goes straight into this query's From.
            ValidateCteQueryDefSource(source, false);
        }

        protected internal override void OnSourcesClear()
        {
            base.OnSourcesClear();
            var queries = new List<CteQueryDef>(Cte.QueryIterator);
            var index = queries.IndexOf(this);
            // Clearing is refused when this query and the one before it are both recursive; e.g.
            // with queries [A, B] that both reference the CTE, clearing B throws, while A at index
            // 0 never throws here.
            var prevIsRecursive = index > 0 && queries[index - 1].IsRecursive;
            if (index > 0 && IsRecursive && prevIsRecursive)
            {
                throw new InvalidOperationException(Strings.CteQueryDefCannotClearSources);
            }
        }

        protected internal override void OnSourceRemove(int index, SourceBase source)
        {
            base.OnSourceRemove(index, source);
            var cteSrc = source as CteSource;
            // Only removing a CteSource can break the recursion rules.
            if (cteSrc == null)
            {
                return;
            }
            var queries = new List<CteQueryDef>(Cte.QueryIterator);
            var queryIndex = queries.IndexOf(this);
            var queryCount = queries.Count;
            var recursiveSrc = SourceIsRecursive(cteSrc);
            var prevIsRecursive = queryIndex > 0 && queries[queryIndex - 1].IsRecursive;
            // Refused when the source references this CTE, the previous query is recursive and
            // this is not the last query; e.g. with three queries where the first two are
            // recursive, removing the second one's self-reference throws, but the third one's is
            // allowed.
            if (queryIndex < queryCount - 1 && recursiveSrc && prevIsRecursive)
            {
                throw new InvalidOperationException(Strings.CteQueryDefCannotRemoveRecursiveSource);
            }
        }

        private bool SourceIsRecursive(CteSource ctesrc)
        {
            // Recursive means the source's CTE has the same index as this CTE in the owner's With
            // list; if the source's CTE is not in the list, the result is false.
            var srcIndex = Owner.With.IndexOf(ctesrc.Cte);
            var ownerIndex = Owner.With.IndexOf(Cte);
            return srcIndex >= 0 && ownerIndex == srcIndex;
        }

        /// <summary>
        /// Throws InvalidOperationException for a source that would break the CTE recursion rules;
        /// addedToSubquery is true when the source goes into a nested subquery and not into this
        /// query's From.
        /// </summary>
        internal void ValidateCteQueryDefSource(SourceBase source, bool addedToSubquery)
        {
            var recursive = IsRecursive;
            // When this CTE is not in With, the index checks against With are skipped.
            var cteUnowned = !Owner.With.Contains(_cte);
            var queries = new List<CteQueryDef>(Cte.QueryIterator);
            var queryIndex = queries.IndexOf(this);
            var queryCount = queries.Count;
            var ownerIndex = Owner.With.IndexOf(_cte);
            var prevIsRecursive = queryIndex > 0 && queries[queryIndex - 1].IsRecursive;
            var cteSrc = source as CteSource;
            if (cteSrc == null)
            {
                // A union source cannot join a recursive query, and after a recursive query the
                // next one must already be recursive before it can take other sources.
                if (source is UnionSource && recursive)
                {
                    throw new InvalidOperationException(Strings.CteQueryDefCannotAddUnionSourceToRecursive);
                }
                if (queryIndex > 0 && !recursive && prevIsRecursive)
                {
                    throw new InvalidOperationException(Strings.CteQueryDefCannotAddTableSourceToNonRecursive);
                }
                return;
            }

            if (!cteUnowned)
            {
                // A CTE may reference only itself or CTEs that come earlier in the same With; e.g.
                // with With = [X, Y], a query of X may not add Y (index 1 > 0), but a query of Y
                // may add X.
                var srcIndex = Owner.With.IndexOf(cteSrc.Cte);
                if (srcIndex < 0)
                {
                    throw new InvalidOperationException(Strings.CteQueryDefCannotAddCTEFromDifferentUnionToRecursive);
                }
                if (srcIndex > ownerIndex)
                {
                    throw new InvalidOperationException(Strings.CteQueryDefCannotAddInvalidCTESource);
                }
            }
            // Compares with this query's own CTE by reference, whereas SourceIsRecursive compares
            // positions in With.
            var isRecursiveSrc = _cte == cteSrc.Cte;
            // Same rule as for other sources, except that adding a self-reference is allowed
            // because it makes this query recursive.
            if (queryIndex > 0 && !recursive && prevIsRecursive && !isRecursiveSrc)
            {
                throw new InvalidOperationException(Strings.CteQueryDefCannotAddTableSourceToNonRecursive);
            }
            // A self-reference must be placed directly in this query's From, and the query must
            // have no subqueries.
            if (isRecursiveSrc)
            {
                if (addedToSubquery)
                {
                    throw new InvalidOperationException(Strings.CteQueryDefCannotAddRecursiveSourceToSubquery);
                }
                if (HasSubQueries)
                {
                    throw new InvalidOperationException(Strings.CteQueryDefCannotAddRecursiveSourceToQueryWithSubqueries);
                }
            }
            // A query can hold only one self-reference.
            if (recursive && isRecursiveSrc)
            {
                throw new InvalidOperationException(Strings.CteQueryDefCannotRecursivelyAddRecursiveSource);
            }
            // Refused when a following query exists and is not recursive; e.g. with queries [A, B]
            // where B is not recursive, A may not reference the CTE.
            if (queryIndex >= 0 && queryIndex < queryCount - 1 && isRecursiveSrc && !queries[queryIndex + 1].IsRecursive)
            {
                throw new InvalidOperationException(Strings.CteQueryDefCannotAddRecursiveSourceToNonRecursiveNext);
            }            
        }

        protected override void ValidateSubQueries(IList<ExpressionQuery> subQueries)
        {
            base.ValidateSubQueries(subQueries);
            // The other side of the subquery rule in ValidateCteQueryDefSource: a recursive query
            // gets no subqueries.
            if (subQueries.Count > 0 && IsRecursive)
            {
                throw new InvalidOperationException(Strings.CteQueryDefCannotAddRecursiveSourceToQueryWithSubqueries);
            }
        }

        private CteQueryDef(CteQueryDef original, Cte ownerClone)
        {
            // A null original throws; otherwise the copy is bound to ownerClone and CloneHelper
            // copies the content.
            if (original == null)
            {
                throw new ArgumentNullException("original");
            }
            _cte = ownerClone;
            CloneHelper(original);
        }

        internal CteQueryDef Clone(Cte ownerClone)
        {
            return new CteQueryDef(this, ownerClone);
        }

        object ICloneableInternal.Clone(object ownerClone)
        {
            // ownerClone must be a Cte, or the cast throws InvalidCastException.
            return Clone((Cte)ownerClone);
        }

        void Zenvidex.Fenvolin.Data.IXmlAware.ToXml(Zenvidex.Fenvolin.Data.XmlInfo info)
        {
            // The CTE is written before the query content, and the XML constructor reads it back
            // in the same order.
            info.AddValue(_cte, Attribs.Cte);
            ToXml(info);
        }
        internal CteQueryDef(Zenvidex.Fenvolin.Data.XmlInfo info)
        {
            // The CTE is set before FromXml runs, matching the order used by ToXml.
            _cte = (Cte) info.GetValue(Attribs.Cte);
            FromXml(info);
        }
    }
}
