/*
 * Declares a lookup field that links to an object type, reloaded from Views.ObjectTypes by @ID and
 * shown by Name. It also maps ImageIndex, which is flagged false, unlike ID and Name.
 */
namespace Zenvidex.Fenvolin.Data
{
	// Типы объектов. Ссылка.
	[Prefix("ObjectType")]
	[ObjectTypeAttribute(SystemObjectTypes.ObjectTypes)]
	[BizObjectListType(typeof(ObjectTypes))]
	[RefreshSQL("SELECT * FROM Views.ObjectTypes WHERE ID = @ID")]
	[DisplayProperty("Name")]
	[FieldMappingAttribute("ID", "ID")]
	[FieldMappingAttribute("Name", "Name")]
	[FieldMappingAttribute("ImageIndex", "ImageIndex", false)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class ObjectTypeLookupProperty : LookupFieldProperty
	{
		public ObjectTypeLookupProperty(BizObject item) : base(item)
		{
		}
	}
}
