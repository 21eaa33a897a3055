/*
 * Loads serial numbers from the SerialNumbers view. When created, the list assigns the stored
 * insert, update and delete commands. The NomenclatureID parameter defaults to -1, and BuildQuery
 * adds an equality filter on the item id only when the parameter is positive. The serial-number
 * rows use the same parameter to pre-fill and lock their item.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.InteropServices;
	
	using Zenvidex.Fenvolin.QB;
	using Zenvidex.Fenvolin.QB.Schema;
	using Zenvidex.Fenvolin.QB.Schema.Views;
	
	[Caption("Fenvolin_SerialNumbers_SerialNumbers")]
	[DataSource(Zenvidex.Fenvolin.QB.Views.SerialNumbers)]
	[ComVisible(false)]
	[Param("NomenclatureID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
	public sealed class SerialNumbers : MultiArrangedObjects<SerialNumber>, ISerialNumbers
	{
		protected override void Created()
		{
			base.Created();
			InsertSQL = Schema.Stored.InsertSerialNumber; 
			UpdateSQL = Schema.Stored.UpdateSerialNumber;
			DeleteSQL = Schema.Stored.DeleteSerialNumber;
		}
		protected override void BuildQuery()
		{
			base.BuildQuery();
			SelectQuery query = SelectSqlQuery.FirstQuery;
			// The cast gives typed access to the view's NomenclatureID column in the FROM entry
			// for this list's alias.
			Zenvidex.Fenvolin.QB.Schema.Views.SerialNumbers source = (Zenvidex.Fenvolin.QB.Schema.Views.SerialNumbers)query.From[DataSourceAlias()];

			//Parameters
			if (Params["NomenclatureID"].AsLongInt > 0)
			{
				QueryParameter pNomenclatureID = SelectSqlQuery.Parameters.Add("NomenclatureID", PropertyType.LongInt);
				query.Where.EqualTo(source.NomenclatureID, pNomenclatureID);
			}
		}
		/// <summary>
		/// These keys must match the column names declared on SerialNumber.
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
		public SerialNumbers()
		{}
	}
}
