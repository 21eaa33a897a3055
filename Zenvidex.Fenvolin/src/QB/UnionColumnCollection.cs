/*
 * Exposes a union's columns read-only, both as UnionColumns and as an IList<IColumn>. Lookups by
 * name go to the wrapped list-dictionary, and lookups by position go to the base collection. Every
 * IList<IColumn> or ICollection<IColumn> member that would change the list throws
 * NotSupportedException. The IColumn members cast to UnionColumn, and enumeration yields items by
 * index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	[ComVisible(false)]
	public sealed class UnionColumnCollection : ReadOnlyCollection<UnionColumn>, IList<IColumn>
	{
		/// <summary>
		/// Kept alongside the base so that name lookups and ContainsKey can use the dictionary side
		/// of the same store.
		/// </summary>
		private readonly IListDictionary<string,UnionColumn> _collection;
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal UnionColumnCollection(IListDictionary<string,UnionColumn> collection) : base(collection)
		{
			_collection = collection;
		}

		/// <summary>
		/// Hides the base indexer so a name is looked up as a key in the wrapped dictionary.
		/// </summary>
		public new UnionColumn this[string name]
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
			get { return ((IDictionary<string,UnionColumn>)_collection)[name]; }
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool Contains(string name)
		{
			return _collection.ContainsKey(name);
		}

		#region IList<IColumn> Members

		[MethodImpl(MethodImplOptions.NoInlining)]
		int IList<IColumn>.IndexOf(IColumn item)
		{
			// This is a hard cast, so an IColumn that is not a UnionColumn throws
			// InvalidCastException instead of returning -1.
			return this.IndexOf((UnionColumn) item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IList<IColumn>.Insert(int index, IColumn item)
		{
			throw new NotSupportedException((string)(Translate)"This collection cannot change because this would corrupt the union");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IList<IColumn>.RemoveAt(int index)
		{
			throw new NotSupportedException((string)(Translate)"This collection cannot change because this would corrupt the union");
		}

		IColumn IList<IColumn>.this[int index]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this[index]; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set { throw new NotSupportedException((string)(Translate)"This member cannot be set because this IList is read only"); }
		}

		#endregion

		#region ICollection<IColumn> Members

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ICollection<IColumn>.Add(IColumn item)
		{
			throw new NotSupportedException((string)(Translate)"This collection cannot change because this would corrupt the union");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ICollection<IColumn>.Clear()
		{
			throw new NotSupportedException((string)(Translate)"This collection cannot change because this would corrupt the union");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		bool ICollection<IColumn>.Contains(IColumn item)
		{
			// Same hard cast as IndexOf: a foreign IColumn throws rather than returning false.
			return this.Contains((UnionColumn) item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ICollection<IColumn>.CopyTo(IColumn[] array, int arrayIndex)
		{
			if (array == null)
			{
				throw new ArgumentNullException("array"); 
			}
			if (array.GetLowerBound(0) != 0)
			{
				throw new ArgumentException((string)(Translate)"Non-zero lower bounds for the target array are not supported", "array");
			}
			if (arrayIndex < 0)
			{
				throw new System.ArgumentOutOfRangeException("arrayIndex", (string)(Translate)"Cannot be less than zero");
			}
			// Checks for room before anything is copied, so a failure leaves the array unchanged;
			// e.g. Count 3, length 4, arrayIndex 2 leaves room for 2 and throws.
			if (array.Length - arrayIndex < this.Count)
			{
				throw new ArgumentException((string)(Translate)"Array capacity too small", "arrayIndex");
			}
			for (int i = 0; i < this.Count; i++)
			{
				array[arrayIndex++] = this[i];
			}
		}

		bool ICollection<IColumn>.IsReadOnly
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return true; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		bool ICollection<IColumn>.Remove(IColumn item)
		{
			throw new NotSupportedException((string)(Translate)"This collection cannot change because this would corrupt the union");
		}

		#endregion

		#region IEnumerable<IColumn> Members

		[MethodImpl(MethodImplOptions.NoInlining)]
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			// The non-generic enumerator reuses the IColumn iterator, so both enumerations yield
			// the same items in the same order.
			return ((IEnumerable<IColumn>)this).GetEnumerator();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		IEnumerator<IColumn> IEnumerable<IColumn>.GetEnumerator()
		{
			// Reads Count on each pass, so the loop follows the current size of the wrapped store.
			for (int i = 0; i < this.Count; i++)
			{
				yield return this[i];
			}
		}

		#endregion
	}
}
