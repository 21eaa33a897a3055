/*
 * Declares the material requirement order status list, with keys P and C paired with resource
 * names, and sets its data type to Variant.
 */
namespace Zenvidex.Fenvolin.Data
{
	// Требования. Статус заказа.
	[PropertyDataType(PropertyType.Variant)]
	[KeyValueItems("P", "Vogbit_MaterialResources_Planned")]
	[KeyValueItems("C", "Vogbit_MaterialResources_Complete")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class PlannedCompleteFieldProperty : StringListFieldProperty
	{
		public PlannedCompleteFieldProperty(BizObject item) : base(item)
		{
		}
	}
}
