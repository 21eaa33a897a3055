/*
 * Loads the goods movements of one registration card from the RegCardMovementOfGoods view and
 * exposes the list's definition for each row field. The class-level Param declares RegCardID as a
 * long integer with -1. BuildQuery binds that name into the selection query, and the row's AccDocID
 * into a separate refresh query.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[Param("RegCardID", ParamType.LongInt, -1)]
	[ComVisible(false)]
	[Caption("Fenvolin_RegistrationCards_MovementbyRegistrationCard")]
	public sealed class RegCardMovementOfGoods : DataObjectList<RegCardMovementOfGood>, IRegCardMovementOfGoods
	{
		protected override void BuildQuery()
		{
			base.BuildQuery();
			SelectSqlQuery = new QB.SqlQuery();
			QB.SelectQuery selectQuery = SelectSqlQuery.CreateQuery();
			SelectSqlQuery.Add(selectQuery);
			QB.Schema.Views.RegCardMovementOfGoods regCardMovementOfGoods = selectQuery.From.AddView<QB.Schema.Views.RegCardMovementOfGoods>("t");
			selectQuery.Columns.AddAllColumns(regCardMovementOfGoods);
			// The refresh query is cloned before the selection's own filter is added, then gets
			// its own AccDocID filter typed Identifier. The clone's view is reached again through
			// the alias t, so the alias passed to AddView must stay the same.
			QB.SqlQuery sqlQuery = SelectSqlQuery.Clone();
			QB.QueryParameter accDocIdParameter = sqlQuery.Parameters.Add("AccDocID", PropertyType.Identifier);
			sqlQuery.FirstQuery.Where.EqualTo(sqlQuery.FirstQuery.From["t"].Columns["AccDocID"], accDocIdParameter);
			RefreshSqlQuery = sqlQuery;
			// The selection filter uses LongInt, matching the class-level Param, and it is added
			// last, after the clone.
			QB.QueryParameter regCardIdParameter = SelectSqlQuery.Parameters.Add("RegCardID", PropertyType.LongInt);
			selectQuery.Where.EqualTo(regCardMovementOfGoods.RegCardID, regCardIdParameter);
		}

		/// <summary>
		/// Each getter casts its entry to FieldPropertyDef, so an entry of another type makes the
		/// cast throw InvalidCastException.
		/// </summary>
		public FieldPropertyDef AccDocID => (FieldPropertyDef)base.PropertyDefs["AccDocID"];

		public FieldPropertyDef AccSpecID => (FieldPropertyDef)base.PropertyDefs["AccSpecID"];

		public FieldPropertyDef RegCardID => (FieldPropertyDef)base.PropertyDefs["RegCardID"];

		public FieldPropertyDef Operation => (FieldPropertyDef)base.PropertyDefs["Operation"];

		public FieldPropertyDef RegCardNumber => (FieldPropertyDef)base.PropertyDefs["RegCardNumber"];

		public FieldPropertyDef Date => (FieldPropertyDef)base.PropertyDefs["Date"];

		public FieldPropertyDef AccDocNumber => (FieldPropertyDef)base.PropertyDefs["AccDocNumber"];

		public FieldPropertyDef SupplierID => (FieldPropertyDef)base.PropertyDefs["SupplierID"];

		public FieldPropertyDef SupplierName => (FieldPropertyDef)base.PropertyDefs["SupplierName"];

		public FieldPropertyDef ConsumerID => (FieldPropertyDef)base.PropertyDefs["ConsumerID"];

		public FieldPropertyDef ConsumerName => (FieldPropertyDef)base.PropertyDefs["ConsumerName"];

		public FieldPropertyDef StockPlacementQuantity => (FieldPropertyDef)base.PropertyDefs["StockPlacementQuantity"];

		public FieldPropertyDef StockPlacementSum => (FieldPropertyDef)base.PropertyDefs["StockPlacementSum"];

		public FieldPropertyDef StockRemovalQuantity => (FieldPropertyDef)base.PropertyDefs["StockRemovalQuantity"];

		public FieldPropertyDef StockRemovalSum => (FieldPropertyDef)base.PropertyDefs["StockRemovalSum"];
	}
}
