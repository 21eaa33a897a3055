/*
 * A property role stored as its number in the field; the list offers each PropertyRole member, shown by its name.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[KeyValueItems("0", "Default")]
	[KeyValueItems("1", "ID")]
	[KeyValueItems("2", "Caption")]
	[KeyValueItems("3", "ParentID")]
	[KeyValueItems("4", "HierarchyLevel")]
	[KeyValueItems("5", "OrderNumber")]
	[KeyValueItems("6", "FolderID")]
	[KeyValueItems("7", "ImageIndex")]
	[KeyValueItems("8", "SelectedIndex")]
	[KeyValueItems("9", "StateIndex")]
	[KeyValueItems("11", "OwnerID")]
	[KeyValueItems("12", "Notation")]
	[KeyValueItems("13", "GUID")]
	[ComVisible(false)]
	public sealed class PropertyRoleFieldProperty : StringListFieldProperty
	{
		public PropertyRoleFieldProperty(BizObject item) : base(item)
		{
		}
	}
}
