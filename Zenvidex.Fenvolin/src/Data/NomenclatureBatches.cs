/*
 * Loads batches from the NomenclatureBatches view, optionally filtered to one catalogue item. The
 * NomenclatureID parameter defaults to -1 and has the OwnerID role. BuildQuery adds a filter only
 * when it is positive, and the batch rows read the same parameter to pre-fill and lock their item
 * id.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.InteropServices;
	
	using Zenvidex.Fenvolin.QB;
	using Zenvidex.Fenvolin.QB.Schema;
	using Zenvidex.Fenvolin.QB.Schema.Views;
	
	[Caption("Fenvolin_NomenclatureBatchs_NomenclatureBatchs")]
	[DataSource(Zenvidex.Fenvolin.QB.Views.NomenclatureBatches)]
	[ComVisible(false)]
	[Param("NomenclatureID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
	public sealed class NomenclatureBatches : MultiArrangedObjects<NomenclatureBatch>, INomenclatureBatches
	{
		protected override void Created()
		{
			base.Created();
			InsertSQL = Schema.Stored.InsertNomenclatureBatche; 
			UpdateSQL = Schema.Stored.UpdateNomenclatureBatche;
			DeleteSQL = Schema.Stored.DeleteNomenclatureBatche;
		}
		protected override void BuildQuery()
		{
			base.BuildQuery();
			SelectQuery query = SelectSqlQuery.FirstQuery;
			// The FROM entry under this list's alias is cast to the view type so its
			// NomenclatureID column can be referenced.
			Zenvidex.Fenvolin.QB.Schema.Views.NomenclatureBatches source = (Zenvidex.Fenvolin.QB.Schema.Views.NomenclatureBatches)query.From[DataSourceAlias()];

			//Parameters
			if (Params["NomenclatureID"].AsLongInt > 0)
			{
				// The query parameter is added only by name and type, with the same name as the
				// list parameter.
				QueryParameter pNomenclatureID = SelectSqlQuery.Parameters.Add("NomenclatureID", PropertyType.LongInt);
				query.Where.EqualTo(source.NomenclatureID, pNomenclatureID);
			}
		}
		/// <summary>
		/// These keys must match the column names declared on NomenclatureBatch.
		/// </summary>
		public PropertyDef NomenclatureID 
		{ 
			get {return PropertyDefs["NomenclatureID"]; }
		}
		public PropertyDef NomenclatureNotation 
		{ 
			get {return PropertyDefs["NomenclatureNotation"]; }
		}
		public PropertyDef NomenclatureName 
		{ 
			get {return PropertyDefs["NomenclatureName"]; }
		}
		public PropertyDef SortOrder 
		{ 
			get {return PropertyDefs["SortOrder"]; }
		}
		public PropertyDef Number 
		{ 
			get {return PropertyDefs["Number"]; }
		}
		public PropertyDef Comment 
		{ 
			get {return PropertyDefs["Comment"]; }
		} 

		
		//Конструктор по умолчанию.
		public NomenclatureBatches()
		{}
	}
}
