/*
 * Declares a lookup field that links to a parameter value type, reloaded from Views.ParameterTypes
 * by @ID and shown by Name. It is marked NotObjects and maps ParamType with a false flag.
 */
namespace Zenvidex.Fenvolin.Data
{
	// Тип значения параметра. Ссылка.
	[Prefix("ParameterType")]
	[ObjectTypeAttribute(SystemObjectTypes.NotObjects)]
	[BizObjectListType(typeof(ParameterTypes))]
	[RefreshSQL("SELECT * FROM Views.ParameterTypes WHERE ID = @ID")]
	[DisplayProperty("Name")]
	[FieldMappingAttribute("ID", "ID")]
	[FieldMappingAttribute("Name", "Name")]
	[FieldMappingAttribute("ParamType", "ParamType", false)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class ParameterTypeLookupProperty : LookupFieldProperty
	{
		public ParameterTypeLookupProperty(BizObject item) : base(item)
		{
		}
	}
}
