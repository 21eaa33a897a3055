/*
 * Declares a lookup field that links to a nomenclature item. The row is reloaded from
 * Views.Nomenclature by @ID and shown by Notation, and ID, Notation and Name are mapped.
 */
namespace Zenvidex.Fenvolin.Data
{
	// Номенклатура. Ссылка.
	[Prefix("Nomenclature")]
	[ObjectTypeAttribute(SystemObjectTypes.Nomenclature)]
	[BizObjectListType(typeof(Nomenclature))]
	[RefreshSQL("SELECT * FROM Views.Nomenclature WHERE ID = @ID")]
	[DisplayProperty("Notation")]
	[FieldMappingAttribute("ID", "ID")]
	[FieldMappingAttribute("Notation", "Notation")]
	[FieldMappingAttribute("Name", "Name")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class NomenclatureLookupProperty : LookupFieldProperty
	{
		public NomenclatureLookupProperty(BizObject item) : base(item)
		{
		}
	}
}
