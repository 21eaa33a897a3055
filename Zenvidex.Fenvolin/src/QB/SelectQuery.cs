/*
 * Top-level SELECT within a SelectQueryUnion. It keeps a fixed reference to that union and marks
 * the union modified on any change. It can be cloned into another union, or saved to and loaded
 * from XML with the owner stored alongside its content.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
    /// <summary>
    /// Represents a SELECT query definition.
    /// </summary>
    public class SelectQuery : SelectQueryBase, IOwned<SelectQueryUnion>, ICloneableInternal, Zenvidex.Fenvolin.Data.IXmlAware
    {
        /// <summary>XML value names of this class.</summary>
        private static class Name { internal const string Owner = "Owner"; }

        private readonly SelectQueryUnion _owner;

        internal SelectQuery(SelectQueryUnion owner)
        {
            _owner = owner;
        }

        public override SelectQueryUnion Owner
        {
            get
            {
                return _owner;
            }
        }

        protected internal override void SetModified()
        {
            // Sets the union's flag directly, without first checking that this query is still in
            // the union, unlike ExpressionQuery.
            _owner.ModifiedInternal = true;
        }

        private SelectQuery(SelectQuery original, SelectQueryUnion ownerClone)
        {
            // _owner is readonly, so the clone stays bound to ownerClone; CloneHelper copies the
            // content from original.
            _owner = ownerClone;
            CloneHelper(original);
        }

        internal SelectQuery Clone(SelectQueryUnion ownerClone)
        {
            return new SelectQuery(this, ownerClone);
        }

        object ICloneableInternal.Clone(object ownerClone)
        {
            // ownerClone must be a SelectQueryUnion, or the cast throws.
            return Clone((SelectQueryUnion)ownerClone);
        }

        void Zenvidex.Fenvolin.Data.IXmlAware.ToXml(Zenvidex.Fenvolin.Data.XmlInfo info)
        {
            // The owner is written before the content, and the XML constructor reads it back in
            // the same order.
            info.AddValue(_owner, Name.Owner);
            ToXml(info);
        }
        internal SelectQuery(Zenvidex.Fenvolin.Data.XmlInfo info)
        {
            _owner = (SelectQueryUnion)info.GetValue(Name.Owner);
            FromXml(info);
        }
    }
}
