/*
 * Combines an ordered list of owned, named items with a case-insensitive name index, so items can
 * be reached by position or by name. Items enter only through the list's add path. There,
 * validation rejects nulls, unnamed items, name clashes, repeats and items with another owner, and
 * the completion hooks then keep the name index in step with the list. Dictionary-style writes and
 * replacement by position are refused, which keeps both views consistent. RenameItem re-keys an
 * item without moving it in the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Translate = Zenvidex.Fenvolin.Data.Translate;

namespace Zenvidex.Fenvolin.QB;

[ComVisible(false)]
public class NamedObjectCollection<T, TOwner> : CollectionBase<T, TOwner>, IListDictionary<string, T>, IDictionary<string, T>, ICollection<KeyValuePair<string, T>>, IEnumerable<KeyValuePair<string, T>>, IEnumerable, IList<T>, ICollection<T>, IEnumerable<T> where T : INamed, IOwned<TOwner> where TOwner : class
{
    /// <summary>
    /// Maps each item's name to the item and must hold exactly the listed items; the insert, remove
    /// and clear completion hooks maintain it.
    /// </summary>
    private readonly Dictionary<string, T> _nameDictionary;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public NamedObjectCollection(TOwner owner)
        : base(owner)
    {
        // Ordinal ignore-case keys make names such as Orders and ORDERS the same name, both for
        // lookup and for duplicate checks.
        _nameDictionary = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Contains(string name)
    {
        return _nameDictionary.ContainsKey(name);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int IndexOf(string name)
    {
        // Returns -1 for an unknown name; otherwise the name resolves to the item, and the item's
        // list position is returned.
        if (!_nameDictionary.ContainsKey(name))
        {
            return -1;
        }
        return base.IndexOf(_nameDictionary[name]);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnValidate(T value)
    {
        // The checks run in a fixed order, and the null test comes first because the later checks
        // read Name and Owner from the item.
        if ((object)value == null)
        {
            throw new ArgumentNullException("value", (string)(Translate)"Value may not be null.");
        }
        if (value.Name == null)
        {
            throw new NotSupportedException((string)(Translate)"Can not add unnamed field.");
        }
        // Because the keys ignore case, an item named Total is rejected when TOTAL is already
        // listed.
        if (_nameDictionary.ContainsKey(value.Name))
        {
            throw new InvalidOperationException((string)(Translate)"An object with name '{0}' already added to the collection.");
        }
        if (base.Contains(value))
        {
            throw new NotSupportedException((string)(Translate)"The same object added to the collection at least once.");
        }
        if (!value.Owner.Equals(Owner))
        {
            throw new InvalidOperationException((string)(Translate)"The owner of the object is not identical to the owner of the collection.");
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnInsertComplete(int index, T value)
    {
        // The index is updated before the base hook runs, so code reached from that hook can
        // already find the new item by name.
        _nameDictionary.Add(value.Name, value);
        base.OnInsertComplete(index, value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnRemoveComplete(int index, T value)
    {
        _nameDictionary.Remove(value.Name);
        base.OnRemoveComplete(index, value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnClearComplete()
    {
        _nameDictionary.Clear();
        base.OnClearComplete();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    bool IDictionary<string, T>.ContainsKey(string key)
    {
        return Contains(key);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void IDictionary<string, T>.Add(string key, T value)
    {
        // Adding by key is refused because the key must come from the item's own Name; the list
        // Add is used instead.
        throw new NotSupportedException();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    bool IDictionary<string, T>.Remove(string key)
    {
        // Removal goes through the list, so the removal hooks run and also drop the name from the
        // index.
        return Contains(key) && base.Remove(this[key]);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    bool IDictionary<string, T>.TryGetValue(string key, out T value)
    {
        value = default(T);
        if (!Contains(key))
        {
            return false;
        }
        value = this[key];
        return true;
    }

    T IDictionary<string, T>.this[string key]
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return this[key];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            throw new NotSupportedException((string)(Translate)"Can not set by index.");
        }
    }

    ICollection<string> IDictionary<string, T>.Keys
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // Keys and Values come from the name index, so their order may differ from the list
            // order.
            return _nameDictionary.Keys;
        }
    }

    ICollection<T> IDictionary<string, T>.Values
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return _nameDictionary.Values;
        }
    }

    public T this[string index]
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // An unknown name throws KeyNotFoundException; Contains or IndexOf can be called first
            // when the name may be missing.
            return _nameDictionary[index];
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnSet(int index, T oldValue, T newValue)
    {
        // Replacing an item by position is refused because it would bypass the name checks and
        // leave the index stale.
        throw new NotSupportedException((string)(Translate)"Can not set by index.");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnRename(int index, string oldName, string newName)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnRenameComplete(int index, string oldName, string newName)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RenameItem(string oldName, string newName)
    {
        // Both names are tested against the ignore-case index, so a change of letter case only,
        // such as Sales to SALES, fails the second test and throws.
        if (!_nameDictionary.ContainsKey(oldName))
        {
            throw new InvalidOperationException((string)(Translate)"Can not rename object inside the collection.");
        }
        if (_nameDictionary.ContainsKey(newName))
        {
            throw new InvalidOperationException((string)(Translate)"An object with the same name already exists inside the collection.");
        }
        T value = _nameDictionary[oldName];
        // The item keeps its list position and only its key changes; OnRename and OnRenameComplete
        // bracket that change and receive the position.
        int index = base.IndexOf(value);
        OnRename(index, oldName, newName);
        _nameDictionary.Remove(oldName);
        _nameDictionary.Add(newName, value);
        OnRenameComplete(index, oldName, newName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    IEnumerator<KeyValuePair<string, T>> IEnumerable<KeyValuePair<string, T>>.GetEnumerator()
    {
        return _nameDictionary.GetEnumerator();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void ICollection<KeyValuePair<string, T>>.Add(KeyValuePair<string, T> item)
    {
        throw new NotSupportedException();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    bool ICollection<KeyValuePair<string, T>>.Contains(KeyValuePair<string, T> item)
    {
        if (_nameDictionary.ContainsKey(item.Key))
        {
            // A pair counts as contained only when the name is present and the stored item equals
            // the given value.
            return _nameDictionary[item.Key].Equals(item.Value);
        }
        return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void ICollection<KeyValuePair<string, T>>.CopyTo(KeyValuePair<string, T>[] array, int arrayIndex)
    {
        throw new NotSupportedException();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    bool ICollection<KeyValuePair<string, T>>.Remove(KeyValuePair<string, T> item)
    {
        throw new NotSupportedException();
    }
}
