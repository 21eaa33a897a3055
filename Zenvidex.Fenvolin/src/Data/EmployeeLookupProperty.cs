/*
 * Lookup property that points at an employee. Its attributes map ID, RegCode and Name, display
 * Name, refresh one row from Views.Employees by @ID, and tie it to the Employees list.
 */
namespace Zenvidex.Fenvolin.Data
{

	[ObjectType(SystemObjectTypes.Employees)]
	[FieldMapping("ID", "ID")]
	[FieldMapping("RegCode", "RegCode")]
	[DisplayProperty("Name")]
	[RefreshSQL("SELECT * FROM Views.Employees WHERE ID = @ID")]
	[BizObjectListType(typeof(Employees))]
	[Prefix("Employee")]
	[FieldMapping("Name", "Name")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class EmployeeLookupProperty : LookupFieldProperty
	{
		public EmployeeLookupProperty(BizObject item)
			: base(item)
		{
		}
	}
}
