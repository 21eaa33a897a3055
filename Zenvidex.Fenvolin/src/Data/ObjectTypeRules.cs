/*
 * Lists the rules of one object type, highest priority first, filtered by an ObjectTypeID
 * parameter that defaults to -1. A second query, used to refresh, narrows the same select to a
 * single rule by its ID.
 */
namespace Zenvidex.Fenvolin.Data
{
	[System.Runtime.InteropServices.ComVisible(false)]
	[Zenvidex.Fenvolin.Data.Param("ObjectTypeID", Zenvidex.Fenvolin.Data.ParamType.LongInt, -1)]
	public class ObjectTypeRules : Zenvidex.Fenvolin.Data.DataObjectList<Zenvidex.Fenvolin.Data.ObjectTypeRule>, Zenvidex.Fenvolin.Data.IObjectTypeRules
	{
		public ObjectTypeRules(Zenvidex.Fenvolin.Data.Application app, object owner)
			: base()
		{
			this.SetCreateParams(app, owner);
		}

		protected override void BuildQuery()
		{
			base.BuildQuery();

			QB.SelectQuery select = QB.SqlQuery.CreateSelectQuery();
			QB.Schema.Views.ObjectTypeRules r = select.From.AddView<QB.Schema.Views.ObjectTypeRules>(Constants.ObjectTypeRules);
			select.Columns.AddAllColumns(r);
			select.Where.EqualTo(r.ObjectTypeID, select.Parameters.Add(Constants.ObjectTypeID, Zenvidex.Fenvolin.Data.PropertyType.LongInt));
			select.OrderBy.Add(r.Priority, Zenvidex.Fenvolin.QB.SortOrder.Descending);
			this.SelectSqlQuery = (Zenvidex.Fenvolin.QB.SqlQuery)select;
			// The refresh query is a clone, so the ID condition added below goes only onto the
			// refresh query and never onto the main select.
			this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
			// RefreshSqlQuery
			select = this.RefreshSqlQuery.FirstQuery;
			select.Where.EqualTo(((QB.Schema.Views.ObjectTypeRules)select.From[Constants.ObjectTypeRules]).ID, select.Parameters.Add(Constants.ID, Zenvidex.Fenvolin.Data.PropertyType.LongInt));
		}
	}
}
