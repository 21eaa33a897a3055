/*
 * Holds the output columns of a select query and gives each one an alias that is unique within the
 * collection. Every Add overload ends in Add(expression, alias), which picks or generates the
 * alias. It then wraps the expression in a QueryColumn tied to the owning query and hands it to
 * the base collection. OnValidate runs the base checks, an alias character check and finally the
 * owner query's own check. The same collection is also exposed as an IList of IColumn, where
 * reading works but every change throws NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.QB
{
/// <summary>
/// Represents a collection of QueryColumn objects.
/// </summary>
[ComVisible(false)]
public class QueryColumnCollection : NamedObjectCollection<Zenvidex.Fenvolin.QB.QueryColumn, Zenvidex.Fenvolin.QB.SelectQueryBase>, IList<Zenvidex.Fenvolin.QB.IColumn>
{
    public QueryColumnCollection(Zenvidex.Fenvolin.QB.SelectQueryBase owner)
      : base(owner)
    {
    }

    /// <summary>
    /// Adds an expression with an automatically generated alias to the collection.
    /// </summary>
    public Zenvidex.Fenvolin.QB.QueryColumn Add(Zenvidex.Fenvolin.QB.Expression expression)
    {
      // A null alias lets the main overload choose one: a lone source column keeps its own name
      // unless that name is taken, and anything else gets a generated alias.
      return this.Add(expression, null);
    }

    public Zenvidex.Fenvolin.QB.QueryColumn Add<T>(Zenvidex.Fenvolin.QB.Expression expression) where T : Zenvidex.Fenvolin.Data.FieldProperty
    {
      // Forwards with a null alias, so the alias is chosen the same way as in Add(expression,
      // alias).
      return this.Add<T>(expression, null);
    }

    public Zenvidex.Fenvolin.QB.QueryColumn Add<T>(Zenvidex.Fenvolin.QB.Expression expression, string alias) where T : Zenvidex.Fenvolin.Data.FieldProperty
    {
      // The type argument only constrains the call; the expression and alias go unchanged to the
      // non-generic overload.
      return this.Add(expression, alias);
    }

    /// <summary>
    /// Adds all the columns in the source to the collection.
    /// </summary>
    public void AddAllColumns(Zenvidex.Fenvolin.QB.SourceBase source)
    {
      // Each source column is converted to an Expression and added with an automatic alias, so a
      // name that is already present gets a generated alias instead of clashing.
      foreach (Zenvidex.Fenvolin.QB.SourceColumn sourceColumn in source.Columns)
        this.Add((Zenvidex.Fenvolin.QB.Expression) sourceColumn);
    }

    /// <summary>
    /// Adds an expression with a specified alias to the collection.
    /// </summary>
    public Zenvidex.Fenvolin.QB.QueryColumn Add(
      Zenvidex.Fenvolin.QB.Expression expression,
      string alias)    {
            // A null expression is rejected before any alias work, because the alias rules read
            // its source columns.
            if (expression == null)
                throw new ArgumentNullException(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(9710), (string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(9822));
            bool withSourceColumnExpression = expression.IsSingleSourceColumn;
      Zenvidex.Fenvolin.QB.QueryColumn queryColumn;
      if (alias == null)
      {
        // For a single source column the alias stays null when the column's name is free, and that
        // null is passed on to the QueryColumn constructor.
        if (withSourceColumnExpression)
        {
          string name = expression.SourceColumns[0].Name;
          if (this.Contains(name))
            alias = this.GenerateQueryColumnAlias(name);
        }
        else
          alias = this.GenerateQueryColumnAlias(null);
      }
      // The alias is fully settled before the QueryColumn is built, and the owner query is given
      // to it at construction.
      queryColumn = new Zenvidex.Fenvolin.QB.QueryColumn(expression, alias, this.Owner);
      this.Add(queryColumn);
      return queryColumn;
    }

    /// <summary>
    /// Combines the name with a counter that starts at 1 and rises by one while the formatted alias
    /// is already in the collection. A null name is replaced by a fixed default base. If the
    /// aliases for counters 1 and 2 are taken, the loop runs twice and returns the one built with
    /// 3.
    /// </summary>
    private string GenerateQueryColumnAlias(string name)
    {
            int num = 1;
            name = name ?? j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(9904);
            string columnAlias = string.Format(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(9916), (object)name, (object)num);
      while (this.Contains(columnAlias))
      {
        ++num;
        columnAlias = string.Format(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(9916), (object)name, (object)num);
      }
      return columnAlias;
    }

    /// <summary>
    /// Base checks run first, and the owner query is asked last, only after the alias has passed. A
    /// null alias skips the character check.
    /// </summary>
    protected override void OnValidate(Zenvidex.Fenvolin.QB.QueryColumn queryColumn)
    {
      base.OnValidate(queryColumn);
      string alias = queryColumn.Alias;
      if (alias != null && Zenvidex.Fenvolin.QB.Tools.ContainsInvalidCharacters(alias))
                throw new ArgumentException((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(9934), j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(10074));
            this.Owner.OnQueryColumnValidate(queryColumn);
    }

    int IList<Zenvidex.Fenvolin.QB.IColumn>.IndexOf(Zenvidex.Fenvolin.QB.IColumn item)
    {
      // A direct cast: an IColumn that is not a QueryColumn raises InvalidCastException here.
      return this.IndexOf((Zenvidex.Fenvolin.QB.QueryColumn) item);
    }

    void IList<Zenvidex.Fenvolin.QB.IColumn>.Insert(int index, Zenvidex.Fenvolin.QB.IColumn item)
    {
            throw new NotSupportedException((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(6884));
    }

    void IList<Zenvidex.Fenvolin.QB.IColumn>.RemoveAt(int index)
    {
            throw new NotSupportedException((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(6884));
    }

    Zenvidex.Fenvolin.QB.IColumn IList<Zenvidex.Fenvolin.QB.IColumn>.this[int index]
    {
      // Reading returns the QueryColumn at that position; setting is refused like every other
      // change made through this interface.
      get => (Zenvidex.Fenvolin.QB.IColumn) this[index];
      set => throw new NotSupportedException((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(6996));
    }

    void ICollection<Zenvidex.Fenvolin.QB.IColumn>.Add(Zenvidex.Fenvolin.QB.IColumn item)
    {
            throw new NotSupportedException((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(6884));
    }

    void ICollection<Zenvidex.Fenvolin.QB.IColumn>.Clear()
    {
            throw new NotSupportedException((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(6884));
    }

    bool ICollection<Zenvidex.Fenvolin.QB.IColumn>.Contains(Zenvidex.Fenvolin.QB.IColumn item)
    {
      // Uses the same direct cast as IndexOf.
      return this.Contains((Zenvidex.Fenvolin.QB.QueryColumn) item);
    }

    void ICollection<Zenvidex.Fenvolin.QB.IColumn>.CopyTo(Zenvidex.Fenvolin.QB.IColumn[] array, int arrayIndex)
    {
      if (array == null)
                throw new ArgumentNullException(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(6238));
            // Refuses arrays with a non-zero lower bound, a negative start index and too little
            // room. With array length 5, arrayIndex 3 and three columns, 5 - 3 = 2 is less than 3,
            // so it throws before anything is copied.
            if (array.GetLowerBound(0) != 0)
                throw new ArgumentException((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(6382), j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(6238));
            if (arrayIndex < 0)
                throw new ArgumentOutOfRangeException(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(6498), (string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(6512));
            if (array.Length - arrayIndex < this.Count)
                throw new ArgumentException((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(6636), j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(10100));
            for (int index = 0; index < this.Count; ++index)
        array[arrayIndex++] = this[index];
    }

    /// <summary>
    /// Read-only holds for the IColumn view only; the class's own Add methods still change the
    /// collection.
    /// </summary>
    bool ICollection<Zenvidex.Fenvolin.QB.IColumn>.IsReadOnly => true;

    bool ICollection<Zenvidex.Fenvolin.QB.IColumn>.Remove(Zenvidex.Fenvolin.QB.IColumn item)
    {
            throw new NotSupportedException((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(6884));
    }

    IEnumerator<Zenvidex.Fenvolin.QB.IColumn> IEnumerable<Zenvidex.Fenvolin.QB.IColumn>.GetEnumerator()
    {
      // Count is read again on every step, so the loop yields columns lazily in index order.
      for (int i = 0; i < this.Count; ++i)
        yield return (Zenvidex.Fenvolin.QB.IColumn) this[i];
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      // The non-generic enumerator reuses the IColumn one, so both visit the same columns in the
      // same order.
      return ((IEnumerable<Zenvidex.Fenvolin.QB.IColumn>) this).GetEnumerator();
    }
}
}
