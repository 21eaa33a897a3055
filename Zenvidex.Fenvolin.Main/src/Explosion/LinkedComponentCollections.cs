/*
 * Loads, for one requested component, the linked collections owned by the source component it
 * points to, each with the data of that source component and of the collection that owns it. The
 * constructor stores the requested ID in the OwnerID key param. BuildQuery then sends it through a
 * query parameter of the same name into a recursive CTE of component rows. The final select joins
 * each CTE row's source component to its linked collections, the component itself and its owning
 * collection, and assigns the finished query to SelectSqlQuery.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Main.Explosion
{
	[Caption("Vogbit_LinkedComponentCollections_LinkedCollections")]
	[Param("OwnerID", ParamType.Integer, -1, PropertyRole.ID)]
	internal class LinkedComponentCollections : DataObjectList<LinkedComponentCollection>
	{
		/// <summary>
		/// The ID given here is what the OwnerID query parameter in BuildQuery carries, so it picks
		/// the anchor component.
		/// </summary>
		public LinkedComponentCollections(Zenvidex.Fenvolin.Data.Application app, long ownerId)
		{
			this.SetCreateParams(app, null);
			this.Params["OwnerID"].AsLongInt = ownerId;
		}

		protected override void BuildQuery()
		{
			base.BuildQuery();

			SqlQuery query = SqlQuery.CreateWithQuery();
			QueryParameter pOwnerID = query.Parameters.Add("OwnerID", PropertyType.Integer);
			Cte with = query.With.Add("comp");

			// Anchor member: at most the one component whose ID equals OwnerID, at Lvl 0. If no
			// component has that ID, the CTE and the list are empty.
			CteQueryDef cteQuery1 = with.CreateQueryDef();
			QB.Schema.Views.Components comp1 = cteQuery1.From.AddView<QB.Schema.Views.Components>("comp1");
			cteQuery1.Columns.Add(comp1.ID);
			cteQuery1.Columns.Add(comp1.SourceComponentID);
			cteQuery1.Columns.Add(0, "Lvl");
			cteQuery1.Where.EqualTo(comp1.ID, pOwnerID);
			with.Add(cteQuery1);

			// Recursive member: joins Components to rows already in comp whose SourceComponentID equals
			// the component's ID and adds 1 to Lvl, so an anchor row at Lvl 0 yields one at Lvl 1. The alias comp1 is reused, but
			// only inside this query def.
			CteQueryDef cteQuery2 = with.CreateQueryDef();
			QB.Schema.Views.Components comp2 = cteQuery2.From.AddView<QB.Schema.Views.Components>("comp1");
			CteSource comp = cteQuery2.From.AddCte(with, "comp");
			cteQuery2.Joins.Add(comp2.InnerJoin(comp, new Condition().EqualTo(comp.Columns["SourceComponentID"], comp2.ID)));
			cteQuery2.Columns.Add(comp2.ID);
			cteQuery2.Columns.Add(comp2.SourceComponentID);
			cteQuery2.Columns.Add(comp.Columns["Lvl"] + 1);
			with.Add(cteQuery2);

			SelectQuery select = query.FirstQuery;
			CteSource comp_end = select.From.AddCte(with, "comp_end");
			Zenvidex.Fenvolin.QB.Schema.Views.LinkedComponentCollections lcc = select.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.LinkedComponentCollections>("lcc1");
			QB.Schema.Views.Components comp3 = select.From.AddView<QB.Schema.Views.Components>("comp1");
			QB.Schema.Views.ComponentCollections compc = select.From.AddView<QB.Schema.Views.ComponentCollections>("compc1");
			// Inner joins keep only CTE rows whose SourceComponentID matches both a
			// linked-collection owner and a component, and whose component's OwnerID matches a
			// collection.
			Join join = comp_end.InnerJoin(lcc, new Condition().EqualTo(comp_end.Columns["SourceComponentID"], lcc.OwnerID))
				.InnerJoin(comp3, new Condition().EqualTo(comp3.ID, comp_end.Columns["SourceComponentID"]))
				.InnerJoin(compc, new Condition().EqualTo(compc.ID, comp3.OwnerID));

			select.Joins.Add(join);
			select.Columns.Add(lcc.ID);
			// Echoes the parameter rather than lcc.OwnerID, so every row reports the requested
			// component, not the source component that owns the link.
			select.Columns.Add(pOwnerID, "OwnerID");
			select.Columns.Add(lcc.SortOrder);
			select.Columns.Add(lcc.Comment);
			select.Columns.Add(lcc.Number);
			select.Columns.Add(lcc.LinkTypeID);
			select.Columns.Add(lcc.LinkTypeNotation);
			select.Columns.Add(lcc.LinkTypeComment);
			select.Columns.Add(lcc.LinkTypeUID);
			select.Columns.Add(lcc.NomenclatureID);
			select.Columns.Add(lcc.NomenclatureNotation);
			select.Columns.Add(lcc.NomenclatureName);
			select.Columns.Add(lcc.CollectionID);
			select.Columns.Add(lcc.CollectionNotation);
			select.Columns.Add(lcc.CollectionName);
			select.Columns.Add(lcc.StatusID);
			select.Columns.Add(lcc.StatusNotation);
			select.Columns.Add(lcc.StatusName);
			select.Columns.Add(comp3.ID, "ComponentID");
			select.Columns.Add(comp3.Number, "ComponentNumber");
			select.Columns.Add(comp3.NomenclatureID, "ComponentNomenclatureID");
			select.Columns.Add(comp3.NomenclatureNotation, "ComponentNomenclatureNotation");
			select.Columns.Add(comp3.NomenclatureName, "ComponentNomenclatureName");
			select.Columns.Add(compc.ID, "ComponentCollectionID");
			select.Columns.Add(compc.Notation, "ComponentCollectionNotation");
			select.Columns.Add(compc.Name, "ComponentCollectionName");
			select.Columns.Add(compc.NomenclatureID, "ComponentCollectionNomenclatureID");
			select.Columns.Add(compc.NomenclatureNotation, "ComponentCollectionNomenclatureNotation");
			select.Columns.Add(compc.NomenclatureName, "ComponentCollectionNomenclatureName");

			// Groups rows by source component.
			select.OrderBy.Add(comp3.ID);
			select.OrderBy.Add(comp3.Number);

			this.SelectSqlQuery = query;
		}
	}
}
