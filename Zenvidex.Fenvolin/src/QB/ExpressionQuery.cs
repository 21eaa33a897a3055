/*
 * Subquery used inside an expression. It sees the sources of all enclosing queries, reports
 * changes only while it is still part of its root ExpressionQueryUnion, and exposes that union's
 * FOR XML clause only when it is the union's single query. Copies are made with Clone against a
 * new parent, and the XML constructor rebuilds the content with FromXml.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
    /// <summary>
    /// Represents subquery for an expression.
    /// </summary>
    public class ExpressionQuery : SubQuery, ICloneableInternal, Zenvidex.Fenvolin.Data.IXmlAware
    {
        public ExpressionQuery(SelectQueryBase parent)
            : base(parent)
        {
        }

        internal override Dictionary<string, SourceBase> ParentSources
        {
            get
            {
                // Starts from the parent's ParentSources and adds the parent's From sources by
                // name, so names from every enclosing level are visible; a nearer source replaces
                // one of the same name collected from further out.
                var parent = Parent;
                var parentSources = parent.ParentSources;
                foreach (var source in parent.From)
                {
                    parentSources[source.SourceName] = source;
                }
                return parentSources;
            }
        }

        protected internal override void SetModified()
        {
            var union = RootUnion;
            // A query that is no longer in its union does not mark the union as modified.
            if (union != null && union.Contains(this))
            {
                union.SetModified();
            }
        }

        public ExpressionQueryUnion RootUnion
        {
            get
            {
                return RootUnionInternal as ExpressionQueryUnion;
            }
        }

        public ForXmlClause ForXml
        {
            get
            {
                var union = RootUnion;
                // Null unless this query is the first and only one in the union; e.g. a union of
                // two queries gives null for both.
                if (union == null || union.FirstQuery != this || union.Count != 1)
                {
                    return null;
                }
                return union.ForXml;
            }
        }

        void Zenvidex.Fenvolin.Data.IXmlAware.ToXml(Zenvidex.Fenvolin.Data.XmlInfo info)
        {
            ToXml(info);
        }

        internal ExpressionQuery(Zenvidex.Fenvolin.Data.XmlInfo info)
        {
            FromXml(info);
        }

        private ExpressionQuery(ExpressionQuery original, SelectQueryBase parentClone)
            : base(parentClone, true)
        {
            // The base constructor attaches the copy to parentClone, and CloneHelper then copies
            // the content from original.
            CloneHelper(original);
        }

        internal ExpressionQuery Clone(SelectQueryBase parent)
        {
            return new ExpressionQuery(this, parent);
        }

        object ICloneableInternal.Clone(object ownerClone)
        {
            // ownerClone must be a SelectQueryBase, or the cast throws.
            return Clone((SelectQueryBase)ownerClone);
        }
    }
}
