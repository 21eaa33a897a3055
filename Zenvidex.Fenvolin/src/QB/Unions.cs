/*
 * Models a tree of set operations and named common table expressions. UnionColumn wraps a
 * QueryColumn together with the data type that all unioned branches share. UnionInfo pairs a union
 * with its set operator and renders it as an SQL keyword. Cte is a named root union of
 * CteQueryDefs held in its owner's With list; inserts are checked so that plain defs come before
 * recursive ones, and removals or clears are refused while later Ctes or the owner's query tree
 * still refer to it or to its column. Finished inserts and removals flag the owner as modified.
 * The nested union classes bind every query and sub-union to one Cte or one parent query, and each
 * type writes and reads its fields as XML under fixed keys.
 */
namespace Zenvidex.Fenvolin.QB {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Text;

	using Zenvidex.Fenvolin.Data;

	/// <summary>
	/// A wrapper class for <see cref="QueryColumn"/>s contained in a <see cref="UnionColumnCollection"/>.
	/// </summary>
	[ComVisible(false)]
	public class UnionColumn : IColumn, INamed, IWrapper<QueryColumn>, IOwned<Union> {
		#region instance fields
		/// <summary>
		/// Data type shared by this column and its counterparts in every branch; it is replaced
		/// through SetPropType, while the owner never changes.
		/// </summary>
		private PropertyType _propType;
		private readonly Union _owner;
		/// <summary>
		/// The wrapped column; Name reads through it, so renaming the QueryColumn renames this
		/// column too.
		/// </summary>
		private QueryColumn _qcol;
		#endregion

		#region constructor
		internal UnionColumn(Union owner, QueryColumn queryColumn, PropertyType propType) {
			_qcol = queryColumn;
			_owner = owner;
			_propType = propType;
		}
		#endregion

		#region properties
		/// <summary>
		/// Gets the Union to which this UnionColumn belongs.
		/// </summary>
		public Union Owner { get { return _owner; } }

		/// <summary>
		/// Gets the PropertyType describing the data type that applies to
		/// this UnionColumn and some corresponding column from all
		/// subqueries within this union.
		/// </summary>
		public PropertyType PropType { get { return _propType; } }
		#endregion

		#region IColumn members

		/// <summary>
		/// Returns the name of this UnionColumn.
		/// </summary>
		public string Name { get { return _qcol.Name; } }

		/// <summary>
		/// Lets the wrapped column be swapped while Owner and PropType are kept.
		/// </summary>
		QueryColumn IWrapper<QueryColumn>.Wrappee {
			get { return _qcol; }
			set { _qcol = value; }
		}
		#endregion

		#region implementation
		internal void SetPropType(PropertyType propertyType) {
			_propType = propertyType;
		}
		#endregion
	}


	/// <summary>
	/// Contains information about the set operator used with a unioned query.
	/// One of these will be associated with each union of individual queries
	/// that is joined by a set operator.
	/// </summary>
	[ComVisible(false)]
	public class UnionInfo : MarshalByRefObject, IXmlAware {
		private readonly Union _union;
		private readonly UnionType _type;

		/// <summary>
		/// Gets the <see cref="Union"/> containing this object.
		/// </summary>
		public Union Union { get { return _union; } }

		/// <summary>
		/// Gets the type of union - the set operator used with the set of unioned
		/// queries this object adorns.
		/// </summary>
		public UnionType Type { get { return _type; } }

		/// <summary>
		/// Instantiates a new <see cref="UnionInfo"/> with the <see cref="Union"/> and type
		/// given.
		/// </summary>
		public UnionInfo(Union union, UnionType type) {
			_union = union;
			_type = type;
		}

		/// <summary>
		/// Maps the set operator to its SQL keyword, e.g. UnionAll gives "UNION ALL"; any other
		/// enum value throws NotSupportedException.
		/// </summary>
		public override string ToString() {
			switch (_type) {
				case UnionType.Union:
					return "UNION";

				case UnionType.UnionAll:
					return "UNION ALL";

				case UnionType.Except:
					return "EXCEPT";

				case UnionType.Intersect:
					return "INTERSECT";

				default:
					throw new NotSupportedException(string.Format(Strings.UnknownUnionType, Type));
			}
		}

		#region serialization
		/// <summary>
		/// Writes the union under "_union" and the operator's enum name under "_type"; the XmlInfo
		/// constructor below reads the same keys.
		/// </summary>
		void IXmlAware.ToXml(XmlInfo info) {
			info.AddValue((IXmlAware)_union, "_union");
			info.AddString(_type.ToString(), "_type");
		}

		internal UnionInfo(XmlInfo info) {
			_union = (Union)info.GetValue("_union");
			// The operator is stored by name, so renaming a UnionType member changes how saved XML
			// is read back.
			_type = (UnionType)info.GetEnum("_type", typeof(UnionType));
		}
		#endregion
	}


	/// <summary>
	/// An implementation of the <see cref="UnionInfo"/>
	/// class, for things implementing the <see cref="Union"/>
	/// interface. You can traverse the top level queries in a <see cref="Union{TQuery,TNested}"/>
	/// via the <see cref="UnionInfo{TRootU,TNestedU,TQuery}.Union"/> propery.
	/// </summary>
	/// <typeparam name="TNestedU">The type of the nested unions in the union.</typeparam>
	/// <typeparam name="TQuery">The type of the innermost queries in the union.</typeparam>
	/// <typeparam name="TRootU">The type of the root union.</typeparam>
	[ComVisible(false)]
	public class UnionInfo<TRootU, TNestedU, TQuery> : UnionInfo
		where TNestedU : NestedUnion<TQuery, TNestedU>
		where TQuery : SelectQueryBase {
		/// <summary>
		/// Typed copy of the base union, so callers get the generic union without casting.
		/// </summary>
		private readonly Union<TQuery, TNestedU> _union;

		/// <summary>
		/// Gets the <see cref="Union"/> this <see cref="UnionInfo"/> is attached to.
		/// </summary>
		public new Union<TQuery, TNestedU> Union { get { return _union; } }

		/// <summary>
		/// Instantiates a new <see cref="UnionInfo"/> associated with the union and
		/// containing the set operator it is to use.
		/// </summary>
		public UnionInfo(Union<TQuery, TNestedU> union, UnionType type) : base(union, type) {
			_union = union;
		}

		#region serialization
		internal UnionInfo(XmlInfo info)
			: base(info) {
			// Reuses what the base constructor read; if the stored union is not a Union<TQuery,
			// TNestedU>, this cast throws InvalidCastException.
			_union = (Union<TQuery, TNestedU>)base.Union;
		}
		#endregion
	}


	/// <summary>
	/// A named common table expression whose queries are CteQueryDefs; it checks every change
	/// against its owner's later Ctes and query tree before allowing it.
	/// </summary>
	[ComVisible(false)]
	public class Cte : RootUnion<CteQueryDef, CteQueryDefNestedUnion>, INamed, IOwned<SelectQueryUnion>, IXmlAware {
		#region instance fields
		private string _name;
		/// <summary>
		/// The SelectQueryUnion whose With list may hold this Cte; SetModified and the usage checks
		/// look only there.
		/// </summary>
		private readonly SelectQueryUnion _owner;
		#endregion

		/// <summary>
		/// The clone keeps the name but gets the new owner, and CloneHelper receives both the
		/// source and the clone.
		/// </summary>
		internal Cte Clone(SelectQueryUnion cloneOwner) {
			Cte clone = new Cte(cloneOwner, _name);
			clone.CloneHelper(this, clone);
			return clone;
		}

		#region constructor
		internal Cte(SelectQueryUnion owner, string name) 
			: base(false) {
			_owner = owner;
			_name = name;
		}
		#endregion

		/// <summary>
		/// Gets the owner of this CTE.
		/// </summary>
		public SelectQueryUnion Owner { get { return _owner; } }

		/// <summary>
		/// Gets a <see cref="String"/> representing the name of this CTE.
		/// </summary>
		public string Name { get { return _name; } }

		internal void SetName(string name) {
			_name = name;
		}

		/// <summary>
		/// Read-only view of the union's columns; CheckColumnNotUsed indexes into it by the
		/// position of the column being removed.
		/// </summary>
		public UnionColumnCollection Columns {
			get { return InnerReadOnlyUnionColumns; }
		}

		/// <summary>
		/// Creates a new <see cref="CteQueryDef"/> which will operate on
		/// this CTE.
		/// </summary>
		public CteQueryDef CreateQueryDef() {
			return new CteQueryDef(this);
		}

		/// <summary>
		/// Override since base version doesn't check for context cte equality.
		/// </summary>
		/// <param name="queryDef"></param>
		protected override void ValidateQuery(CteQueryDef queryDef) {
			base.ValidateQuery(queryDef);
			// Besides the base checks, a query def built for another Cte is rejected.
			if (queryDef.Cte != this) {
				throw new ArgumentException(Strings.QueryDefMustReferToThisUnion, "queryDef");
			}
		}

		/// <summary>
		/// Override since base version doesn't check for context cte equality.
		/// </summary>
		/// <param name="union"></param>
		protected override void ValidateUnion(CteQueryDefNestedUnion union) {
			base.ValidateUnion(union);
			if (union.Cte != this) {
				throw new ArgumentException(Strings.UnionMustReferToThisCteUnion, "union");
			}		
		}

		/// <summary>
		/// Prints the CTE in madeup breif syntax.
		/// </summary>
		public override string ToString() {
			// Output has the form "T(A, B)", then the base union text on its own line, then "END";
			// the comma flag puts separators only between names.
			StringBuilder sb = new StringBuilder();
			string union = base.ToString();
			sb.Append(_name);
			sb.Append("(");
			bool comma = false;
			foreach(UnionColumn column in this.Columns) {
				if(comma)
					sb.Append(", ");
				else
					comma = true;
				sb.Append(column.Name);
			}
			sb.AppendLine(")");
			sb.AppendLine(union);
			sb.Append("END");
			return sb.ToString();
		}

		/// <summary>
		/// Checks the recursive ordering before the base insert runs, so an invalid insert throws
		/// before any change takes place.
		/// </summary>
		protected internal override void RootOnInsert(int index, List<CteQueryDef> insertedItems, out PropertyType[] newTypes) {
			ValidateAddedDefs(index, insertedItems);
			base.RootOnInsert(index, insertedItems, out newTypes);
		}

		protected override void RaiseRootUpdating(UnionRootChangeEventArgs args) {
			switch (args.ChangeAction) {
				// Columns matter only when removed or cleared, since a later query may select
				// them.
				case UnionChangeAction.ColumnCollectionChange:
					CollectionChangeEventArgs<QueryColumn> e = args.SingleQueryColumnsChangeArgs;
					switch (e.Action) {
						case CollectionChangeAction.Add:
							break;  // no changes to existing subqueries: ok always

						// Refresh clears every column, so any later use of this Cte at all blocks
						// it; the null message falls back to the default text.
						case CollectionChangeAction.Refresh:
							CheckNotUsed(null);
							break;  // means everything cleared: check nothing after this

						case CollectionChangeAction.Remove:
							// Looks the column up before the removal happens, at the index the
							// change event reports.
							CheckColumnNotUsed(this.Columns[e.Index]);
							break;
					}
					break;

				// A clear removes all queries, so as with Refresh, any reference to this Cte later
				// on blocks it.
				case UnionChangeAction.Clear:
					// check that no querydefs after this one that requires this cte (other than selects)
					CheckNotUsed(null);
					break;

				case UnionChangeAction.AddQuery:
					break;  // always ok

				case UnionChangeAction.RemoveQuery:
					break;  // always ok

				// The outer switch rejects unknown actions, while the inner one lets other column
				// actions through unchecked.
				default:
					throw new System.ArgumentOutOfRangeException();
			}

			// The base event is raised only after every check passes; a failed check ends the
			// update with an exception.
			base.RaiseRootUpdating(args);
		}

		protected internal override void RootOnInsertComplete(int index, List<CteQueryDef> queries, PropertyType[] newTypes) {
			base.RootOnInsertComplete(index, queries, newTypes);
			SetModified();
		}

		protected internal override void RootOnRemoveComplete(int index, List<CteQueryDef> queries, PropertyType[] newTypes) {
			base.RootOnRemoveComplete(index, queries, newTypes);
			SetModified();
		}

		/// <summary>
		/// Keeps the rule that a Cte starts with plain defs and that no plain def follows a
		/// recursive one. Example: current [A plain, R recursive]; inserting plain P at 2 throws
		/// because R is on top, while inserting P at 1 passes as A, P, then R.
		/// </summary>
		internal void ValidateAddedDefs(int insertIndex, List<CteQueryDef> addedDefs) {
			List<CteQueryDef> currentList = new List<CteQueryDef>(this.QueryIterator);
			Stack<CteQueryDef> beforeStack = new Stack<CteQueryDef>();
			if(addedDefs.Count == 0)
				return;

			// Seeds the stack with the defs before the insert point; an insertIndex larger than
			// the current count throws from the list indexer.
			for(int i = 0; i < insertIndex; i++)
				beforeStack.Push(currentList[i]);

			// check everything pushed and pushed after; then check it all
			for(int i = 0; i < addedDefs.Count; i++) {
				CteQueryDef def = addedDefs[i];
				// An empty stack means this def would come first, and a recursive def may not come
				// first.
				if(beforeStack.Count == 0 && def.IsRecursive)
					throw new InvalidOperationException(Strings.RecursiveQueriesCannotBePrecededBySelectQueries);
				if(beforeStack.Count > 0 && beforeStack.Peek().IsRecursive && !def.IsRecursive)
					throw new InvalidOperationException(Strings.RecursiveQueriesCannotBePrecededBySelectQueries);
				beforeStack.Push(def);
			}
			// if new stuff is the first querydef, we dont need to check anything after it:
			if(beforeStack.Count == 0)
				return;

			// now go through querydefs after our insertIndex and continue adding them to the stuff on the end of our incoming array:
			// if this is larger than currentList then we know it will still work out. Otherwise it will have the same number of elements
			// (limited by insert index) and we just push-pop, ensuring that nothing generated above breaks stuff after it.
			for(int i = insertIndex; i < currentList.Count; i++) {
				// Defs from insertIndex onward are checked against the new top, so an insert
				// cannot leave a recursive def just before a plain one that was already there.
				CteQueryDef def = currentList[i];
				if(beforeStack.Peek().IsRecursive && !def.IsRecursive)
					throw new InvalidOperationException(Strings.SelectQueriesCannotFollowRecursiveQueries);
				beforeStack.Push(def);
			}
		}

		// tell qbe etc to save this
		internal void SetModified() {
			// A Cte not yet in its owner's With list does not mark the owner as modified.
			if(Owner.With.Contains(this))
				Owner.ModifiedInternal = true;
		}

		private void CheckColumnNotUsed(UnionColumn colToSearch) {
			if(colToSearch == null)
				return;
			// The visitor throws when any source column wraps the searched column, and
			// CheckNotUsed turns that into the column-specific message.
			SourceColumnVisitor v = new SourceColumnVisitor(delegate(SourceColumn col) {
				UnionSourceColumn union = col as UnionSourceColumn;
				if(union != null && union.Wrappee == colToSearch)
					throw new ArgumentException();
			});
			CheckNotUsed(v, string.Format(Strings.ColumnCantBeRemovedOrChanged, colToSearch.Name, this.Name));
		}

		/// <summary>
		/// Flags any CteSource that points at this exact Cte object.
		/// </summary>
		private void CheckNotUsed(string message) {
			SourceVisitor v = new SourceVisitor(delegate(SourceBase source) {
				CteSource cteSource = source as CteSource;
				if(cteSource != null && cteSource.Cte == this)
					throw new ArgumentException();
			});
			CheckNotUsed(v, message);
		}

		/// <summary>
		/// Visits only the Ctes after this one in With, then the owner's query tree. Any exception
		/// thrown during the visit, not only the visitor's ArgumentException, is rethrown as
		/// InvalidOperationException with the message and the original as inner exception.
		/// </summary>
		private void CheckNotUsed(Visitor v, string message) {
			if(string.IsNullOrEmpty(message))
				message = Strings.ChangeMakesCteInvalid;
			IList<Cte> ctees = _owner.With;
			int current = ctees.IndexOf(this);
			// A Cte missing from its owner's With list is never checked.
			if(current == -1)
				return;	// not possible, but anyway...

			try {
				for(int i = current + 1; i < ctees.Count; i++) {
					ctees[i].Accept(v);
				}
				_owner.AcceptIntoQueryTree(v);
			}
			catch(Exception ex) {
				throw new InvalidOperationException(message, ex);
			}
		}

		/// <summary>
		/// Collects the other Ctes this Cte's queries read from, each once; self-references, as in
		/// a recursive def, are skipped.
		/// </summary>
		internal Cte[] GetReferencedCtes() {
			Dictionary<string, Cte> ctes = new Dictionary<string, Cte>();
			SourceVisitor v = new SourceVisitor(delegate(SourceBase src) {
				CteSource cteSource = src as CteSource;
				if(cteSource == null)
					return;

				Cte cte = cteSource.Cte;
				string alias = cte.Name;
				// Entries are keyed by name, so two different Cte objects with the same name count
				// once and the first one met is kept.
				if(cte == this || ctes.ContainsKey(alias))
					return;

				ctes.Add(alias, cte);
			});
			// The array's order follows the dictionary's values, not the order in which the
			// sources were visited.
			Accept(v);
			Cte[] array = new Cte[ctes.Count];
			ctes.Values.CopyTo(array, 0);
			return array;
		}

		#region XmlAware stuff
		/// <summary>
		/// Creates a new inner <see cref="CteQueryDefNestedUnion"/>.
		/// </summary>
		protected override CteQueryDefNestedUnion CreateNestedUnion() {
			// Every nested union made here is bound to this Cte, so it passes ValidateUnion.
			return new CteQueryDefNestedUnion(this);
		}

		/// <summary>
		/// Writes the owner and name before the union body; the XmlInfo constructor reads them back
		/// under the same keys before FromXml.
		/// </summary>
		void IXmlAware.ToXml(XmlInfo info) {
			info.AddValue((IXmlAware)_owner, "_owner");
			info.AddString(_name, "_name");
			ToXml(info);
		}

		internal Cte(XmlInfo info) {
			// This instance is added to the dictionary before any value is read.
			info.AddToDictionary(this);
			_owner = (SelectQueryUnion)info.GetValue("_owner");
			_name = info.GetString("_name");
			FromXml(info);
		}
		#endregion
	}



	/// <summary>
	/// A nested union inside a Cte; every query and sub-union in it must refer to the same Cte.
	/// </summary>
	[ComVisible(false)]
	public class CteQueryDefNestedUnion : NestedUnion<CteQueryDef, CteQueryDefNestedUnion>, IXmlAware {
		/// <summary>
		/// Not readonly because FromXml assigns it after construction.
		/// </summary>
		private Cte _cte;

		public Cte Cte { get { return _cte; } }

		public CteQueryDefNestedUnion(Cte cte) {
			_cte = cte;
		}

		/// <summary>
		/// Creates a new <see cref="CteQueryDefNestedUnion"/>.
		/// </summary>
		protected override CteQueryDefNestedUnion CreateNestedUnion() {
			return new CteQueryDefNestedUnion(_cte);
		}

		/// <summary>
		/// Override since base version doesn't check for context cte equality.
		/// </summary>
		/// <param name="queryDef"></param>
		protected override void ValidateQuery(CteQueryDef queryDef) {
			base.ValidateQuery(queryDef);
			// Compared to the Cte this union was created for, not to a parent union.
			if(queryDef.Cte != this._cte) {
				throw new ArgumentException(Strings.QueryDefMustReferToCte, "queryDef");
			}
		}

		/// <summary>
		/// Override since base version doesn't check for context cte equality.
		/// </summary>
		/// <param name="union"></param>
		protected override void ValidateUnion(CteQueryDefNestedUnion union) {
			base.ValidateUnion(union);
			if(union.Cte != this._cte) {
				throw new ArgumentException(Strings.UnionMustReferToThisCteUnion, "union");
			}		
		}

		void IXmlAware.ToXml(XmlInfo info) {
			info.AddValue(_cte, "_cte");
			ToXml(info);
		}

		/// <summary>
		/// Restores the Cte reference before the base reads the union body.
		/// </summary>
		internal void FromXml(XmlInfo info) {
			_cte = (Cte)info.GetValue("_cte");
			base.FromXml(info);
		}
	}




	/// <summary>
	/// A nested union of ExpressionQueries whose members must all share one parent query.
	/// </summary>
	[ComVisible(false)]
	public class ExpressionQueryNestedUnion : NestedUnion<ExpressionQuery, ExpressionQueryNestedUnion>, IXmlAware {
		private readonly SelectQueryBase _parent;

		internal ExpressionQueryNestedUnion(SelectQueryBase parent) {
			_parent = parent;
		}

		/// <summary>
		/// The parent is checked before the base checks, so a query from another parent fails with
		/// this message first.
		/// </summary>
		protected override void ValidateQuery(ExpressionQuery query) {
			if(query.Parent != _parent)
				throw new ArgumentException(Strings.QueryMustHaveThisUnionAsParent, "query");
			base.ValidateQuery(query);
		}

		protected override void ValidateUnion(ExpressionQueryNestedUnion union) {
			if(union.Parent != _parent)
				throw new ArgumentException(Strings.UnionMustReferToThisParentUnion, "union");
			base.ValidateUnion(union);
		}

		public SelectQueryBase Parent { get { return _parent; } }

		/// <summary>
		/// Sub-unions inherit the same parent, so they pass ValidateUnion.
		/// </summary>
		protected override ExpressionQueryNestedUnion CreateNestedUnion() {
			return new ExpressionQueryNestedUnion(_parent);
		}

		#region xml aware
		/// <summary>
		/// Writes the parent under "_parent" before the union body; the XmlInfo constructor reads
		/// it back in that order.
		/// </summary>
		void IXmlAware.ToXml(XmlInfo info) {
			info.AddValue((IXmlAware)_parent, "_parent");
			ToXml(info);
		}

		/// <summary>
		/// This instance is added to the dictionary before the parent is read.
		/// </summary>
		internal ExpressionQueryNestedUnion(XmlInfo info) {
			info.AddToDictionary(this);
			_parent = (SelectQueryBase)info.GetValue("_parent");
			FromXml(info);
		}
		#endregion
	}
}
