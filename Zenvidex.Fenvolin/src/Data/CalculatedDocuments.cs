/*
 * Lists calculated documents, optionally narrowed to one counteragent, and marks new records as
 * new documents from construction on. BuildQuery adds the counteragent filter only when the
 * parameter looked up by Res.GetString(41172) is not -1. CanInsert reads the same parameter, so
 * inserting is blocked while the list is narrowed to a positive counteragent ID.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.QB.Schema.Views;

namespace Zenvidex.Fenvolin.Data
{
	[DataSource(Views.ClDocs)]
	[ObjectType(SystemObjectTypes.CalculatedDocuments)]
	[Param("WarehouseID", ParamType.LongInt, -1)]
	[Caption("Fenvolin_CalculatedDocuments_CalculatedDocuments")]
	[ComVisible(false)]
	public sealed class CalculatedDocuments : CalculatedDocumentsBase<CalculatedDocument>, ICalculatedDocuments
	{

		#region Object Model

		public CalculatedDocuments() : base()
		{
			((ICalculatedDocumentsInternalBase)this).AddNewDoc = true;
		}
		protected override void Created()
		{
			base.Created();
			// The insert and update statements come from resources and are set after base.Created
			// runs.
			InsertSQL = Res.GetString(123484);
			UpdateSQL = Res.GetString(123722);
		}

		protected override void BuildQuery()
		{
			base.BuildQuery();
			// The default of -1 means no filter. Any other value, including 0, narrows the query
			// to rows whose CounteragentID equals it.
			if(Params[Res.GetString(41172)].AsLongInt == -1)
			{
				return;
			}
			// Only the first select query gets the condition. The view is found through the alias
			// that the base query registered.
			SelectQuery query = this.SelectSqlQuery.FirstQuery;
			ClDocs tClDoc = (ClDocs)query.From[this.DataSourceAlias()];
			QueryParameter pCounteragentID = this.SelectSqlQuery.Parameters.Add(Res.GetString(41172), PropertyType.LongInt);
			query.Where.EqualTo(tClDoc.CounteragentID,pCounteragentID);
		}

		/// <summary>
		/// Insert is allowed at -1 or 0 but not at a positive ID. Example: a value of 7 gives false
		/// whatever base.CanInsert says.
		/// </summary>
		public override bool CanInsert { get { return Params[Res.GetString(41172)].AsLongInt <= 0 && base.CanInsert; } }
		#endregion

	}
}
