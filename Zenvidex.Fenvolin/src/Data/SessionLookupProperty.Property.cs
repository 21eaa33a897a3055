/*
 * Declares a lookup field that links to a session, reloaded from Views.Sessions by @ID and shown
 * by the employee name. It maps SPID and HostName, and the type is marked NotObjects.
 */
namespace Zenvidex.Fenvolin.Data
{
	// Сеансы. Ссылка.
	[Prefix("Session")]
	[ObjectTypeAttribute(SystemObjectTypes.NotObjects)]
	[BizObjectListType(typeof(Sessions))]
	[RefreshSQL("SELECT * FROM Views.Sessions WHERE ID = @ID")]
	[DisplayProperty("EmployeeName")]
	[FieldMappingAttribute("ID", "ID")]
	[FieldMappingAttribute("SPID", "SPID")]
	[FieldMappingAttribute("EmployeeName", "EmployeeName", false)]
	[FieldMappingAttribute("HostName", "HostName", false)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class SessionLookupProperty : LookupFieldProperty
	{
		public SessionLookupProperty(BizObject item) : base(item)
		{
		}
	}
}
