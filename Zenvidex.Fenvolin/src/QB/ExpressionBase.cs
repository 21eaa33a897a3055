/*
 * Collects, on demand, the distinct query parameters, source columns and sources that an
 * expression tree refers to, by walking the tree with visitor objects through Accept. Each list is
 * built on its first read, cached in a field and handed out as a read-only wrapper. The column
 * walk skips any column whose owner is a source found inside the expression itself, so
 * UpdateInnerSources has to run before it. Sources are then taken from the owners of those
 * columns. SubQueries is not cached: every read walks the tree again.
 */
using System;
using System.Collections.Generic;

namespace Zenvidex.Fenvolin.QB
{
    public abstract class ExpressionBase : MarshalByRefObject
    {
        /// <summary>
        /// Set of sources found anywhere inside this expression; only the keys matter and the bool
        /// values carry nothing.
        /// </summary>
        private Dictionary<SourceBase, bool> _innerSources;
        private List<QueryParameter> _parameters;
        private List<SourceColumn> _sourceColumns;
        private List<SourceBase> _sources;

        #region Props
        public abstract bool IsAggregate { get; }
        public virtual IList<QueryParameter> Parameters
        {
            get
            {
                if (_parameters == null)
                {
                    // Built only when the field is still null; after that, reads return the cached
                    // list until a derived class calls UpdateParameters again.
                    UpdateParameters();
                }
                // AsReadOnly wraps the cached list rather than copying it, so callers cannot
                // change it, but a later rebuild changes what they see.
                return _parameters.AsReadOnly();
            }
        }

        public virtual IList<SourceColumn> SourceColumns
        {
            get
            {
                if (_sourceColumns == null)
                {
                    UpdateSourceColumns();
                }
                return _sourceColumns.AsReadOnly();
            }
        }

        public virtual IList<SourceBase> Sources
        {
            get
            {
                if (_sources == null)
                {
                    UpdateSources();
                }

                return _sources.AsReadOnly();
            }
        }

        public IList<ExpressionQuery> SubQueries
        {
            get
            {
                List<ExpressionQuery> l = new List<ExpressionQuery>();
                // The callback appends every ExpressionQuery the visitor reaches, and no
                // duplicates are removed here.
                ExpressionQueryVisitor visitor = new ExpressionQueryVisitor((eq) => l.Add(eq));
                Accept(visitor);
                return l.AsReadOnly();
            }
        }
        #endregion

        #region Protected

        /// <summary>
        /// Every walk in this class starts here; this base version hands the visitor only this
        /// node.
        /// </summary>
        internal virtual void Accept(Fenvolin.Data.Visitor visitor)
        {
            visitor.Visit(this);
        }

        protected void UpdateInnerSources()
        {
            if (_innerSources == null)
            {
                _innerSources = new Dictionary<SourceBase, bool>();
            }
            _innerSources.Clear();

            SourceVisitor visitor = new SourceVisitor((s) =>
            {
                if (s != null && !_innerSources.ContainsKey(s))
                {
                    _innerSources.Add(s, false);
                }
            });

            Accept(visitor);
        }

        protected void UpdateParameters()
        {
            if (_parameters == null)
            {
                _parameters = new List<QueryParameter>();
            }

            // A dictionary keyed by parameter removes duplicates, so a parameter used twice in the
            // tree ends up as one entry.
            Dictionary<QueryParameter, bool> dict = new Dictionary<QueryParameter, bool>();
            // Clearing first makes a repeat call rebuild the list instead of appending to it.
            _parameters.Clear();
            QueryParameterVisitor visitor = new QueryParameterVisitor((par) =>
            {
                if (!dict.ContainsKey(par))
                {
                    dict.Add(par, false);
                }
            });

            Accept(visitor);
            _parameters.AddRange(dict.Keys);
        }

        protected void UpdateSourceColumns()
        {
            if (_sourceColumns == null)
            {
                _sourceColumns = new List<SourceColumn>();
            }

            // Must run before the column walk, because the filter below looks owners up in
            // _innerSources.
            UpdateInnerSources();

            _sourceColumns.Clear();
            Dictionary<SourceColumn, bool> dict = new Dictionary<SourceColumn, bool>();

            SourceColumnVisitor visitor = new SourceColumnVisitor((column) =>
            {
                // Columns with a null owner are always kept.
                SourceBase owner = column.Owner;
                // 忽略掉内部的Source，例如子查询或者Function内部
                if (owner != null && _innerSources.ContainsKey(owner))
                {
                    return;
                }
                if (!dict.ContainsKey(column))
                {
                    dict.Add(column, false);
                }
            });

            Accept(visitor);
            _sourceColumns.AddRange(dict.Keys);
        }

        protected void UpdateSources()
        {
            if (_sources == null)
            {
                _sources = new List<SourceBase>();
            }
            Dictionary<SourceBase, bool> dict = new Dictionary<SourceBase, bool>();
            // Reading SourceColumns builds the column list if needed, so sources come from the
            // already-filtered columns; columns a.x, a.y and b.z yield sources a and b.
            foreach (SourceColumn column in SourceColumns)
            {
                SourceBase src = column.Owner;
                if (src != null && !dict.ContainsKey(src))
                {
                    dict.Add(src, false);
                }
            }
            _sources.Clear();
            _sources.AddRange(dict.Keys);
        }
        #endregion
    }
}
