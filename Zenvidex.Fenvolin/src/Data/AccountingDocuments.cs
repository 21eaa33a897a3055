/*
 * Lists accounting documents, optionally narrowed by warehouse, serial number or nomenclature
 * batch. Each of these parameters defaults to -1, which means no filter. BuildQuery picks one path
 * per build: a serial-number join, else a batch join, else the base query with an optional
 * warehouse condition. The join paths switch updates to the second stored procedure and build a
 * refresh query keyed by ObjID. CanInsert refuses new documents while any filter is positive.
 */
#nullable enable

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;

using Newtonsoft.Json;

namespace Zenvidex.Fenvolin.Data
{
	[Caption("Vogbit_AccountingDocuments_AccountingDocuments")][ComVisible(false)]
	[ObjectType(SystemObjectTypes.AccountingDocuments)][Param("WarehouseID", ParamType.LongInt, -1)][Param("SerialNumberID", ParamType.LongInt, -1)][Param("NomenclatureBatchID", ParamType.LongInt, -1)]
	[DataSource(Zenvidex.Fenvolin.QB.Views.AccDocs)]
	public sealed class AccountingDocuments: AccountingDocumentsBase<AccountingDocument>, IAccountingDocuments
	{
		public AccountingDocuments()
		{
			((IBaseAccDocsInternal)this).AddNewDoc = true;
		}

		protected override void Created()
		{
			base.Created();
			InsertSQL = @"VBasicAppServer_AccountingDocuments_Insert";
			UpdateSQL = @"VBasicAppServer_AccountingDocuments_Update";
		}

		protected override void BuildQuery()
		{
			// UpdateSQL is reset on every build because an earlier build with a serial or batch
			// filter may have switched it to Update2.
			UpdateSQL = @"VBasicAppServer_AccountingDocuments_Update";
			// The serial number takes precedence over the batch. With both set, for example 7 and
			// 3, only the serial-number query is built.
			if (Params["SerialNumberID"].AsLongInt != -1)
			{
				UpdateSQL = @"VBasicAppServer_AccountingDocuments_Update2";
				BuildQueryBySerialNumber();
				return;
			}
			if (Params["NomenclatureBatchID"].AsLongInt != -1)
			{
				UpdateSQL = @"VBasicAppServer_AccountingDocuments_Update2";
				BuildQueryByNomenclatureBatch();
				return;
			}

			base.BuildQuery();

			// The warehouse filter applies only on the base path. It matches either the source or
			// the destination warehouse, so for WarehouseID 5 both transfers out of 5 and
			// transfers into 5 appear.
			if (Params["WarehouseID"].AsLongInt == -1)
				return;

			var pWarehouseID = this.SelectSqlQuery.Parameters.Add("WarehouseID", PropertyType.LongInt);
			var query = this.SelectSqlQuery.FirstQuery;
			query.Where.EqualTo(query.From[0].Columns["SourceWarehouseID"], pWarehouseID).OrEqualTo(query.From[0].Columns["DestWarehouseID"], pWarehouseID);
		}

		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BuildQueryBySerialNumber()
		{
			UpdateSQL = @"VBasicAppServer_AccountingDocuments_Update2";
			this.SelectSqlQuery = null;
			var SQ = this.SelectSqlQuery.CreateQuery();
			this.SelectSqlQuery.Add(SQ);
			var SerialNumbers = SQ.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.SerialNumbers>();
			var RegCards = SQ.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.RegCards>("SerialReg");
			var AccountingSpecificationItems = SQ.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.AccountingSpecificationItems>("SerialSpec");
			var AccDocs = SQ.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.AccDocs>("AccDocs");
			// Inner joins chain serial number to registration cards to specification items to
			// documents. A document with no matching card and item is therefore not listed.
			SQ.Joins.Add(SerialNumbers.InnerJoin(RegCards).On(SerialNumbers.ID.EqualTo(RegCards.SerialNumberID)).InnerJoin(AccountingSpecificationItems).On(RegCards.ID.EqualTo(AccountingSpecificationItems.RegCardID)).InnerJoin(AccDocs).On(AccountingSpecificationItems.AccDocID.EqualTo(AccDocs.ID)));
			SQ.Columns.AddAllColumns(AccDocs);
			// The refresh query is taken from the join before the serial-number filter is added.
			// It is narrowed by the document's ObjID instead.
			this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
			this.RefreshSqlQuery.FirstQuery.Distinct = true;
			var pRefreshObjID = RefreshSqlQuery.Parameters.Add("ObjID", PropertyType.Identifier);
			this.RefreshSqlQuery.FirstQuery.Where.EqualTo(this.RefreshSqlQuery.FirstQuery.From[@"AccDocs"].Columns["ObjID"], pRefreshObjID);

			var p = this.SelectSqlQuery.Parameters.Add("SerialNumberID", PropertyType.LongInt);
			SQ.Where.EqualTo(SerialNumbers.ID, p);
			// A document with several specification items for the same serial number would
			// otherwise appear once per item.
			SQ.Distinct = true;
		}

		[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BuildQueryByNomenclatureBatch()
		{
			this.SelectSqlQuery = null;
			var SQ = this.SelectSqlQuery.CreateQuery();
			this.SelectSqlQuery.Add(SQ);
			var NomenclatureBatches = SQ.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.NomenclatureBatches>();
			var RegCards = SQ.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.RegCards>("SerialReg");
			var AccountingSpecificationItems = SQ.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.AccountingSpecificationItems>("SerialSpec");
			var AccDocs = SQ.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.AccDocs>("AccDocs");
			// Same shape as the serial-number path, but it starts from batches matched on the
			// registration card's NomenclatureBatchID.
			SQ.Joins.Add(NomenclatureBatches.InnerJoin(RegCards).On(NomenclatureBatches.ID.EqualTo(RegCards.NomenclatureBatchID)).InnerJoin(AccountingSpecificationItems).On(RegCards.ID.EqualTo(AccountingSpecificationItems.RegCardID)).InnerJoin(AccDocs).On(AccountingSpecificationItems.AccDocID.EqualTo(AccDocs.ID)));
			SQ.Columns.AddAllColumns(AccDocs);
			this.RefreshSqlQuery = this.SelectSqlQuery.Clone();
			this.RefreshSqlQuery.FirstQuery.Distinct = true;
			var pRefreshObjID = RefreshSqlQuery.Parameters.Add("ObjID", PropertyType.Identifier);
			this.RefreshSqlQuery.FirstQuery.Where.EqualTo(this.RefreshSqlQuery.FirstQuery.From[@"AccDocs"].Columns["ObjID"], pRefreshObjID);

			var p = this.SelectSqlQuery.Parameters.Add("NomenclatureBatchID", PropertyType.LongInt);
			SQ.Where.EqualTo(NomenclatureBatches.ID, p);
			SQ.Distinct = true;
		}

		public override bool CanInsert
		{
			// Any positive filter blocks inserting, while -1 or 0 allows it. WarehouseID 5, for
			// example, returns false whatever the base allows.
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return Params["WarehouseID"].AsLongInt <= 0 && Params["SerialNumberID"].AsLongInt <= 0 && Params["NomenclatureBatchID"].AsLongInt <= 0 && base.CanInsert; }
		}
	}
}
