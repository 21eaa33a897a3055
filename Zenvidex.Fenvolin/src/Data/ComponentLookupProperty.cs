/*
 * Declares a lookup field that points at a component. Through its field mappings it copies the
 * component's number, link type, measure and nomenclature columns onto the owning object under the
 * Component prefix. It shows NomenclatureNotation as its text and reloads a single row from
 * Views.Components by ID.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.InteropServices;
	using Zenvidex.Fenvolin;
	
	
	[ComVisible(false)]
	[ObjectType(SystemObjectTypes.Components)]
	[Prefix("Component")]
	[FieldMapping("ID", "ID")]
	[FieldMapping("Number", "Number")]
	[FieldMapping("LinkTypeID", "LinkTypeID")]
	[FieldMapping("LinkTypeNotation", "LinkTypeNotation")]
	[FieldMapping("LinkTypeComment", "LinkTypeComment")]
	[FieldMapping("LinkTypeUID", "LinkTypeUID")]
	[FieldMapping("MeasureID", "MeasureID")]
	[FieldMapping("MeasureNotation", "MeasureNotation")]
	[FieldMapping("MeasureName", "MeasureName")]
	[FieldMapping("NomenclatureID", "NomenclatureID")]
	[FieldMapping("NomenclatureNotation", "NomenclatureNotation")]
	[FieldMapping("NomenclatureName", "NomenclatureName")]
	[DisplayProperty("NomenclatureNotation")]
	[RefreshSQL(@"SELECT * FROM Views.Components WHERE ID = @ID")]
	[BizObjectListType(typeof(Components))]
	public sealed class ComponentLookupProperty : LookupFieldProperty
	{
		#region Методы generis
		
		/// <summary>
		/// Only hands the owning object to the base lookup; all behaviour comes from the attributes
		/// above.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ComponentLookupProperty(BizObject item) : 
				base(item)
		{
		}
		
		#endregion
	}
}
