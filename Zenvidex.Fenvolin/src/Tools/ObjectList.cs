/*
 * Keeps items in positional order in a list alongside a dictionary keyed by each item's name
 * string, so items can be fetched by index or by case-insensitive name. Add, Remove and the
 * positional setter update both stores together, and null items sit only in the list. Each
 * enumeration keeps its own position. The non-generic path refuses to continue once Add or Remove
 * has changed the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Zenvidex.Fenvolin.Tools
{

  /// <summary>
  /// Implements a strongly typed list.
  /// </summary>

  [System.Runtime.InteropServices.ComVisible(false)]
  public class ObjectList<T> : MarshalByRefObject, IEnumerable<T>, IEnumerator<T>
    where T : class
  {

    /// <summary>
    /// Maps each non-null item's name string to the item. The comparer built in the constructor
    /// makes lookups ignore case under the given culture.
    /// </summary>
    private readonly Dictionary<string, T> _map;
    private readonly List<T> _objects;
    /// <summary>
    /// Set by Add and Remove so an enumeration through the non-generic GetEnumerator can detect
    /// changes.
    /// </summary>
    private bool _modified;
    /// <summary>
    /// Cursor position for enumeration. Reset sets it to -1, so the first MoveNext moves it to 0.
    /// </summary>
    private int _current;

    public ObjectList() : this(CultureInfo.CurrentCulture)
    {
    }

    public ObjectList(CultureInfo cultureInfo)
    {
      _objects = new List<T>();
      _map = new Dictionary<string, T>(StringComparer.Create(cultureInfo, true));
    }

    private void CheckIndex(int index)
    {
      if (index < 0 || index >= _objects.Count)
        throw new Data.ArgumentOutOfRangeException(this, index);
    }

    /// <summary>
    /// Name used as the dictionary key: an IObjectListItem supplies its own HashCode, and any other
    /// object gives its hash code as an invariant-culture number string. Two items producing the
    /// same string cannot both be mapped, because Dictionary.Add throws on a duplicate key.
    /// </summary>
    private string GetObjectHashCode(T obj)
    {
      IObjectListItem item = obj as IObjectListItem;
      if (item != null)
        return item.HashCode;
      else
        return obj.GetHashCode().ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Gets value at the specified index.
    /// </summary>
    public T this[int index]
    {
      get
      {
        CheckIndex(index);
        return _objects[index];
      }
      set
      {
        // Replacement works in two passes. For a non-null slot holding a different item, the old
        // key is dropped, the slot is nulled and the setter is called again, which then takes this
        // branch. For example, replacing A with B at 2 removes A's key, then adds B's key and
        // stores B.
        if (_objects[index] == null)
        {
          if (value != null)
            _map.Add(GetObjectHashCode(value), value);
          _objects[index] = value;
          return;
        }
        // Setting the same item again leaves the map untouched, which avoids a duplicate-key
        // failure.
        if (_objects[index].Equals(value)) return;
        _map.Remove(GetObjectHashCode(_objects[index]));
        _objects[index] = null;
        this[index] = value;
      }
    }

    /// <summary>
    /// Maps the runtime type of an object index to int, string or, for anything else,
    /// IObjectListItem, which the indexer then rejects. A null index fails at GetType.
    /// </summary>
    private static Type GetCompatibleIndexType(object index)
    {
      Type t = index.GetType();
      if (t == typeof(short))
        return typeof(int);
      if (t == typeof(long))
        return typeof(int);
      if (t == typeof(uint))
        return typeof(int);
      if (t == typeof(int))
        return typeof(int);
      if (t == typeof(bool))
        return typeof(int);
      if (t == typeof(byte))
        return typeof(int);
      if (t == typeof(char))
        return typeof(int);
      if (t == typeof(float))
        return typeof(int);
      if (t == typeof(string))
        return typeof(string);
      return typeof(IObjectListItem);
    }

    /// <summary>
    /// Gets or sets value at the specified index.
    /// </summary>
    public T this[object index]
    {
      get
      {
        Type t = GetCompatibleIndexType(index);
        // Numeric, bool and char indexes are converted to a position, and a string goes to the
        // name indexer.
        if (t == typeof(int))
          return this[Converter.ToInt32(index)];
        if (t == typeof(string))
          return this[index.ToString()];
        throw new InvalidIndexerTypeException(this, (string)(Data.Translate)"InvalidIndexerType");
      }
      set
      {
        Type t = GetCompatibleIndexType(index);
        // Only positional assignment is allowed. A string index throws here as well, since the
        // name indexer has no setter.
        if (t == typeof(int))
        {
          this[Converter.ToInt32(index)] = value;
          return;
        }
        throw new InvalidIndexerTypeException(this, (string)(Data.Translate)"InvalidIndexerType");
      }
    }

    /// <summary>
    /// Get value with the specified name.
    /// </summary>
    public T this[string name]
    {
      get
      {
        T obj;
        // Throws ArgumentException instead of returning null when no item has this name.
        if (!_map.TryGetValue(name, out obj))
          throw new ArgumentException("Ac_GetObjByNameError. Name:[" + name + "]");
        return obj;
      }
    }

    /// <summary>
    /// Gets the number of items in the list.
    /// </summary>
    public int Count
    {
      get { return _objects.Count; }
    }

    /// <summary>
    /// List all items are removed.
    /// </summary>
    public void Clear()
    {
      // Removes from the end so no elements shift, and each Remove also drops that item's key.
      while (Count > 0)
        Remove(Count - 1);
    }

    /// <summary>
    /// Returns the index of the given item.
    /// </summary>
    public int IndexOf(T obj)
    {
      return _objects.IndexOf(obj);
    }

    /// <summary>
    /// Searches for an item with the specified name and returns the zero-based index
    /// of the first occurrence found.
    /// </summary>
    public int IndexOf(string name)
    {
      // An unknown name makes the dictionary indexer throw KeyNotFoundException instead of
      // returning -1.
      return IndexOf(_map[name]);
    }

    public bool TryGetValue(string key, out T value)
    {
      return _map.TryGetValue(key, out value);
    }

    /// <summary>
    /// Returns index of the item by it's name (case insensitive).
    /// </summary>
    public int IndexOfKey(object key)
    {
      if (key == null)
        throw new ArgumentNullException("key");
      // The key is compared in its string form, so 5 and "5" find the same item.
      string sKey = key.ToString();
      T obj;
      if (_map.TryGetValue(sKey, out obj))
        return IndexOf(obj);
      return -1;
    }

    /// <summary>
    /// Determine whether a key is included in the current collection.
    /// </summary>
    public bool ContainsKey(object key)
    {
      if (key == null)
        throw new ArgumentNullException("key");
      return _map.ContainsKey(key.ToString());
    }

    /// <summary>
    /// Returns boolean value indicated an item with specified name exists.
    /// </summary>
    public bool Contains(string name)
    {
      return _map.ContainsKey(name);
    }

    /// <summary>
    /// Returns boolean value indicated an item exists.
    /// </summary>
    public bool Contains(T obj)
    {
      // Searches the dictionary's values, so null items, which are never mapped, are reported as
      // absent.
      return _map.ContainsValue(obj);
    }

    /// <summary>
    /// Adds an item to the list.
    /// </summary>
    public void Add(T obj)
    {
      _objects.Add(obj);
      // A null item takes a position but gets no name.
      if (obj != null)
        _map.Add(GetObjectHashCode(obj), obj);
      _modified = true;
    }

    /// <summary>
    /// Removes an item at the specified index.
    /// </summary>
    public void Remove(int index)
    {
      CheckIndex(index);
      T obj = this[index];
      if (obj != null)
        _map.Remove(GetObjectHashCode(obj));
      _objects.RemoveAt(index);
      _modified = true;
    }

    /// <summary>
    /// Removes an item with the specified name.
    /// </summary>
    public void Remove(string name)
    {
      string key = null;
      // The name is looked up as given, and the map ignores case.
      if (name != null)
        key = name;
      int index = IndexOfKey(key);
      if (index == -1)
        throw new UnknownObjectListItemException(this, string.Format((string)(Data.Translate)"UnknownObjectListItem", name));
      Remove(index);
    }

    /// <summary>
    /// Removes the given item from the list.
    /// </summary>
    public void Remove(T obj)
    {
      int index = IndexOf(obj);
      if (index == -1)
        throw new UnknownObjectListItemException(this, string.Format((string)(Data.Translate)"UnknownObjectListItem", obj));
      Remove(index);
    }

    /// <summary>
    /// Move  the item from the old index to the new index
    /// </summary>
    public void MoveTo(int oldIndex, int newIndex)
    {
      // Either index outside 0..Count-1 throws NotSupportedException.
      if (oldIndex < 0 || oldIndex >= Count
        || newIndex < 0 || newIndex >= Count)
        throw new NotSupportedException();
      if (oldIndex == newIndex)
        return;
      T obj = this[oldIndex];
      // Items between the two positions shift one step toward oldIndex, and then the moved item
      // fills newIndex. For example, moving 1 to 3 in [a,b,c,d] gives [a,c,d,b]. The map stays as
      // it is because keys do not depend on position.
      if (oldIndex < newIndex)
      {
        for (int i = oldIndex; i < newIndex; i++)
          _objects[i] = _objects[i + 1];
      }
      else
      {
        for (int i = oldIndex; i > newIndex; i--)
          _objects[i] = _objects[i - 1];
      }
      _objects[newIndex] = obj;
    }

    /// <summary>
    /// Invalidate the list.
    /// </summary>
    public void Invalidate()
    {
      // Each item that supports invalidation is told to invalidate before the list is emptied.
      for (int i = 0; i < Count; i++)
        ((_objects[i] as ISupportInvalidate))?.Invalidate();
      Clear();
    }

    /// <summary>
    /// Assign a from a list.
    /// </summary>
    public void Assign(ObjectList<T> sourceList)
    {
      // Existing items and their keys are removed first. Source items are then appended in order
      // through Add, so each one is mapped again.
      Clear();
      if (sourceList != null)
      {
        foreach (T obj in sourceList)
          Add(obj);
      }
    }

    /// <summary>
    /// Sorts the items of a list.
    /// </summary>
    public void Sort(IComparer<T> comparer)
    {
      // Reorders only the list, and the map stays unchanged.
      _objects.Sort(comparer);
    }

    #region IEnumerable<T>

    /// <summary>
    /// Each enumeration keeps its own position, so nested or parallel enumerations of one list
    /// each see every item.
    /// </summary>
    IEnumerator<T> IEnumerable<T>.GetEnumerator()
    {
      for (int i = 0; i < Count; i++)
        yield return _objects[i];
    }

    T IEnumerator<T>.Current
    {
      get { return (T)((IEnumerator)this).Current; }
    }

    #endregion

    #region IEnumerable

    IEnumerator IEnumerable.GetEnumerator()
    {
      // Each enumeration keeps its own position. Starting the change check here means an Add or
      // Remove during this enumeration makes the next MoveNext throw.
      _modified = false;
      for (int i = 0; i < Count; i++)
      {
        yield return _objects[i];
        if (_modified)
          throw new InvalidOperationException();
      }
    }

    object IEnumerator.Current
    {
      get
      {
        // Reading Current before the first MoveNext or after the last one throws.
        if (_current < 0 || _current >= Count)
          throw new InvalidOperationException();
        return this[_current];
      }
    }

    bool IEnumerator.MoveNext()
    {
      return ++_current < Count;
    }

    void IEnumerator.Reset()
    {
      _current = -1;
      _modified = false;
    }

    void IDisposable.Dispose()
    {
    }

    #endregion
  }
}
