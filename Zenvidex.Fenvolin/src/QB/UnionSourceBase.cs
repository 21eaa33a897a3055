/*
 * Gives union-based sources a column list that mirrors the union's columns and stays in step with
 * them through the union's root-change events. UnionSourceBase subscribes to RootChanging and
 * RootChanged. The first is handed to the derived class so it can veto a change, and the second
 * updates the wrapped columns and marks the owning query as modified. Both are acted on only while
 * the source is in its owner's From list. UnionSourceColumnCollection and UnionSourceColumn expose
 * the union's columns as read-only SourceColumn views. The visitor classes run a callback on
 * objects of one type and can descend into the unions of nested union sources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	/// <summary>
	/// Most members of the SourceColumn list and dictionary interfaces throw NotSupportedException.
	/// Changes come only through the wrapper collection's own methods, which the base class calls.
	/// </summary>
	internal class UnionSourceColumnCollection : WrapperCollection<UnionSourceColumn, UnionColumn>, IList<SourceColumn>,
	ICollection<SourceColumn>, IEnumerable<SourceColumn>, IEnumerable, IDictionary<string, SourceColumn>, ICollection<KeyValuePair<string, SourceColumn>>, IEnumerable<KeyValuePair<string, SourceColumn>>
	{
		public UnionSourceColumnCollection(IListDictionary<string, UnionColumn> wrappedObjs) : base(wrappedObjs)
		{
		}

		IEnumerator<KeyValuePair<string, SourceColumn>> System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string,SourceColumn>>.GetEnumerator()
		{
			throw new NotSupportedException();
		}

		void System.Collections.Generic.ICollection<SourceColumn>.Add(SourceColumn item)
		{
			throw new NotSupportedException();
		}

		bool System.Collections.Generic.ICollection<SourceColumn>.Contains(SourceColumn item)
		{
			UnionSourceColumn usc = item as UnionSourceColumn;
			// An item that is not a UnionSourceColumn is reported as absent rather than causing an
			// exception.
			return usc != null && Contains(usc);
		}

		void System.Collections.Generic.ICollection<SourceColumn>.CopyTo(SourceColumn[] array, int arrayIndex)
		{
			if (array == null)
			{
				throw new ArgumentNullException("array");
			}

			if (array.Rank != 1)
			{
				throw new ArgumentException((string)(Translate)"多维数组不受支持。", "array");
			}

			if (array.GetLowerBound(0) != 0)
			{
				throw new ArgumentException((string)(Translate)"不支持非零下界的数组。", "array");
			}

			if (arrayIndex < 0)
			{
				throw new System.ArgumentOutOfRangeException("arrayIndex", (string)(Translate)"请求的索引不能为负数");
			}

			// Example: with a length-5 array, arrayIndex 3 and 3 columns, only 2 slots remain, so
			// this throws.
			if ((array.Length - arrayIndex) < this.Count)
			{
				throw new ArgumentException((string)(Translate)"提供的数组空间不足，无法从数组索引中复制所有元素。", "arrayIndex");
			}

			foreach (SourceColumn sc in this)
			{
				array[arrayIndex] = sc;
                ++arrayIndex;
			}
		}

		bool System.Collections.Generic.ICollection<SourceColumn>.Remove(SourceColumn item)
		{
			throw new NotSupportedException();
		}

		int System.Collections.Generic.IList<SourceColumn>.IndexOf(SourceColumn item)
		{
			UnionSourceColumn usc = item as UnionSourceColumn;
			if (usc == null)
			{
				return -1;
			}
			return IndexOf(usc);
		}

		void System.Collections.Generic.IList<SourceColumn>.Insert(int index, SourceColumn item)
		{
			((IList<UnionSourceColumn>)this).Insert(index, (UnionSourceColumn)item);
		}

		void System.Collections.Generic.IList<SourceColumn>.RemoveAt(int index)
		{
			throw new NotSupportedException();
		}

        SourceColumn System.Collections.Generic.IList<SourceColumn>.this[int index]
		{
			get { return (SourceColumn)this[index]; }
			set { throw new NotSupportedException(); }
		}

		void System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string,SourceColumn>>.Add(KeyValuePair<string, SourceColumn> item)
		{
			throw new NotSupportedException();
		}

		bool System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string,SourceColumn>>.Contains(KeyValuePair<string, SourceColumn> item)
		{
			throw new NotSupportedException();
		}

		void System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string,SourceColumn>>.CopyTo(KeyValuePair<string, SourceColumn>[] array, int arrayIndex)
		{
			throw new NotSupportedException();
		}

		bool System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string,SourceColumn>>.Remove(KeyValuePair<string, SourceColumn> item)
		{
			throw new NotSupportedException();
		}

		void System.Collections.Generic.IDictionary<string,SourceColumn>.Add(string key, SourceColumn value)
		{
			throw new NotSupportedException();
		}

		bool System.Collections.Generic.IDictionary<string,SourceColumn>.TryGetValue(string key, out SourceColumn value)
		{
			throw new NotSupportedException();
		}

		SourceColumn System.Collections.Generic.IDictionary<string,SourceColumn>.this[string key]
		{
			get { return (SourceColumn)this[key]; }
			set { throw new NotSupportedException(); }
		}

		ICollection<SourceColumn> System.Collections.Generic.IDictionary<string,SourceColumn>.Values
		{
			// Values returns the collection itself, because it already enumerates its columns as
			// SourceColumn.
			get { return this; }
		}

		IEnumerator<SourceColumn> System.Collections.Generic.IEnumerable<SourceColumn>.GetEnumerator()
		{
			foreach (UnionSourceColumn usc in this)
			{
				yield return usc;
			}
		}
	}

	/// <summary>
	/// Name and PropType are read live from the wrapped union column, so they follow any change to
	/// it without being rebuilt.
	/// </summary>
	internal class UnionSourceColumn : SourceColumn, IWrapper<UnionColumn>
	{
		public UnionSourceColumn(SourceBase owner, UnionColumn unionColumn)
			: base(owner)
		{
			this.Wrappee = unionColumn;
		}

		public override PropertyType PropType
		{
			get { return this.Wrappee.PropType;}
		}

		public override string Name
		{
			get { return this.Wrappee.Name; }
		}

		UnionColumn _wrappee;
		public UnionColumn Wrappee
		{
			get { return _wrappee; }
			set { _wrappee = value; }
		}
	}

	[ComVisible(false)]
	public abstract class UnionSourceBase<TQuery, TNestedUnion> : SourceBase where TQuery: SelectQueryBase where TNestedUnion: NestedUnion<TQuery, TNestedUnion>
	{
		RootUnion<TQuery, TNestedUnion> _union;
		UnionSourceColumnCollection _columns;

		protected abstract void OnRootChange(UnionRootChangeEventArgs e);

		internal UnionSourceBase(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
		}

		/// <summary>
		/// The handlers on the previous union are removed first, so events from a replaced union no
		/// longer change these columns.
		/// </summary>
		protected void InitUnion(RootUnion<TQuery, TNestedUnion> union)
		{
			if (_union != null)
			{
				_union.RootChanging -= Union_RootChanging;
				_union.RootChanged -= Union_RootChanged;
			}

			_union = union;
			_union.RootChanging += Union_RootChanging;
			_union.RootChanged += Union_RootChanged;

			if (_columns == null)
			{
				_columns = new UnionSourceColumnCollection(_union.InnerColumns);
			}
			else
			{
				// On later calls the collection object is kept and only its wrapped source is
				// swapped.
				_columns.RewrapCollection(_union.InnerColumns);
			}
		}

		protected override IDictionary<string, SourceColumn> InnerColumns
		{
			get
			{
				return _columns;
			}
		}

		/// <summary>
		/// Rebuilds the whole list with one wrapper per union column, in the union's order.
		/// </summary>
		internal void InitColumns()
		{
			_columns.Clear();
			foreach (UnionColumn col in _union.InnerColumns)
			{
				_columns.Add(new UnionSourceColumn(this, col));
			}
		}

		void Union_RootChanged(object sender, UnionRootChangeEventArgs args)
		{
			switch (args.ChangeAction)
			{
				case UnionChangeAction.ColumnCollectionChange:
				{
					CollectionChangeEventArgs<QueryColumn> changeArgs = args.SingleQueryColumnsChangeArgs;
					switch (changeArgs.Action)
					{
						case CollectionChangeAction.Add:
						{
							QueryColumn qc = changeArgs.Element;
							((IList<SourceColumn>)_columns).Insert(changeArgs.Index, new UnionSourceColumn(this, _union.InnerColumns[qc.Name]));
							break;
						}
						case CollectionChangeAction.Remove:
						{
							_columns.RemoveAt(changeArgs.Index);
							break;
						}
						case CollectionChangeAction.Refresh:
						{
							InitColumns();
							break;
						}
						default:
							throw new System.ArgumentOutOfRangeException();
					}
					break;
				}
				case UnionChangeAction.AddQuery:
				{
					// An empty list means columns were never built for this union, which is the
					// case for a source created empty. Later AddQuery events leave the existing
					// columns as they are.
					if (_columns.Count == 0)
					{
						// we haven't initialized yet; we were waiting for the union to construct itself
						InitColumns();
					}
					break;
				}
				case UnionChangeAction.RemoveQuery:
				{
					break;
				}
				case UnionChangeAction.Clear:
				{
					InitColumns();
					break;
				}
				default:
					throw new System.ArgumentOutOfRangeException();
			}

			// This is reached after every case that is handled, since unknown actions throw before
			// it.
			SetModified();
		}

		internal void SetModified()
		{
			// A source that is not in the owner's From list does not mark the owner as modified.
			if (Owner.From.Contains(this))
			{
				Owner.SetModified();
			}
		}

		void Union_RootChanging(object sender, UnionRootChangeEventArgs e)
		{
			if (Owner.From.Contains(this))
			{
				// Runs before the change, so an exception thrown by the derived class stops it.
				OnRootChange(e);
			}
		}

		internal UnionSourceBase(UnionSourceBase<TQuery, TNestedUnion> original, SelectQueryBase ownerClone)
			: base(original, ownerClone)
		{
		}

		internal UnionSourceBase(XmlInfo info) : base(info)
		{
		}

		/// <summary>
		/// Example: a union rendering as X under a source whose BracketedName is N gives "(X) AS
		/// N".
		/// </summary>
		public override string ToString()
		{
			// we need the (...) so that it's not confused with a table
			StringBuilder queryString = new StringBuilder();
			
			queryString.Append("(");
            queryString.Append(_union.ToString());
			queryString.Append(") AS ");
			queryString.Append(BracketedName);

			return queryString.ToString();
		}
	}

	/// <summary>
	/// Visit(T) runs the callback. Visit(SelectQueryBase) does nothing unless the flag is set, and
	/// when set it re-enters the union of each UnionSource in the query's From list with this same
	/// visitor.
	/// </summary>
	internal class GenericVisitor<T> : Visitor
	{
		private readonly Action<T> VisitAction;
		private readonly bool _visitQuerySources;

		public GenericVisitor(Action<T> action, bool visitQuerySources)
		{
			VisitAction = action;
			_visitQuerySources = visitQuerySources;
		}

		public void Visit(T obj)
		{
			VisitAction(obj);
		}

		public void Visit(SelectQueryBase query)
		{
			if (!_visitQuerySources)
			{
				return;
			}

			foreach (SourceBase sb in query.From)
			{
				UnionSource su = sb as UnionSource;
				if (su != null)
				{
					su.Union.Accept(this);
				}
			}
		}
	}

	internal class VisitorAvoidingSubQueries<T> : GenericVisitor<T>, IVisitorInSubQuery
	{
		/// <summary>
		/// Passes false, so Visit(SelectQueryBase) returns at once and never descends into other
		/// union sources.
		/// </summary>
		public VisitorAvoidingSubQueries(Action<T> action)
			: base(action, false)
		{
		}

		/// <summary>
		/// Stored only for IVisitorInSubQuery. Nothing in this class reads it.
		/// </summary>
		bool _isInSubQuery;

		public bool IsInSubQuery
		{
			get { return _isInSubQuery; }
			set { _isInSubQuery = value; }
		}
	}
}
