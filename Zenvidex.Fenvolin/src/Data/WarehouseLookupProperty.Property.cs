/*
 * Declares a lookup field for a warehouse whose list type is Divisions, yet the row is reloaded
 * from Views.Objects by @ID and shown by Notation.
 */
namespace Zenvidex.Fenvolin.Data
{
	// Подразделения. Ссылка.
	[Prefix("Warehouse")]
	[ObjectTypeAttribute(SystemObjectTypes.Objects)]
	[BizObjectListType(typeof(Divisions))]
	[RefreshSQL("select * from Views.Objects where ID = @ID")]
	[DisplayProperty("Notation")]
	[FieldMappingAttribute("ID", "ID")]
	[FieldMappingAttribute("Notation", "Notation")]
	[FieldMappingAttribute("Name", "Name")]
	public class WarehouseLookupProperty : LookupFieldProperty
	{
		public WarehouseLookupProperty(BizObject item) : base(item)
		{
		}
	}
}
