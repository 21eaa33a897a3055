/*
 * Builds the query for a tree list of parameters that belong to one component and to the further
 * components reached from it through a recursive common table expression. The constructor stores
 * the owner id in the list's parameters, and BuildQuery reads that id back through a query
 * parameter with the same name. Each parameter row also carries its component's position and the
 * collection the component belongs to, which supplies the specification item and the
 * specification.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Main.Explosion
{
	[Param(GlobalNames.ParOwnerId, ParamType.LongInt, -1)]
	[Caption("Fenvolin_ObjectParameters_Parameters")]
	internal class ObjectParameters : TreeObjectList<ObjectParameter>
	{
		public ObjectParameters(Application app, long ownerId)
		{
			SetCreateParams(app, null);
			// The owner id goes under the same name the class attribute declares and BuildQuery
			// binds, so these three names must stay in step.
			Params[GlobalNames.ParOwnerId].AsLongInt = ownerId;
		}

		protected override void BuildQuery()
		{
			base.BuildQuery();

			SqlQuery qr = SqlQuery.CreateWithQuery();
			QueryParameter qpOwnerId = qr.Parameters.Add(GlobalNames.ParOwnerId, PropertyType.Integer);

			var cte = qr.With.Add(GlobalNames.CteCompIDs);
			var qrCte = cte.CreateQueryDef();
			var cViews = qrCte.From.AddView<QB.Schema.Views.Components>(GlobalNames.ViewComponents);
			qrCte.Columns.Add(cViews.ID);
			qrCte.Columns.Add(cViews.SourceComponentID);
			// The anchor row is the owner component itself, at level 0.
			qrCte.Columns.Add(0, GlobalNames.FldCompLevel);
			qrCte.Where.EqualTo(cViews.ID, qpOwnerId);
			cte.Add(qrCte);
			
			var qrCteRec = cte.CreateQueryDef();
			var cViewsPar = qrCteRec.From.AddView<QB.Schema.Views.Components>(GlobalNames.ViewObjectParameters);
			var srcCPIDs = qrCteRec.From.AddCte(cte, cte.Name);
			qrCteRec.Joins.Add(cViewsPar.InnerJoin(srcCPIDs)
				.On(srcCPIDs.Columns["SourceComponentID"].EqualTo(cViewsPar.ID)));
			qrCteRec.Columns.Add(cViewsPar.ID);
			qrCteRec.Columns.Add(cViewsPar.SourceComponentID);
			// Each recursive pass joins the view to rows already in the expression and adds one to
			// their level, so the level counts passes from the owner.
			qrCteRec.Columns.Add(srcCPIDs.Columns[GlobalNames.FldCompLevel] + 1);
			cte.Add(qrCteRec, UnionType.UnionAll);

			SelectQuery qr2 = qr.FirstQuery;
			var qsrcCPIDs = qr2.From.AddCte(cte, cte.Name);
			var qView = qr2.From.AddView<QB.Schema.Views.ObjectParameters>();
			var qVw1 = qr2.From.AddView<QB.Schema.Views.Components>(GlobalNames.ViewComponents);
			var qVw2 = qr2.From.AddView<QB.Schema.Views.ComponentCollections>();

			// All joins are inner joins, so a component with no parameters, or with no matching
			// collection row, adds nothing to the list.
			qr2.Joins.Add
			(qsrcCPIDs.InnerJoin(qView)
				.On(qsrcCPIDs.Columns[GlobalNames.FldCompID].EqualTo(qView.OwnerID))
				.InnerJoin(qVw1).On(qVw1.ID.EqualTo(qsrcCPIDs.Columns[GlobalNames.FldCompID]))
				.InnerJoin(qVw2).On(qVw2.ID.EqualTo(qVw1.OwnerID)));

			qr2.Columns.AddAllColumns(qView);
			qr2.Columns.Add(qVw1.OwnerID);
			// The component's number becomes the hierarchy column, and its owning collection
			// supplies the specification item and specification columns.
			qr2.Columns.Add(qVw1.Number, GlobalNames.FldHierarchy);
			qr2.Columns.Add(qVw1.ID, GlobalNames.FldObjectID);
			qr2.Columns.Add(qVw1.NomenclatureID);
			qr2.Columns.Add(qVw1.NomenclatureNotation);
			qr2.Columns.Add(qVw1.NomenclatureName);
			qr2.Columns.Add(qVw2.ID, GlobalNames.FldSpecItemID);
			qr2.Columns.Add(qVw2.Notation, GlobalNames.FldSpecItemNotation);
			qr2.Columns.Add(qVw2.Name, GlobalNames.FldSpecItemName);
			qr2.Columns.Add(qVw2.NomenclatureID, GlobalNames.FldSpecID);
			qr2.Columns.Add(qVw2.NomenclatureNotation, GlobalNames.FldSpecNotation);
			qr2.Columns.Add(qVw2.NomenclatureName, GlobalNames.FldSpecName);
			// Rows sort by level, then by parent, then by sort order, so each level's rows come
			// out grouped under their parent.
			qr2.OrderBy.Add(qView.Level);
			qr2.OrderBy.Add(qView.ParentID);
			qr2.OrderBy.Add(qView.SortOrder);

			SelectSqlQuery = qr;

			return;
		}
	}
}
