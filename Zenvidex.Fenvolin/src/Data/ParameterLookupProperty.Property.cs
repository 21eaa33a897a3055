/*
 * Declares a lookup field that links to a parameter and is shown by Notation. Its row is reloaded
 * by running the stored procedure General.GetParameterItem with @ID and a fixed -1, rather than by
 * a view query. It also maps UID and two parameter type fields.
 */
namespace Zenvidex.Fenvolin.Data
{
	// Параметр. Ссылка.
	[Prefix("Parameter")]
	[ObjectTypeAttribute(SystemObjectTypes.Parameters)]
	[BizObjectListType(typeof(Parameters))]
	[RefreshSQL("EXEC General.GetParameterItem @ID, -1")]
	[DisplayProperty("Notation")]
	[FieldMappingAttribute("ID", "ID")]
	[FieldMappingAttribute("UID", "UID")]
	[FieldMappingAttribute("Notation", "Notation")]
	[FieldMappingAttribute("Name", "Name")]
	[FieldMappingAttribute("ParamType", "ParamType", false)]
	[FieldMappingAttribute("ParameterTypeName", "ParameterTypeName", false)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ParameterLookupProperty : LookupFieldProperty
	{
		public ParameterLookupProperty(BizObject item) : base(item)
		{
		}
	}
}
