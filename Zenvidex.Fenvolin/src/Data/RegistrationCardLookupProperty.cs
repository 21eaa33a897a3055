/*
 * Declares a lookup field that links to a registration card, reloaded from Views.RegCards by @ID
 * and shown by Number. Besides the card's own fields, it maps measure, cost, serial number and
 * batch data. The serial and batch pairs use different names on each side, such as BatchNumber
 * with NomenclatureBatchNumber.
 */
namespace Zenvidex.Fenvolin.Data
{
	// Регистрационная карта. Ссылка.
	[Prefix("RegCard")]
	[ObjectTypeAttribute(SystemObjectTypes.RegistrationCards)]
	[BizObjectListType(typeof(RegistrationCards))]
	[RefreshSQL("select * from Views.RegCards where ID = @ID")]
	[DisplayProperty("Number")]
	[FieldMappingAttribute("ID", "ID")]
	[FieldMappingAttribute("Number", "Number")]
	[FieldMappingAttribute("Comment", "Comment")]
	[FieldMappingAttribute("MeasureName", "MeasureName")]
	[FieldMappingAttribute("MeasureNotation", "MeasureNotation")]
	[FieldMappingAttribute("Cost", "Cost")]
	[FieldMappingAttribute("SerialNumber", "SerialNumberNumber")]
	[FieldMappingAttribute("SerialNumberComment", "SerialNumberComment")]
	[FieldMappingAttribute("BatchNumber", "NomenclatureBatchNumber")]
	[FieldMappingAttribute("BatchComment", "NomenclatureBatchComment")]
	public class RegistrationCardLookupProperty : LookupFieldProperty
	{
		public RegistrationCardLookupProperty(BizObject item) : base(item)
		{
		}
	}
}
