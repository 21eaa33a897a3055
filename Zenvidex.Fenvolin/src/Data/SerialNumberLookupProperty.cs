/*
 * Declares a lookup field that links to a serial number, reloaded from Views.SerialNumbers by @ID
 * and shown by Number. It maps ID, Number and Comment.
 */
namespace Zenvidex.Fenvolin.Data
{
	// Серийные номера. Ссылка.
	[Prefix("SerialNumber")]
	[ObjectTypeAttribute(SystemObjectTypes.SerialNumbers)]
	[BizObjectListType(typeof(SerialNumbers))]
	[RefreshSQL("select * from Views.SerialNumbers where ID = @ID")]
	[DisplayProperty("Number")]
	[FieldMappingAttribute("ID", "ID")]
	[FieldMappingAttribute("Number", "Number")]
	[FieldMappingAttribute("Comment", "Comment")]
	public class SerialNumberLookupProperty : LookupFieldProperty
	{
		public SerialNumberLookupProperty(BizObject item) : base(item)
		{
		}
	}
}
