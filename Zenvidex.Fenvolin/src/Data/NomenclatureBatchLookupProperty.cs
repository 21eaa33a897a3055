/*
 * Declares a lookup field that links to a nomenclature batch. The row is reloaded from
 * Views.NomenclatureBatches by @ID and shown by Number, and ID, Number and Comment are mapped.
 */
namespace Zenvidex.Fenvolin.Data
{
	// Номенклатурные партии. Ссылка.
	[Prefix("NomenclatureBatch")]
	[ObjectTypeAttribute(SystemObjectTypes.NomenclatureBatches)]
	[BizObjectListType(typeof(NomenclatureBatches))]
	[RefreshSQL("select * from Views.NomenclatureBatches where ID = @ID")]
	[DisplayProperty("Number")]
	[FieldMappingAttribute("ID", "ID")]
	[FieldMappingAttribute("Number", "Number")]
	[FieldMappingAttribute("Comment", "Comment")]
	public class NomenclatureBatchLookupProperty : LookupFieldProperty
	{
		public NomenclatureBatchLookupProperty(BizObject item) : base(item)
		{
		}
	}
}
