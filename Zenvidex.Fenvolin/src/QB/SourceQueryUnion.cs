/*
 * Root UNION chain for a UnionSource. It creates queries and nested groups tied to that source,
 * rejects items tied to any other, and exposes the chain's ordering and read-only result columns.
 * Its parent query is always the source's owner, read once when the union is built. Clone builds a
 * copy around a cloned source, and XML save and load store only the source and derive the parent
 * again.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Union for UnionSource contents
	/// </summary>
	[ComVisible(false)]
	public class SourceQueryUnion: RootUnion<SourceQuery, SourceQueryNestedUnion>, IXmlAware
	{
		private readonly UnionSource     _source;
		private readonly SelectQueryBase _parent;

		internal SourceQueryUnion (UnionSource source)
		{
			_source = source;
			_parent = source.Owner;
		}

		protected override SourceQueryNestedUnion CreateNestedUnion()
		{
			return new SourceQueryNestedUnion(_source);
		}

		public SourceQuery CreateQuery()
		{
			return new SourceQuery(_source);
		}

		public SelectQueryBase    Parent  { get { return _parent; } }
		public UnionSource        Source  { get { return _source; } }
		public OrderByCollection  OrderBy { get { return base.OrderBy; } }
		public UnionColumnCollection Columns { get { return InnerReadOnlyUnionColumns; } }

		protected override void ValidateQuery(SourceQuery query)
		{
			base.ValidateQuery(query);
			if (query.Source != Source)
				throw new ArgumentException(Translate.DevExpress_FenvoLin_Data_ValueForSourceUnionMustBeAssociatedWithSameSource(), "query");
		}

		protected override void ValidateUnion(SourceQueryNestedUnion union)
		{
			// Here the source check comes before the base validation, while in ValidateQuery the
			// base check runs first.
			if (union.Source != Source)
				throw new ArgumentException(Translate.DevExpress_FenvoLin_Data_SourceUnionItemMustBeAssociatedWithSameSource(), "union");
			base.ValidateUnion(union);
		}

		#region IXmlAware members

		internal SourceQueryUnion Clone(UnionSource sourceClone)
		{
			// Building on sourceClone makes the copy's Parent sourceClone.Owner before this
			// union's items are copied into it.
			SourceQueryUnion result = new SourceQueryUnion(sourceClone);
			result.CloneHelper(this, sourceClone);
			return result;
		}

		void IXmlAware.ToXml(XmlInfo info)
		{
			info.AddValue(_source, Tokens.Source);
			ToXml(info);
		}

		internal SourceQueryUnion(XmlInfo info)
		{
			info.AddToDictionary(this);
			_source  = (UnionSource) info.GetValue(Tokens.Source);
			_parent  = _source.Owner;
			FromXml(info);
		}
		#endregion
	} // class SourceQueryUnion
} // namespace
