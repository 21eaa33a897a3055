/*
 * Nested UNION group within a union that is used as a query source. It is bound to one
 * UnionSource, takes its parent query from that source's owner, and accepts only queries and
 * groups tied to the same source. Groups it creates share that source. Only the source is stored
 * in XML, and on load the parent is derived from it again.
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
	public class SourceQueryNestedUnion: 
		NestedUnion<SourceQuery, SourceQueryNestedUnion>,
		IXmlAware
	{
		private readonly UnionSource     _source;
		private readonly SelectQueryBase _parent;

		internal SourceQueryNestedUnion(UnionSource source)
		{
			_source = source;
			// The source must not be null, since its Owner is read here. The parent is fixed at
			// construction and does not follow later changes to the source's owner.
			_parent = source.Owner;
		}

		protected override SourceQueryNestedUnion CreateNestedUnion()
		{
			return new SourceQueryNestedUnion(_source);
		}

		public SelectQueryBase Parent { get { return _parent; } }
		public UnionSource     Source { get { return _source; } }

		protected override void ValidateQuery(SourceQuery query)
		{
			base.ValidateQuery(query);
			if (query.Source != Source)
				throw new ArgumentException(Translate.DevExpress_FenvoLin_Data_ValueForSourceUnionMustBeAssociatedWithSameSource(), "query");
		}

		protected override void ValidateUnion(SourceQueryNestedUnion union)
		{
			if (union.Source != Source)
				throw new ArgumentException(Translate.DevExpress_FenvoLin_Data_SourceUnionItemMustBeAssociatedWithSameSource(), "union");
			base.ValidateUnion(union);
		}

		#region IXmlAware members

		void IXmlAware.ToXml(XmlInfo info)
		{
			info.AddValue(_source,               Tokens.Source);
			ToXml(info);
		}

		internal SourceQueryNestedUnion (XmlInfo info)
		{
			info.AddToDictionary(this);
			_source  = (UnionSource) info.GetValue(Tokens.Source);
			_parent  = _source.Owner;
			FromXml(info);
		}
		#endregion
	} // class SourceQueryNestedUnion
} // namespace
