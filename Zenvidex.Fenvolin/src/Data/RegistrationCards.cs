/*
 * Holds the stock registration card register object and narrows its select query by the parameters
 * passed in. Created first lets the base set up, then assigns the insert and update statements.
 * BuildQuery adds an equality filter for each of the serial number, batch, item and warehouse
 * parameters whose value is positive. The default of -1 declared in the Param attributes leaves
 * that column unfiltered. A serial number or batch filter also overwrites the item parameter with
 * the owning item found through InventorySystem, so the item filter then applies as well.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
	using QB;
	using Tools;
	using Schema;
	using Schema.Views;

	/// <summary>Класс для объекта регистра "Карточки учета".</summary>
	[ObjectType(SystemObjectTypes.RegistrationCards)]
	[Caption("Fenvolin_RegistrationCards_RegistrationCards")]
	[DataSource(Zenvidex.Fenvolin.QB.Views.RegCards)]
	[Param("NomenclatureID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
	[Param("NomenclatureBatchID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
	[Param("SerialNumberID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
	[Param("WarehouseID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class RegistrationCards : BaseRegistrationCards, IRegistrationCards
	{
		#region Построение запроса.
		
		/// <summary>Задает инструкции вставки и обновления.</summary>
		protected override void Created()
		{
			// The statements below are assigned after the base call, so they replace any the base
			// may have set.
			base.Created();
			
			this.InsertSQL = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(122366);
			this.UpdateSQL = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(122718);
		}
		
		/// <summary>Строит запрос с учетом заданных параметров.</summary>
		protected override void BuildQuery()
		{
			base.BuildQuery();
			
			// Filters are appended to the first query of the select built by base.BuildQuery,
			// through the view registered under this object's data source alias.
			SelectQuery query = this.SelectSqlQuery.FirstQuery;
			QB.Schema.Views.RegCards dataSourceView = (QB.Schema.Views.RegCards)query.From[this.DataSourceAlias()];
			
			// The parameter keyed like the SerialNumberID property overwrites the item parameter
			// with that serial's item. For example, serial 15 forces the item filter to serial
			// 15's item even if the caller passed another item.
			if (Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32588)].AsLongInt > 0L)
			{
				Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32472)].AsLongInt = InventorySystem.GetNomenclatureIdBySerialNumberId(Application, this, Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32588)].AsLongInt);
				query.Where.EqualTo(dataSourceView.SerialNumberID, SelectSqlQuery.Parameters.Add(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32588), PropertyType.LongInt));
			}
			
			// This runs after the serial lookup, so when both are set the batch's item is what the
			// item filter uses.
			if (Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32546)].AsLongInt > 0L)
			{
				Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32472)].AsLongInt = InventorySystem.GetNomenclatureIdByBatchId(Application, this, Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32546)].AsLongInt);
				query.Where.EqualTo(dataSourceView.NomenclatureBatchID, SelectSqlQuery.Parameters.Add(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32546), PropertyType.LongInt));
			}
			
			// The positive value here comes either from the caller or from one of the lookups
			// above.
			if (Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32472)].AsLongInt > 0L)
			{
				query.Where.EqualTo(dataSourceView.NomenclatureID, SelectSqlQuery.Parameters.Add(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32472), PropertyType.LongInt));
			}
			
			if (Params[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(41172)].AsLongInt > 0L)
			{
				query.Where.EqualTo(dataSourceView.WarehouseID, query.Parameters.Add(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(41172), PropertyType.LongInt));
			}
		}
		
		internal string GetWarehouseType(long warehouseId)
		{
			string warehouseType = null;
			
			// Runs a SQL query with the warehouse ID as its single named parameter, and the first
			// returned pair's value is taken as the type.
			KeyValueList resultList = Application.SqlQuery(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(123072), false, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(123176), warehouseId);
			if (resultList.Count > 0)
			{
				warehouseType = Converter.ToString(resultList[0].Value);
			}
			
			// A missing row, a null or empty value, or one specific value all throw
			// BaseObjectListException, so a returned type is never empty.
			if (string.IsNullOrEmpty(warehouseType) || warehouseType == j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(58572))
			{
				throw new BaseObjectListException(this, (string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(121736));
			}
			
			return warehouseType;
		}
		
		#endregion
	}
}
