/*
 * A parameter type stored as its number in the field; the list offers each PropertyType member, shown by its name.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[KeyValueItems("0", "Unknown")]
	[KeyValueItems("1", "Text")]
	[KeyValueItems("2", "SmallInt")]
	[KeyValueItems("3", "Integer")]
	[KeyValueItems("4", "LongInt")]
	[KeyValueItems("5", "Float")]
	[KeyValueItems("6", "Boolean")]
	[KeyValueItems("7", "DateTime")]
	[KeyValueItems("8", "Identifier")]
	[KeyValueItems("9", "List")]
	[KeyValueItems("16", "ObjectList")]
	[KeyValueItems("17", "GUID")]
	[KeyValueItems("18", "Binary")]
	[KeyValueItems("19", "Variant")]
	[KeyValueItems("20", "Date")]
	[KeyValueItems("21", "Time")]
	[KeyValueItems("22", "Currency")]
	[KeyValueItems("23", "Decimal")]
	[KeyValueItems("24", "Image")]
	[KeyValueItems("25", "Shortcut")]
	[KeyValueItems("26", "TimeSpan")]
	[KeyValueItems("28", "Table")]
	[ComVisible(false)]
	public sealed class PropertyTypeFieldProperty : StringListFieldProperty
	{
		public PropertyTypeFieldProperty(BizObject item) : base(item)
		{
		}
	}
}
