/*
 * Manages the tables, views, unions, temp tables and CTEs that a select query reads from, and
 * keeps their aliases apart. Each helper builds a source bound to the owning query and sends it
 * through the overridden Add. For a user-chosen alias, Add checks it against the visible sources
 * and renames clashing generated ones. Otherwise it asks the query for a generated alias. Views
 * are created by reflection from a view id or a type, and validation, removal and clearing are
 * reported to the owner query after the base collection has handled them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.QB
{
/// <summary>
/// Represents a collection of SourceBase objects.
/// </summary>
[ComVisible(false)]
public class SourceCollection : NamedObjectCollection<Zenvidex.Fenvolin.QB.SourceBase, Zenvidex.Fenvolin.QB.SelectQueryBase>
{
    internal SourceCollection(Zenvidex.Fenvolin.QB.SelectQueryBase owner)
      : base(owner)
    {
    }

    /// <summary>
    /// Adds a view of a specified type to the collection.
    /// </summary>
    /// <param name="view">The type of the view.</param>
    public Zenvidex.Fenvolin.QB.TableBase AddView(Zenvidex.Fenvolin.QB.Views view)
    {
      // Passes a null alias to the view's constructor.
      return this.AddViewCore(view, null);
    }

    /// <summary>
    /// Adds a view of a specified type and alias to the collection.
    /// </summary>
    /// <param name="view">The type of the view.</param>
    /// <param name="alias">The name of the view alias within the query.</param>
    [Obsolete("Use AddView<>() to simplify queries")]
    public Zenvidex.Fenvolin.QB.TableBase AddView(Zenvidex.Fenvolin.QB.Views view, string alias)
    {
      return this.AddViewCore(view, alias);
    }

    /// <summary>
    /// Adds a view of a specified type and alias to the collection.
    /// </summary>
    /// <param name="viewType">The type of the view.</param>
    /// <param name="alias">The name of the view alias within the query.</param>
    private Zenvidex.Fenvolin.QB.ViewBase AddViewCore(Zenvidex.Fenvolin.QB.Views viewType, string alias)
    {
      // Maps the view id to a view type through PublicViewRepository, then creates the view by
      // reflection in the same way as AddView<T>.
      return this.AddViewCore(Zenvidex.Fenvolin.QB.PublicViewRepository.GetViewById(viewType), alias);
    }

    /// <summary>
    /// Adds a view of a specified type and alias to the collection.
    /// </summary>
    /// <param name="viewType">The type of the view.</param>
    /// <param name="alias">The name of the view alias within the query.</param>
    private Zenvidex.Fenvolin.QB.ViewBase AddViewCore(System.Type viewType, string alias)
    {
      // Looks for an instance constructor, public or not, taking exactly (SelectQueryBase,
      // string). A type without one cannot be added and raises InvalidOperationException naming
      // the type.
      ConstructorInfo constructor = viewType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[2]
      {
        typeof (Zenvidex.Fenvolin.QB.SelectQueryBase),
        typeof (string)
      }, null);
      if (constructor == null)
                throw new InvalidOperationException(string.Format((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(10124), (object)viewType.FullName));
            try
      {
        // The owner query and alias are passed in the same order as the constructor signature
        // searched above.
        Zenvidex.Fenvolin.QB.ViewBase view = (Zenvidex.Fenvolin.QB.ViewBase) constructor.Invoke(new object[2]
        {
          this.Owner,
          alias
        });
        // Goes through the overridden Add, so alias checks and renaming apply to views as well.
        this.Add(view);
        return view;
      }
      catch (TargetInvocationException ex)
      {
                // An exception thrown inside the constructor arrives wrapped in
                // TargetInvocationException. It is rethrown as InvalidOperationException, with the
                // constructor's own exception as the inner exception.
                throw new InvalidOperationException(string.Format((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(10228), (object)viewType.FullName), ex.InnerException);
      }
    }

    /// <summary>
    /// Adds an empty union to the collection.
    /// </summary>
    public Zenvidex.Fenvolin.QB.UnionSource AddUnion(string alias)
    {
      // The union starts with no queries; callers add them through UnionSource.Union.
      Zenvidex.Fenvolin.QB.UnionSource unionSource = new Zenvidex.Fenvolin.QB.UnionSource(this.Owner, alias);
      this.Add(unionSource);
      return unionSource;
    }

    /// <summary>
    /// Adds a union with one query to the collection.
    /// </summary>
    public Zenvidex.Fenvolin.QB.UnionSource AddUnionWithQuery(string alias)
    {
      Zenvidex.Fenvolin.QB.UnionSource unionSource = new Zenvidex.Fenvolin.QB.UnionSource(this.Owner, alias);
      // The union source joins the collection before its first query is created with
      // union.CreateQuery and added, so the returned union already holds one query.
      this.Add(unionSource);
      Zenvidex.Fenvolin.QB.SourceQueryUnion union = unionSource.Union;
      union.Add(union.CreateQuery());
      return unionSource;
    }

    /// <summary>
    /// Adds a temp table to the collection.
    /// </summary>
    public Zenvidex.Fenvolin.QB.TempTableSource AddTempTable(Zenvidex.Fenvolin.QB.TempTable tempTable, string alias)
    {
      Zenvidex.Fenvolin.QB.TempTableSource tempTableSource = new Zenvidex.Fenvolin.QB.TempTableSource(this.Owner, tempTable, alias);
      this.Add(tempTableSource);
      return tempTableSource;
    }

    /// <summary>
    /// Adds a CTE to the collection.
    /// </summary>
    public Zenvidex.Fenvolin.QB.CteSource AddCte(Zenvidex.Fenvolin.QB.Cte cte, string alias)
    {
      Zenvidex.Fenvolin.QB.CteSource cteSource = new Zenvidex.Fenvolin.QB.CteSource(this.Owner, cte, alias);
      this.Add(cteSource);
      return cteSource;
    }

    public Zenvidex.Fenvolin.QB.TableBase Add(System.Type sourceType, string alias)
    {
      // IsSubclassOf is false for TableBase itself, so only derived types are accepted.
      if (!sourceType.IsSubclassOf(typeof (Zenvidex.Fenvolin.QB.TableBase)))
                throw new ArgumentException((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(10300));
            // Activator.CreateInstance needs a public constructor matching (owner, alias). Unlike
            // AddViewCore, a constructor failure is not rewrapped and reaches the caller as
            // TargetInvocationException.
            Zenvidex.Fenvolin.QB.TableBase source = (Zenvidex.Fenvolin.QB.TableBase) Activator.CreateInstance(sourceType, this.Owner, alias);
      this.Add(source);
      return source;
    }

    /// <summary>
    /// Adds a source to the collection.
    /// </summary>
    public override void Add(Zenvidex.Fenvolin.QB.SourceBase source)
    {
      // A user-chosen alias takes precedence. Visible sources whose SourceName matches it,
      // ignoring case, are gathered, and the add fails if any of them also has a user-chosen
      // alias.
      if (source.AliasSetByUser)
      {
        List<Zenvidex.Fenvolin.QB.SourceBase> sourceBaseList = new List<Zenvidex.Fenvolin.QB.SourceBase>();
        foreach (Zenvidex.Fenvolin.QB.SourceBase source1 in Zenvidex.Fenvolin.QB.SelectQueryBase.GetVisibleSources(source, true).Values)
        {
          if (string.Equals(source1.SourceName, source.Alias, StringComparison.OrdinalIgnoreCase))
          {
            if (source1.AliasSetByUser)
                            throw new InvalidOperationException(string.Format((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(10430), (object)source.Alias));
                        // Matches are only collected here, so that a conflict found later in the
                        // loop throws before any alias has been changed.
                        sourceBaseList.Add(source1);
          }
        }
        // Each clashing source with a generated alias then receives a new alias from
        // SelectQueryBase.ReGenerateAlias.
        foreach (Zenvidex.Fenvolin.QB.SourceBase source2 in sourceBaseList)
          Zenvidex.Fenvolin.QB.SelectQueryBase.ReGenerateAlias(source2);
      }
      else
      {
        // Without a user alias the query generates one; a null result leaves the source's current
        // alias as it is.
        string alias = Zenvidex.Fenvolin.QB.SelectQueryBase.GenerateAlias(source);
        if (alias != null)
          source.SetAlias(alias);
      }
      base.Add(source);
    }

    /// <summary>
    /// Adds a view of a specified type and alias to the collection.
    /// </summary>
    /// <typeparam name="T">The type of the view.</typeparam>
    /// <param name="alias">The name of the view alias within the query.</param>
    public T AddView<T>(string alias = null) where T : Zenvidex.Fenvolin.QB.ViewBase
    {
      // The cast returns the ViewBase result as T; it is a T because it was built from
      // typeof(T)'s constructor.
      return (T) this.AddViewCore(typeof (T), alias);
    }

    protected override void OnValidate(Zenvidex.Fenvolin.QB.SourceBase value)
    {
      base.OnValidate(value);
      // The owner query is asked only after the base checks have passed.
      this.Owner.OnSourceValidate(value);
    }

    protected override void OnRemove(int index, Zenvidex.Fenvolin.QB.SourceBase value)
    {
      base.OnRemove(index, value);
      // The base removal runs first, so the owner query is told about a removal that has already
      // happened.
      this.Owner.OnSourceRemove(index, value);
    }

    protected override void OnClear()
    {
      base.OnClear();
      // As with removal, the owner query is notified after the base collection has cleared.
      this.Owner.OnSourcesClear();
    }
}
}
