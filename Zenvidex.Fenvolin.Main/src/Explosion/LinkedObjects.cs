/*
 * Builds one SQL statement that lists the linked objects for a component tree. A recursive common
 * table expression starts from the component whose ID equals the OwnerID parameter. The main
 * select then joins those rows to the linked objects, the owning component and that component's
 * collection. The constructor stores the owner ID in Params, and BuildQuery hands the finished
 * statement to the base list through SelectSqlQuery.
 */
namespace Zenvidex.Fenvolin.Main.Explosion
{
  using Base;
  using Data;
  using QB;
  using QB.Schema;
  using QB.Schema.Views;

  /// <summary>
  /// OwnerID defaults to -1 and has the parent role, so each list belongs to one owning component.
  /// </summary>
  [ParamAttribute("OwnerID", ParamType.LongInt, -1, PropertyRole.ParentID)]
  [CaptionAttribute("Fenvolin_LinkedObjects_LinkedObjects")]
  class LinkedObjects : DataObjectList<LinkedObject>, ILinkedObjects
  {
    public LinkedObjects(Application app, long ownerId)
    {
      // Params must be set up before the indexer on the next line reads it, so SetCreateParams
      // comes first.
      SetCreateParams(app, null);
      Params[nameof(LinkedObject.OwnerID)].AsLongInt = ownerId;
    }

    protected override void BuildQuery()
    {
      base.BuildQuery();

      var query = SqlQuery.CreateWithQuery();

      // One parameter feeds both the anchor filter and the OwnerID output column, so every row
      // reports the requested root.
      QueryParameter idParam = query.Parameters.Add(nameof(LinkedObject.OwnerID), PropertyType.Integer);

      Cte rcq = query.With.Add("Все_дочерние_объекты");
      CteQueryDef rcq1 = rcq.CreateQueryDef();
      QB.Schema.Views.Components c11 = rcq1.From.AddView<QB.Schema.Views.Components>("Компонент_верхнего_уровня");
      rcq1.Columns.Add(c11.ID);
      rcq1.Columns.Add(c11.SourceComponentID);
      // The anchor row gets level 0, and each pass of the recursive member adds 1 to the previous
      // row's level, giving 0, 1, 2 and so on.
      rcq1.Columns.Add(0, "Уровень");
      rcq1.Where.EqualTo(c11.ID, idParam);
      rcq.Add(rcq1);
      CteQueryDef rcq2 = rcq.CreateQueryDef();
      QB.Schema.Views.Components c21 = rcq2.From.AddView<QB.Schema.Views.Components>("Следующий_компонент");
      // The CTE refers to itself here, which makes this second query def the recursive member.
      CteSource rc2 = rcq2.From.AddCte(rcq, "Предыдущий_компонент");
      rcq2.Joins.Add(c21.InnerJoin(rc2, new Condition().EqualTo(rc2.Columns["SourceComponentID"], c21.ID)));
      rcq2.Columns.Add(c21.ID);
      rcq2.Columns.Add(c21.SourceComponentID);
      rcq2.Columns.Add(rc2.Columns["Уровень"] + 1);
      rcq.Add(rcq2);

      SelectQuery sq = query.FirstQuery;
      CteSource rc = sq.From.AddCte(rcq, "Все_дочерние_компоненты");
      Zenvidex.Fenvolin.QB.Schema.Views.LinkedObjects смобъекты = sq.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.LinkedObjects>("Связанные_объекты");
      QB.Schema.Views.Components линккомп = sq.From.AddView<QB.Schema.Views.Components>("Компонент_-_ассоциация");
      QB.Schema.Views.ComponentCollections линккг = sq.From.AddView<QB.Schema.Views.ComponentCollections>("Группа_компонента_связанного_объекта");
      // These are inner joins, so a CTE row with no linked object, no matching component or no
      // collection yields no output row.
      sq.Joins.
        Add(rc.InnerJoin(смобъекты, new Condition().EqualTo(rc.Columns["ID"], смобъекты.OwnerID)).
        InnerJoin(линккомп, new Condition().EqualTo(линккомп.ID, rc.Columns["ID"])).
        InnerJoin(линккг, new Condition().EqualTo(линккг.ID, линккомп.OwnerID)));

      sq.Columns.Add(смобъекты.ID);
      sq.Columns.Add(смобъекты.ParentID);
      sq.Columns.Add(смобъекты.TreeLevel);
      sq.Columns.Add(смобъекты.SortOrder);
      sq.Columns.Add(смобъекты.FullPath);
      sq.Columns.Add(смобъекты.ObjectID);
      sq.Columns.Add(смобъекты.Notation);
      sq.Columns.Add(смобъекты.Name);
      sq.Columns.Add(смобъекты.ObjectTypeID);
      sq.Columns.Add(смобъекты.ObjectTypeName);
      sq.Columns.Add(смобъекты.ImageIndex);
      sq.Columns.Add(смобъекты.LinkTypeID);
      sq.Columns.Add(смобъекты.LinkTypeNotation);
      sq.Columns.Add(смобъекты.LinkTypeComment);
      sq.Columns.Add(смобъекты.LinkTypeUID);
      sq.Columns.Add(смобъекты.Comment);
      // OwnerID is always the root parameter, while OwnerObjectID is the component the object
      // actually hangs on.
      sq.Columns.Add(idParam, "OwnerID");
      sq.Columns.Add(смобъекты.OwnerID, "OwnerObjectID");
      sq.Columns.Add(линккомп.ID, "OwnerComponentID");
      sq.Columns.Add(линккомп.Number, "OwnerComponentNumber");
      sq.Columns.Add(линккомп.NomenclatureID);
      sq.Columns.Add(линккомп.NomenclatureNotation);
      sq.Columns.Add(линккомп.NomenclatureName);
      sq.Columns.Add(линккг.ID, "OwnerComponentCollectionID");
      sq.Columns.Add(линккг.Notation, "OwnerComponentCollectionNotation");
      sq.Columns.Add(линккг.Name, "OwnerComponentCollectionName");
      sq.Columns.Add(линккг.NomenclatureID, "OwnerComponentCollectionNomenclatureID");
      sq.Columns.Add(линккг.NomenclatureNotation, "OwnerComponentCollectionNomenclatureNotation");
      sq.Columns.Add(линккг.NomenclatureName, "OwnerComponentCollectionNomenclatureName");

      // Rows are grouped by owning component, then follow tree level, parent and sort order inside
      // each group.
      sq.OrderBy.Add(rc.Columns["ID"]);
      sq.OrderBy.Add(смобъекты.TreeLevel);
      sq.OrderBy.Add(смобъекты.ParentID);
      sq.OrderBy.Add(смобъекты.SortOrder);

      // Assigns the composed statement, with its CTE, as the list's select query.
      SelectSqlQuery = query;
    }
  }
}
