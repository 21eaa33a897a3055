/*
 * Holds the list of catalogue items. When the list is created it assigns the stored insert and
 * update commands. Each PropertyDef accessor looks up a column definition in PropertyDefs by a
 * fixed string key, so renaming a column means changing its key here as well.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.InteropServices;
	
	using Zenvidex.Fenvolin.QB;
	using Zenvidex.Fenvolin.QB.Schema;
	using Zenvidex.Fenvolin.QB.Schema.Views;
	
	[Caption("Fenvolin_Nomenclature_Nomenclature")]
	[DataSource(Zenvidex.Fenvolin.QB.Views.Nomenclature)]
	[ObjectType(SystemObjectTypes.Nomenclature)]
	[ComVisible(false)]
	public sealed class Nomenclature : NamedMultiArrangedObjects<NomenclatureItem>, INomenclature
	{
		protected override void Created()
		{
			// The base setup runs first, so the commands assigned after it are the last ones
			// written and stay in effect.
			base.Created();
			InsertSQL = Schema.Stored.InsertNomenclature; 
			UpdateSQL = Schema.Stored.UpdateNomenclature;
		}
		
		
		/// <summary>
		/// Each key must match a column name, because the lookup goes by string and not by member.
		/// </summary>
		public PropertyDef Comment 
		{ 
			get {return PropertyDefs["Comment"]; }
		}
		public PropertyDef SerialNumbers 
		{ 
			get {return PropertyDefs["SerialNumbers"]; }
		}
		public PropertyDef Batches 
		{ 
			get {return PropertyDefs["Batches"]; }
		}
		public PropertyDef MeasureConvertings 
		{ 
			get {return PropertyDefs["MeasureConvertings"]; }
		}
		public PropertyDef RegistrationCards 
		{ 
			get {return PropertyDefs["RegistrationCards"]; }
		}
		public PropertyDef ComponentCollections 
		{ 
			get {return PropertyDefs["ComponentCollections"]; }
		} 

		
		//Конструктор по умолчанию.
		public Nomenclature()
		{}
	}
}
