/*
 * Loads the components of one collection, each joined to its owning collection and, when present,
 * to its source component and that component's collection. BuildQuery produces the select, Created
 * installs the insert, update, delete and refresh statements, and GetComponentCollectionID reads
 * the parameter the select filters on. AddNew(long) stores a source id in a private field for the
 * duration of one AddNew call, and InitializeBizObject reads that field to prefill the new item.
 * In both fields, -1 means unset.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
  [ComVisible(false)]
  public sealed class Components : BaseComponents<Component>, IComponents
  {
    /// <summary>
    /// Cached result of GetNomenclatureID; -1 means it has not been loaded yet.
    /// </summary>
    private long _nomenclatureId;
    /// <summary>
    /// Source id for the item being added; it holds a non-negative value only while AddNew(long)
    /// runs.
    /// </summary>
    private long _sourceComponentId;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void BuildQuery()
    {
      // Base setup runs first, and SelectSqlQuery is overwritten at the end of this method.
      base.BuildQuery();
      Zenvidex.Fenvolin.QB.SelectQuery selectQuery = Zenvidex.Fenvolin.QB.SqlQuery.CreateSelectQuery();
      // collection and sourceCollection are the collections that own component and
      // sourceComponent.
      Zenvidex.Fenvolin.QB.Schema.Views.Components component = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Components>(VFS.New(89074));
      Zenvidex.Fenvolin.QB.Schema.Views.ComponentCollections collection = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.ComponentCollections>(VFS.New(89080));
      Zenvidex.Fenvolin.QB.Schema.Views.Components sourceComponent = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Components>(VFS.New(89088));
      Zenvidex.Fenvolin.QB.Schema.Views.ComponentCollections sourceCollection = selectQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.ComponentCollections>(VFS.New(89100));
      // The inner join drops components whose OwnerID matches no collection, while the left joins
      // keep components that have no source and leave every source column null.
      selectQuery.Joins.Add(component.InnerJoin(collection).On(component.OwnerID.EqualTo((Expression) collection.ID)).LeftJoin(sourceComponent).On(component.SourceComponentID.EqualTo((Expression) sourceComponent.ID)).LeftJoin(sourceCollection).On(sourceComponent.OwnerID.EqualTo((Expression) sourceCollection.ID)));
      selectQuery.Columns.AddAllColumns(component);
      // These aliases match the PropertyDef keys in BaseComponents; for example, 89256 is both the
      // alias of sourceComponent.NomenclatureID and the key of SourceNomenclatureID.
      selectQuery.Columns.Add((Expression) collection.Notation, VFS.New(34182));
      selectQuery.Columns.Add((Expression) collection.Name, VFS.New(34222));
      selectQuery.Columns.Add((Expression) collection.NomenclatureID, VFS.New(89114));
      selectQuery.Columns.Add((Expression) collection.NomenclatureNotation, VFS.New(89156));
      selectQuery.Columns.Add((Expression) collection.NomenclatureName, VFS.New(89210));
      selectQuery.Columns.Add((Expression) sourceComponent.NomenclatureID, VFS.New(89256));
      selectQuery.Columns.Add((Expression) sourceComponent.NomenclatureNotation, VFS.New(89300));
      selectQuery.Columns.Add((Expression) sourceComponent.NomenclatureName, VFS.New(89356));
      selectQuery.Columns.Add((Expression) sourceComponent.Number, VFS.New(89404));
      selectQuery.Columns.Add((Expression) sourceCollection.ID, VFS.New(89450));
      selectQuery.Columns.Add((Expression) sourceCollection.Notation, VFS.New(89490));
      selectQuery.Columns.Add((Expression) sourceCollection.Name, VFS.New(89542));
      selectQuery.Columns.Add((Expression) sourceCollection.LinkTypeID, VFS.New(89586));
      selectQuery.Columns.Add((Expression) sourceCollection.LinkTypeUID, VFS.New(89622));
      selectQuery.Columns.Add((Expression) sourceCollection.LinkTypeNotation, VFS.New(89660));
      selectQuery.Columns.Add((Expression) sourceCollection.LinkTypeComment, VFS.New(89708));
      selectQuery.Columns.Add((Expression) sourceCollection.NomenclatureID, VFS.New(89754));
      selectQuery.Columns.Add((Expression) sourceCollection.NomenclatureNotation, VFS.New(89808));
      selectQuery.Columns.Add((Expression) sourceCollection.NomenclatureName, VFS.New(89874));
      // Only rows owned by the collection in the parameter are returned, and the parameter uses
      // the same key that GetComponentCollectionID reads from Params.
      selectQuery.Where.EqualTo((Expression) component.OwnerID, (Expression) selectQuery.Parameters.Add(VFS.New(34154), PropertyType.LongInt));
      // Ordering by level first puts all rows of one depth before the next depth, then groups
      // siblings by parent and orders them by SortOrder.
      selectQuery.OrderBy.Add((Expression) component.TreeLevel);
      selectQuery.OrderBy.Add((Expression) component.ParentID);
      selectQuery.OrderBy.Add((Expression) component.SortOrder);
      this.SelectSqlQuery = selectQuery.Owner.MainQuery;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Created()
    {
      base.Created();
      this.InsertSQL = VFS.New(105796);
      this.UpdateSQL = VFS.New(106092);
      this.DeleteSQL = VFS.New(46708);
      this.RefreshSQL = VFS.New(88980);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public long GetNomenclatureID()
    {
      // An empty result returns -1 without caching it, so the next call runs the query again.
      if (this._nomenclatureId == -1L)
      {
        KeyValueList keyValueList = this.Application.SqlQuery(VFS.New(87350), false, VFS.New(49608), this.GetComponentCollectionID());
        if (keyValueList.Count == 0)
          return -1;
        // After this, the value is kept for the object's lifetime, even if the collection
        // parameter later changes.
        this._nomenclatureId = Converter.ToLongInt(keyValueList[VFS.New(32472)].Value);
      }
      return this._nomenclatureId;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public long GetComponentCollectionID() => this.Params[VFS.New(34154)].AsLongInt;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Component AddNew(long sourceComponentId)
    {
      // The parameterless AddNew takes no arguments, so the id reaches InitializeBizObject through
      // this field.
      this._sourceComponentId = sourceComponentId;
      try
      {
        return this.AddNew();
      }
      finally
      {
        // The reset happens in finally so that an exception from AddNew cannot leave the id set
        // for a later, unrelated AddNew call.
        this._sourceComponentId = -1L;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void InitializeBizObject(BizObject item)
    {
      base.InitializeBizObject(item);
      // Any negative id, including the -1 default, skips the prefill, while 0 is treated as a real
      // id.
      if (this._sourceComponentId <= -1L)
        return;
      Component component = (Component) item;
      // Quick mode only records the link and runs no query, so nomenclature and link type stay as
      // the base initialization left them.
      if (this.QuickMode)
      {
        component.SourceComponentID.DirectValue = this._sourceComponentId;
      }
      else
      {
        KeyValueList keyValueList = this.Application.SqlQuery(VFS.New(106348), false, VFS.New(49608), this._sourceComponentId);
        // A source id with no matching row aborts the add, and AddNew(long) still resets the
        // field.
        if (keyValueList.Count == 0)
          throw new NotSupportedException();
        component.NomenclatureID.DirectValue = Converter.ToLongInt(keyValueList[VFS.New(32472)].Value);
        component.LinkTypeID.DirectValue = Converter.ToLongInt(keyValueList[VFS.New(31896)].Value);
        // The id read back from the row is stored here, not the requested id, using the same key
        // as BaseComponents.ID.
        component.SourceComponentID.DirectValue = Converter.ToLongInt(keyValueList[VFS.New(31818)].Value);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Components()
    {
      this._nomenclatureId = -1L;
      this._sourceComponentId = -1L;
    }
  }
}
