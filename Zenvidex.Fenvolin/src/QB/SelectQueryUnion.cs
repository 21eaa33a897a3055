/*
 * Root select union that also owns the list of common table expressions for its WITH clause, and
 * accepts only queries and nested groups it owns. The CTE hooks keep the list ordered so that a
 * CTE refers only to CTEs before it, and they refuse removal or clearing while anything still uses
 * a CTE. They do this by running visitors over the CTEs and the query tree through Accept and
 * AcceptIntoQueryTree. Any change to the chain sets ModifiedInternal, and GetReferencedTempTables
 * gathers temp tables through the same walk.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Main (root) SELECT statement union.
	/// In addition to plain select queries union contains collection of CTEs
	/// to be used in the WITH clause that is added just before the actual union.
	/// </summary>
	[ComVisible(false)]
	public abstract class SelectQueryUnion: RootUnion<SelectQuery, SelectQueryNestedUnion>
	{
		private readonly CteCollection _ctes;

		protected internal abstract bool ModifiedInternal { get; set; }
		protected internal abstract SqlQuery MainQuery { get; }

		/// <summary>
		/// A collection of CTEs that should appear before the actual union query
		/// </summary>
		public CteCollection With { get { return _ctes; } }

		/// <summary>
		/// Applies specified action to associated queries of the union.
		/// </summary>
		/// <param name="action">Action to apply</param>
		protected void ForAll(Action<SelectQueryBase> action)
		{
			foreach (Cte cte in _ctes)
			{
				foreach (CteQueryDef s in cte.QueryIterator)
				{
					action(s);
				}
			}
			foreach (SelectQuery query in QueryIterator)
			{
				action(query);
			}
		}

		/// <summary>
		/// Creates new SELECT query that can be added to union.
		/// </summary>
		/// <returns>A new select query</returns>
		public SelectQuery CreateQuery()
		{
			return new SelectQuery(this);
		}

		internal SelectQueryUnion()
		{
			_ctes = new CteCollection(this);
		}

		/// <summary>
		/// This method checks that only CTEs defined before the
		/// current one can be referenced in definition of the new member
		/// </summary>
		/// <param name="index">An index of inserted item</param>
		/// <param name="value">The item to insert</param>
		internal void OnCteInsert(int index, Cte value)
		{
			// Example: when inserting at index 2, a reference to the CTE at index 1 passes, one at
			// index 2 or beyond throws InvalidOperationException, and one to a CTE not in the list
			// throws ArgumentException. Positions are those before the insert, so the CTE now at
			// the target slot also counts as later.
			foreach (Cte r in value.GetReferencedCtes())
			{
				int cteIndex = _ctes.IndexOf(r);
				if (cteIndex < 0)
					throw new ArgumentException(Translate.DevExpress_FenvoLin_Data_CteReferencintInCommonTableExpressionMustBeDeclaredBeforeTheCurrentCte(), "value");
				if (cteIndex >= index)
					throw new InvalidOperationException(Translate.DevExpress_FenvoLin_Data_CteReferencingInCommonTableExpressionCannotBeDerivedFromCteDeclaredAfterTheCurrentCte());
			}
		}

		/// <summary>
		/// This method checks that neither the CTEs following the item to remove
		/// nor the query tree reference that item.
		/// </summary>
		/// <param name="index">An index of item to remove</param>
		/// <param name="value">The item to remove</param>
		internal void OnCteRemove(int index, Cte value)
		{
			// The visitor throws on the first source that points at the CTE being removed. The
			// catches below turn that, and any other exception from visiting, into an
			// InvalidOperationException that carries it as the inner exception.
			SourceVisitor visitor = new SourceVisitor(delegate(SourceBase src)
			{
				CteSource cs = src as CteSource;
				if (cs == null)
					return;
				if (cs.Cte == value)
					throw new ArgumentException();
			});
			try
			{
				// Only CTEs after the removed one are scanned, because OnCteInsert admits
				// references only to CTEs placed earlier.
				for (int i = index + 1; i < _ctes.Count; i++)
				{
					_ctes[i].Accept(visitor);
				}
			}
			catch(Exception ex)
			{
				throw new InvalidOperationException(Translate.DevExpress_FenvoLin_Data_CteReferencedInOtherCtesCannotBeRemoved(), ex);
			}
			try
			{
				AcceptIntoQueryTree(visitor);
			}
			catch(Exception ex)
			{
				throw new InvalidOperationException(Translate.DevExpress_FenvoLin_Data_CtesCannotBeRemovedBecauseTheyAreReferencedInQueryTree(), ex);
			}
		}

		/// <summary>
		/// Called when With collection is cleared. Check if any CTEs are already referenced by the
		/// root union query tree.
		/// </summary>
		internal void OnCtesClear()
		{
			SourceVisitor visitor = new SourceVisitor(delegate(SourceBase src)
			{
				CteSource cs = src as CteSource;
				if (cs == null)
					return;
				// Any CTE source blocks clearing, whatever CTE it names; references between CTEs
				// need no check because the whole list goes.
				throw new ArgumentException();
			});
			try
			{
				AcceptIntoQueryTree(visitor);
			}
			catch(Exception ex)
			{
				throw new InvalidOperationException(Translate.DevExpress_FenvoLin_Data_CtesCannotBeRemovedBecauseTheyAreReferencedInQueryTree(), ex);
			}
		}

		/// <summary>
		/// Collects all Query Definition data
		/// </summary>
		/// <param name="visitor">A visitor to'accept' into main union and CTEs</param>
		internal void Accept(Visitor visitor)
		{
			// Visit order is this union, then each CTE in list order, then the queries and nested
			// unions of the chain.
			visitor.Visit(this);

			foreach(Cte cte in _ctes)
			{
				cte.Accept(visitor);
			}
			AcceptIntoQueryTree(visitor);
		}

		internal void AcceptIntoQueryTree(Visitor visitor)
		{
			// Every item must implement IUnitableEx, or the cast throws InvalidCastException.
			foreach (IUnitable item in Items)
			{
				((IUnitableEx)item).Accept(visitor);
			}
		}

		/// <summary>
		/// Returns CTE list text cinveniently ancapsulated into buffer.
		/// </summary>
		/// <returns></returns>
		protected string GetCteString()
		{
			StringBuilder buffer = new StringBuilder();
			buffer.Append("WITH ");
			// Despite its name, firstTime is false only before the first CTE, so separators go
			// between entries: two CTEs give WITH, the first one's text, a comma and a space, then
			// the second one's text.
			bool firstTime = false;
			foreach (Cte cte in With)
			{
				if (firstTime)
					buffer.Append(", ");
				else
					firstTime = true;
				buffer.Append(cte.ToString());
			}
			return buffer.ToString();
		}

		/// <summary>
		/// Returns all used temp tables used by this union.
		/// </summary>
		/// <returns>Collection of dynamic temp tables dependent from this union including CTE references.</returns>
		internal TempTable[] GetReferencedTempTables()
		{
			Dictionary<string, TempTable> tables = new Dictionary<string, TempTable>();
			SourceVisitor visitor = new SourceVisitor(delegate(SourceBase src)
			{
				TempTableSource tts = src as TempTableSource;
				if (tts == null)
					return;
				// Tables are keyed by name, so a temp table reached through several sources or
				// CTEs is returned once, as the first instance found.
				if (tables.ContainsKey(tts.TempTable.Name))
					return;
				tables.Add(tts.TempTable.Name, tts.TempTable);
			});
			Accept(visitor);
			TempTable[] result = new TempTable[tables.Count];
			tables.Values.CopyTo(result, 0);
			return result;
		}

		protected override void RaiseRootUpdated(UnionRootChangeEventArgs args)
		{
			base.RaiseRootUpdated(args);
			// Any change to the chain marks the union modified after the base handlers have run.
			ModifiedInternal = true;
		}

		// We allow only queries with identical owner
		protected override void ValidateQuery(SelectQuery query)
		{
			base.ValidateQuery(query);
			if(query.Owner != this)
					throw new ArgumentException(Translate.DevExpress_FenvoLin_Data_SelectQueryItemParentMustBeEqualToUnionParent(), "query");
		}

		// We allow only unions with identical owner
		protected override void ValidateUnion(SelectQueryNestedUnion union)
		{
			base.ValidateUnion(union);
			if(union.Owner != this)
				throw new ArgumentException(Translate.DevExpress_FenvoLin_Data_NestedSelectUnionItemParentMustBeEqualToParentUnionItem(), "union");
		}

		// RootUnion members

		public OrderByCollection OrderBy { get { return base.OrderBy; } }

		protected override SelectQueryNestedUnion CreateNestedUnion()
		{
			return new SelectQueryNestedUnion(this);
		}
		
		#region IXmlAware members
		internal SelectQueryUnion(SelectQueryUnion original)
		{
			_ctes = new CteCollection(this);
		}

		internal void CloneHelper(SelectQueryUnion original)
		{
			// The CTEs are rebuilt by name in their original order, and each is filled from its
			// source CTE, before the queries of the chain are copied.
			foreach (Cte cte in original.With)
			{
				Cte cloneCte = _ctes.Add(cte.Name);
				cloneCte.CloneHelper(cte, cloneCte);
			}
			CloneHelper(original, this);
		}

		internal void ToXml(XmlInfo info)
		{
			// The CTEs are written before the base data; FromXml likewise fills them before
			// reading the base data.
			info.AddCollectionToXmlInfo<Cte>(_ctes, Tokens.CtesCollection);
			base.ToXml(info);
		}

		internal void FromXml(XmlInfo info)
		{
			info.GetArray<Cte>(Tokens.CtesCollection).FillCollectionFromArray(_ctes);
			base.FromXml(info);
		}
		#endregion
	} //class SelectQueryUnion
} // namespace
