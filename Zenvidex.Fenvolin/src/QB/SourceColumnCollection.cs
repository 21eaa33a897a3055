/*
 * Read-only list of a source's columns that also supports lookup by column name through the same
 * backing dictionary.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.QB
{
/// <summary>
/// Represents a collection of SourceColumn objects.
/// </summary>
[ComVisible(false)]
public class SourceColumnCollection : ReadOnlyCollection<Zenvidex.Fenvolin.QB.SourceColumn>
{
    private readonly IDictionary<string, Zenvidex.Fenvolin.QB.SourceColumn> _collection;

    /// <summary>
    /// The single object passed in must implement both IDictionary and IList of SourceColumn;
    /// otherwise the cast to the list raises InvalidCastException.
    /// </summary>
    internal SourceColumnCollection(IDictionary<string, Zenvidex.Fenvolin.QB.SourceColumn> collection)
      : base((IList<Zenvidex.Fenvolin.QB.SourceColumn>) collection)
    {
      this._collection = collection;
    }

    /// <summary>
    /// Gets a <see cref="SourceColumn">SourceColumn</see> by column name.
    /// </summary>
    /// <param name="name">The name of the column to get.</param>
    public Zenvidex.Fenvolin.QB.SourceColumn this[string name] => this._collection[name];

    /// <summary>
    /// Determines whether a source's collection contains a column with the specified name.
    /// </summary>
    public bool Contains(string name)
    {
      // Name matching follows the dictionary's key comparer. Unlike the indexer, which throws for
      // a missing name, this returns false.
      return this._collection.ContainsKey(name);
    }
}
}
