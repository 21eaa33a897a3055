/*
 * Holds a UNION chain of expression queries that all belong to one SELECT query, and can add a FOR
 * XML clause to its text. Queries and nested unions are rejected unless their parent is that same
 * query, and new queries and nested unions are created already bound to it. A change to the chain
 * marks the parent modified only while the parent still has this union as the root of one of its
 * expression subqueries. Cloning and XML loading rebuild the union against a given parent.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Stores expression queries chainned by UNION [ALL] operator.
	/// Final order can be specified by the OrderBy collection
	/// provided via the RootUnion type from which ExpressionQueryUnion is inherited.
	/// </summary>
	[ComVisible(false)]
	public class ExpressionQueryUnion: 
		RootUnion<ExpressionQuery, ExpressionQueryNestedUnion>,
		IXmlAware
	{
		private readonly SelectQueryBase   _parent;

		private readonly ForXmlClause      _forXml;

		internal ExpressionQueryUnion(SelectQueryBase parent)
		{
		    _parent   = parent;
            _forXml   = new ForXmlClause();
		}

		// We allow only queries with identical owner
		protected override void ValidateQuery(ExpressionQuery query)
		{
			if(query.Parent != _parent)
			{
				throw new ArgumentException(Translate.DevExpress_FenvoLin_Data_ExpressionQueryUnionItemParentMustBeEqualToUnionParent(), "query");
			}
			base.ValidateQuery(query);
		}

		// We allow only unions with identical owner
		protected override void ValidateUnion(ExpressionQueryNestedUnion union)
		{
			if(union.Parent != _parent)
			{
				throw new ArgumentException(Translate.DevExpress_FenvoLin_Data_ExpressionQueryUnionItemParentMustBeEqualToUnionParent(), "union");
			}
			base.ValidateUnion(union);
		}

		protected override void RaiseRootUpdated(UnionRootChangeEventArgs args)
		{
			base.RaiseRootUpdated(args);
			SetModified();
		}

		internal void SetModified()
		{
			// The parent is marked only when one of its expression subqueries has this instance as
			// its RootUnion, so a union no longer attached to such a subquery changes without
			// marking anything.
			if (_parent.GetExprSubQueries().Exists(
				delegate(ExpressionQuery q){ return q.RootUnion == this; }))
			{
				_parent.SetModified();
			}
		}

		public UnionColumnCollection Columns { get { return InnerReadOnlyUnionColumns; } }
		public SelectQueryBase       Parent  { get { return _parent; } }
		public OrderByCollection     OrderBy { get { return base.OrderBy; } }

		public ExpressionQuery CreateSelectQuery()
		{
			return new ExpressionQuery(_parent);
		}

		protected override ExpressionQueryNestedUnion CreateNestedUnion()
		{
			return new ExpressionQueryNestedUnion(_parent);
		}

		public ForXmlClause ForXml { get { return _forXml; } }

		public override string ToString()
		{
			StringBuilder result = new StringBuilder(base.ToString());
			// With mode None the text is just the union; otherwise the FOR XML text follows on its
			// own line.
			if (_forXml.Mode != ForXmlMode.Disabled)
			{
				result.AppendLine().Append(_forXml.ToString());
			}
			return result.ToString();
		}

		#region IXmlAware members
		internal ExpressionQueryUnion Clone(SelectQueryBase parentQueryClone)
		{
			return new ExpressionQueryUnion(this, parentQueryClone);
		}

		private ExpressionQueryUnion(ExpressionQueryUnion original, SelectQueryBase parentQueryClone)
		{
			// The parent is assigned first because it is passed to CloneHelper and the
			// ValidateQuery and ValidateUnion overrides compare items against it.
			_parent   = parentQueryClone;
			CloneHelper(original, _parent);

			_forXml   = original.ForXml.Clone();
		}

		void IXmlAware.ToXml(XmlInfo info)
		{
			info.AddValue(_forXml,               SystemTokens.All);
			info.AddValue((IXmlAware)_parent,    Tokens.DataSet);
			ToXml(info);
		}

		internal ExpressionQueryUnion(XmlInfo info)
		{
			// This instance is registered with info before any value is read. The parent is read
			// first, then the base data, then the FOR XML clause, each under the token that ToXml
			// used for it.
			info.AddToDictionary(this);
			_parent   = (SelectQueryBase)info.GetValue(Tokens.DataSet);
			FromXml(info);
			_forXml   = (ForXmlClause) info.GetValue(SystemTokens.All);
		}
		#endregion

	} // class ExpressionQueryUnion
} // namespace
