/*
 * Query that feeds a UnionSource and belongs to a SourceQueryUnion. It sees only the sources
 * visible to its parent, and it reports changes to the UnionSource, not to the union. It is
 * created from a SelectQuery, by cloning with a new UnionSource, or from XML, and always holds a
 * fixed reference to its source.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
    /// <summary>Represents source query for a union source.</summary>
    public partial class SourceQuery : SubQuery, ICloneableInternal, Zenvidex.Fenvolin.Data.IXmlAware
    {
        private readonly UnionSource _source;

        /// <summary>Gets the UnionSource that the current source query is part of.</summary>
        public UnionSource Source
        {
            get
            {
                return _source;
            }
        }

        internal override Dictionary<string, SourceBase> ParentSources
        {
            get
            {
                // Unlike ExpressionQuery, the parent's own From sources are not added, so only
                // names visible to the parent itself can be referenced.
                return Parent.ParentSources;
            }
        }

        protected internal override void SetModified()
        {
            var union = RootUnion;
            // Only a query still in its root union marks that union's UnionSource as modified; a
            // detached query changes nothing.
            if (union != null && union.Contains(this))
            {
                union.Source.SetModified();
            }
        }

        public SourceQueryUnion RootUnion
        {
            get
            {
                return RootUnionInternal as SourceQueryUnion;
            }
        }

        internal SourceQuery(UnionSource source) : base(source.Owner)
        {
            _source = source;
        }

        /// <summary>
        /// Copies the content of original (a SelectQuery being converted, or a SourceQuery being
        /// cloned) into a new query of source.
        /// </summary>
        private SourceQuery(SelectQueryBase original, UnionSource source) : base(source.Owner, true)
        {
            _source = source;
            CloneHelper(original);
        }

        internal static SourceQuery FromSelectQuery(SelectQuery select, UnionSource source)
        {
            return new SourceQuery(select, source);
        }

        internal SourceQuery Clone(UnionSource sourceClone)
        {
            return new SourceQuery(this, sourceClone);
        }

        object ICloneableInternal.Clone(object ownerClone)
        {
            // ownerClone must be a UnionSource, or the cast throws.
            return Clone((UnionSource)ownerClone);
        }

        void Zenvidex.Fenvolin.Data.IXmlAware.ToXml(Zenvidex.Fenvolin.Data.XmlInfo info)
        {
            // The source is written before the content, and the XML constructor sets _source
            // before FromXml runs.
            info.AddValue(_source, Attribs.Source);
            ToXml(info);
        }
        internal SourceQuery(Zenvidex.Fenvolin.Data.XmlInfo info)
        {
            _source = (UnionSource)info.GetValue(Attribs.Source);
            FromXml(info);
        }
    }
}
