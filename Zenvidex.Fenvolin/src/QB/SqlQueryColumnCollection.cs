/*
 * Exposes a SqlQuery's columns read-only, both as SqlQueryColumns and as an IList<IColumn>, in the
 * way UnionColumnCollection does for a union. Lookups by name go to the wrapped list-dictionary,
 * and lookups by position go to the base collection; members that would change it throw.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	[ComVisible(false)]
	public sealed class SqlQueryColumnCollection : ReadOnlyCollection<SqlQueryColumn>, IList<IColumn>
	{
		private readonly IListDictionary<string, SqlQueryColumn> _collection;

		internal SqlQueryColumnCollection(IListDictionary<string, SqlQueryColumn> collection) : base(collection)
		{
			_collection = collection;
		}

		public SqlQueryColumn this[string name]
		{
			get { return ((IDictionary<string, SqlQueryColumn>)_collection)[name]; }
		}

		// The first column with that role in column order, or null when none has it.
		public SqlQueryColumn this[PropertyRole role]
		{
			get
			{
				foreach (SqlQueryColumn column in this)
					if (column.PropertyRole == role)
						return column;
				return null;
			}
		}

		public bool Contains(string name)
		{
			return _collection.ContainsKey(name);
		}

		private static Exception ReadOnly()
		{
			return new NotSupportedException((string)(Translate)"This collection cannot change because this would corrupt the union");
		}

		int IList<IColumn>.IndexOf(IColumn item) { return IndexOf((SqlQueryColumn) item); }
		void IList<IColumn>.Insert(int index, IColumn item) { throw ReadOnly(); }
		void IList<IColumn>.RemoveAt(int index) { throw ReadOnly(); }
		IColumn IList<IColumn>.this[int index] { get { return this[index]; } set { throw ReadOnly(); } }
		void ICollection<IColumn>.Add(IColumn item) { throw ReadOnly(); }
		void ICollection<IColumn>.Clear() { throw ReadOnly(); }
		bool ICollection<IColumn>.Contains(IColumn item) { return Contains((SqlQueryColumn) item); }
		void ICollection<IColumn>.CopyTo(IColumn[] array, int arrayIndex)
		{
			for (int i = 0; i < Count; i++)
				array[arrayIndex++] = this[i];
		}
		bool ICollection<IColumn>.IsReadOnly { get { return true; } }
		bool ICollection<IColumn>.Remove(IColumn item) { throw ReadOnly(); }

		IEnumerator<IColumn> IEnumerable<IColumn>.GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
