/*
 * Keeps wrappers over the named objects of an underlying name-keyed collection and serves them by
 * name and by position. Each wrapper is stored twice: in a dictionary keyed by the object it
 * wraps, and in a list in the order added. Every add and remove must update both. A lookup by name
 * first finds the wrapped object through the underlying collection, then finds its wrapper through
 * the dictionary. RewrapCollection moves all wrappers onto a new underlying collection by
 * position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	/// <summary>
	/// Provides a list/dictionary of IWrapper objects, keyed by the name of each wrapped (underlying) named object
	/// </summary>
	internal class WrapperCollection<T, TUnderlying> : IListDictionary<string, T>
		where T : IWrapper<TUnderlying>
		where TUnderlying : INamed
	{
		/// <summary>
		/// Keyed by the wrapped object itself, through its Equals and GetHashCode, so
		/// Dictionary.Add throws if the same object gets a second wrapper.
		/// </summary>
		private readonly Dictionary<TUnderlying, T> _dict;								// a dictionary of previously wrapped (mapped) objects
		private readonly List<T> _list;													// a list of wrappers, in order added
		/// <summary>
		/// Not readonly, because RewrapCollection and the WrappedCollection setter replace it; null
		/// means no underlying collection is attached.
		/// </summary>
		private IListDictionary<string, TUnderlying> _wrappedDict;				// the underlying dictionary we are wrapping

		// CTORs
		public WrapperCollection(IListDictionary<string, TUnderlying> wrappedObjs)	// wrap an underlying collection
		{
			_wrappedDict = wrappedObjs;
			_dict = new Dictionary<TUnderlying, T>();
			_list = new List<T>();
		}


		/// <summary>Adds the specified wrapped object to the end of the dictionary/list. The object must be validated to ensure it is a valid wrapper in this collection</summary>
		public void Add(T item)
		{
			// Validation runs first, so a rejected item leaves both stores untouched. The
			// dictionary add comes before the list add, so a duplicate throws before the list
			// grows.
			Validate(item);
			_dict.Add(item.Wrappee, item);
			_list.Add(item);
		}

		/// <summary>Validates the object against an underlying collection, ensuring it is a valid wrapper for this collection</summary>
		private void Validate(T item)
		{
			// see if the specified object's name matches the name of a wrapped object AND if it is the SAME object
			if (!(_wrappedDict.ContainsKey(item.Wrappee.Name) &&
				 _wrappedDict[item.Wrappee.Name].Equals(item.Wrappee)))
				throw new InvalidOperationException((string)(Translate)"Cannot Wrap Unknown Object");
		}

		// rewrap the collection, possibly onto another underlying collection entirely
		public void RewrapCollection(IListDictionary<string, TUnderlying> wrappedObjs)
		{
			// first wrap the underlying collection
			_wrappedDict = wrappedObjs;

			// rebind every wrapper we've dished out
			IList<TUnderlying> objs = wrappedObjs;					// a linear copy of the wrapped collection
			// Wrappers are rebound by position: the i-th wrapper in the order added gets the i-th
			// object of the new collection. The new collection must therefore hold at least as
			// many objects, in matching order. For example, wrappers [A, B] over a new collection
			// [x, y] become A over x and B over y.
			T[] array = new T[_dict.Count];							// an array to locally store all the wrappers in the correct order
			_list.CopyTo(array, 0);

			// clear everything, including the previously-wrapped collections
			_dict.Clear();
			// Both stores are emptied because the dictionary keys are the old wrapped objects. The
			// Add below validates each wrapper again and keys it by its new wrapped object.
			_list.Clear();

			for (var i = 0; i < array.Length; i++) {
				T wrapper = array[i];
				wrapper.Wrappee = objs[i];
				Add(wrapper);
			}
		}

		/// <summary>The actual collection of underlying objects being wrapped</summary>
		public IListDictionary<string, TUnderlying> WrappedCollection
		{
			get { return _wrappedDict; }
			set
			{
				// Assigning null drops every wrapper and detaches the collection. After that,
				// ContainsKey and TryGetValue return false, and the name indexer and Keys throw.
				if (value == null)																// set _wrapped == null is a clear collection
				{
					Clear();
					_wrappedDict = null;
					return;
				}

				// An attached collection can only be swapped through RewrapCollection, which
				// rebinds the existing wrappers. Plain assignment works only from the detached
				// state.
				if (_wrappedDict != null)
					throw new InvalidOperationException((string)(Translate)"Cannot rewrap collection by assignment");

				_wrappedDict = value;
			}
		}

		/// <summary>
		/// Enumeration goes through the dictionary, while the int indexer, IndexOf and CopyTo go
		/// through the ordered list.
		/// </summary>
		public IEnumerator<T> GetEnumerator() { return _dict.Values.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
		void ICollection<KeyValuePair<string, T>>.Add(KeyValuePair<string, T> item) { throw new NotSupportedException(); }

		public void Clear() { _dict.Clear(); _list.Clear(); }			// clear the wrappers

		public bool Contains(T item) { return _dict.ContainsValue(item); }
		public void CopyTo(T[] array, int arrayIndex) { _list.CopyTo(array, arrayIndex); }

		/// <summary>
		/// Removes by the wrapped object's name, so it works only while the underlying collection
		/// still holds that object under that name.
		/// </summary>
		public bool Remove(T item) { return Remove(item.Wrappee.Name); }
		bool ICollection<KeyValuePair<string, T>>.Contains(KeyValuePair<string, T> item)
		{
			T value;
			return TryGetValue(item.Key, out value) && value.Equals(item.Value);
		}

		void ICollection<KeyValuePair<string, T>>.CopyTo(KeyValuePair<string, T>[] array, int arrayIndex)
		{
			// These checks follow the usual ICollection.CopyTo rules: a one-dimensional,
			// zero-based array, a non-negative index, and room for Count pairs from arrayIndex.
			if (array == null) throw new ArgumentNullException("array");
			if (array.Rank != 1) throw new ArgumentException((string)(Translate)"Multidimensional Not Supported", "array");
			if (array.GetLowerBound(0) != 0) throw new ArgumentException((string)(Translate)"Low Bound Not Zero", "array");
			if (arrayIndex < 0) throw new System.ArgumentOutOfRangeException("arrayIndex", (string)(Translate)"Arg_NegativeArrayIndex");
			if (array.Length - arrayIndex < Count) throw new ArgumentException((string)(Translate)"Arg_ArrayPlusOffTooSmall", "arrayIndex");

			foreach (KeyValuePair<string, T> pair in (IEnumerable<KeyValuePair<string, T>>)this)
			{
				array[arrayIndex] = pair;
				arrayIndex++;
			}
		}
		IEnumerator<KeyValuePair<string, T>> IEnumerable<KeyValuePair<string, T>>.GetEnumerator()
		{
			// Each key is the wrapped object's name, read at the moment of enumeration.
			foreach (KeyValuePair<TUnderlying, T> pair in _dict)
				yield return new KeyValuePair<string, T>(pair.Key.Name, pair.Value);
		}
		bool ICollection<KeyValuePair<string, T>>.Remove(KeyValuePair<string, T> item)
		{
			return ((ICollection<KeyValuePair<string, T>>)this).Contains(item) && Remove(item.Key);
		}

		public int Count { get { return _dict.Count; } }
		public bool IsReadOnly { get { return false; } }

		/// <summary>
		/// Answers from the underlying collection alone, so it can return true for a name that has
		/// no wrapper yet.
		/// </summary>
		public bool ContainsKey(string key) { return _wrappedDict != null && _wrappedDict.ContainsKey(key); }
		void IDictionary<string, T>.Add(string key, T value) { throw new NotSupportedException(); }
		public bool Remove(string key)
		{
			// make sure the underlying collection contains the key
			if (_wrappedDict == null || !_wrappedDict.ContainsKey(key))
				return false;

			// get the underlying object, and see if we contain it
			TUnderlying underlying = _wrappedDict[key];
			// A name the underlying collection knows but that was never wrapped simply gives
			// false.
			if (!_dict.ContainsKey(underlying)) return false;

			// remove it
			_list.Remove(_dict[underlying]);
			return _dict.Remove(underlying);
		}

		public bool TryGetValue(string key, out T value)
		{
			TUnderlying underlying;
			if (_wrappedDict == null || !_wrappedDict.TryGetValue(key, out underlying))
			{
				value = default(T);
				return false;
			}

			return _dict.TryGetValue(underlying, out value);
		}

		public T this[string key]
		{
			get
			{
				if (_wrappedDict == null)
					throw new InvalidOperationException((string)(Translate)"Cannot Access Unwrapped Collection");

				// Two steps: the name gives the underlying object through the wrapped collection,
				// and that object gives its wrapper through the dictionary.
				return _dict[_wrappedDict[key]];
			}
			set { throw new NotSupportedException(); }
		}

		public ICollection<string> Keys
		{
			get
			{
				if (_wrappedDict == null)
					throw new InvalidOperationException((string)(Translate)"Cannot Access Unwrapped Collection");

				return _wrappedDict.Keys;
			} // keys are "underlying"
		}

		public ICollection<T> Values { get { return _dict.Values; } }		// get list of all wrappers

		public int IndexOf(T item) { return _list.IndexOf(item); }
		void IList<T>.Insert(int index, T item)
		{
			// Same validation and dictionary add as Add, but the caller chooses the position in
			// the list.
			Validate(item);
			_dict.Add(item.Wrappee, item);
			_list.Insert(index, item);
		}
		public void RemoveAt(int index)
		{
			// The item is read first because its wrapped object is the dictionary key.
			T item = _list[index];
			_dict.Remove(item.Wrappee);
			_list.RemoveAt(index);
		}

		public T this[int index]
		{
			get { return _list[index]; }
			set { throw new NotSupportedException(); }
		}
	}
}
