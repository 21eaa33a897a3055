/*
 * Loads the components whose source component matches the ComponentID parameter, each joined with
 * its owning collection. BuildQuery builds the select for the full list, and RefreshSqlQuery, a
 * copy that also filters by an OwnerID parameter so one collection can be reloaded. The
 * constructor fills ComponentID before any query runs.
 */
namespace Zenvidex.Fenvolin.Main.Explosion
{
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.QB;
    using Zenvidex.Fenvolin.QB.Schema.Views;

    [Caption("Fenvolin_Main_InheritedComponents")]
    [Param("ComponentID", ParamType.LongInt, -1, PropertyRole.Default)]
    internal sealed class InheritedComponents : BaseComponents<InheritedComponent>
    {
        /// <summary>
        /// The ownerId argument goes into the ComponentID parameter, which the query compares with
        /// SourceComponentID, not with OwnerID.
        /// </summary>
        public InheritedComponents(Application app, long ownerId)
        {
            SetCreateParams(app, null);
            Params["ComponentID"].AsLongInt = ownerId;
        }

        protected override void BuildQuery()
        {
            base.BuildQuery();

            SelectQuery sqlQuery = SqlQuery.CreateSelectQuery();
            SqlQuery q = (SqlQuery)sqlQuery;

            QB.Schema.Views.Components t = sqlQuery.From.AddView<QB.Schema.Views.Components>("Compo");
            QB.Schema.Views.ComponentCollections t1 = sqlQuery.From.AddView<QB.Schema.Views.ComponentCollections>("Coll");
            // Inner join: a component whose OwnerID matches no collection is left out of the list.
            sqlQuery.Joins.Add(t.InnerJoin(t1, new Condition().EqualTo(t.OwnerID, t1.ID)));
            sqlQuery.Columns.Add(t.ID);
            sqlQuery.Columns.Add(t.NomenclatureID);
            sqlQuery.Columns.Add(t.NomenclatureNotation);
            sqlQuery.Columns.Add(t.NomenclatureName);
            sqlQuery.Columns.Add(t.ParentID);
            sqlQuery.Columns.Add(t.TreeLevel);
            sqlQuery.Columns.Add(t.SortOrder);
            sqlQuery.Columns.Add(t.Comment);
            sqlQuery.Columns.Add(t.FullPath);
            sqlQuery.Columns.Add(t.Number);
            sqlQuery.Columns.Add(t.LinkTypeID);
            sqlQuery.Columns.Add(t.LinkTypeNotation);
            sqlQuery.Columns.Add(t.LinkTypeComment);
            sqlQuery.Columns.Add(t.LinkTypeUID);
            sqlQuery.Columns.Add(t.ImageIndex);
            sqlQuery.Columns.Add(t.Quantity);
            sqlQuery.Columns.Add(t.MeasureID);
            sqlQuery.Columns.Add(t.MeasureNotation);
            sqlQuery.Columns.Add(t.MeasureName);

            // Collection columns get a Col prefix because names such as ID and NomenclatureID also
            // exist on the component view.
            sqlQuery.Columns.Add(t1.ID, "ColID");
            sqlQuery.Columns.Add(t1.Notation, "ColNotation");
            sqlQuery.Columns.Add(t1.Name, "ColName");
            sqlQuery.Columns.Add(t1.NomenclatureID, "ColNomenclatureID");
            sqlQuery.Columns.Add(t1.NomenclatureNotation, "ColNomenclatureNotation");
            sqlQuery.Columns.Add(t1.NomenclatureName, "ColNomenclatureName");

            sqlQuery.Columns.Add(t.SourceComponentID, "SourceComponentID");

            QueryParameter p = q.Parameters.Add("ComponentID", t.SourceComponentID.PropType);
            sqlQuery.Where.EqualTo(t.SourceComponentID, p);

            SelectSqlQuery = (SqlQuery)sqlQuery;

            RefreshSqlQuery = SelectSqlQuery.Clone();
            Union<SelectQuery, SelectQueryNestedUnion> refreshUnion = (Union<SelectQuery, SelectQueryNestedUnion>)RefreshSqlQuery;
            // The clone is read as a union, and only its first query gets the extra OwnerID
            // filter. The view is found by the Compo alias given above, so renaming that alias
            // breaks this lookup.
            refreshUnion.FirstQuery.Where.EqualTo(refreshUnion.FirstQuery.From["Compo"].Columns["OwnerID"], RefreshSqlQuery.Parameters.Add("OwnerID", PropertyType.LongInt));
        }
    }
}
