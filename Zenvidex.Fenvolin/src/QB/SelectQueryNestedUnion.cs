/*
 * Nested UNION group inside a root select union. Every query and nested group added to it must
 * have the same owning SelectQueryUnion, and the groups it creates take that owner. The owner is
 * written to XML with the group's own data and is read back from there when loading.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// A nested select query union
	/// </summary>
	[ComVisible(false)]
	public class SelectQueryNestedUnion: 
		NestedUnion<SelectQuery, SelectQueryNestedUnion>,
		IXmlAware
	{
		private readonly SelectQueryUnion _owner;

		internal SelectQueryNestedUnion(SelectQueryUnion owner)
		{
			_owner = owner;
		}

		protected override void ValidateQuery(SelectQuery query)
		{
			base.ValidateQuery(query);
			// This check runs after the base validation, so the base checks fail first. Comparing
			// against Owner keeps a query from one root union out of another union's tree.
			if (query.Owner != Owner)
				throw new ArgumentException(Translate.DevExpress_FenvoLin_Data_SelectQueryItemParentMustBeEqualToUnionParent(), "query");
		}

		protected override void ValidateUnion(SelectQueryNestedUnion union)
		{
			base.ValidateUnion(union);
			if(union.Owner != Owner)
				throw new ArgumentException(Translate.DevExpress_FenvoLin_Data_NestedSelectUnionItemParentMustBeEqualToParentUnionItem(), "union");
		}

		public SelectQueryUnion Owner { get { return _owner; } }

		protected override SelectQueryNestedUnion CreateNestedUnion()
		{
			return new SelectQueryNestedUnion(_owner);
		}

		#region IXmlAware members

		void IXmlAware.ToXml(XmlInfo info)
		{
			info.AddValue((IXmlAware)_owner, Tokens.SelectQueryDef);
			ToXml(info);
		}

		internal SelectQueryNestedUnion(XmlInfo info)
		{
			info.AddToDictionary(this);
			_owner = (SelectQueryUnion)info.GetValue(Tokens.SelectQueryDef);
			FromXml(info);
		}
		#endregion
	} // class SelectQueryNestedUnion
} // namespace
