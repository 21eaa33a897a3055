/*
 * Declares a lookup field that links to a staff member, shown by Name, with role and division
 * fields mapped alongside. The refresh query joins Views.Staff to Views.Divisions on OwnerID and
 * renames the division columns, and the three Division mappings read those columns. Because it is
 * an inner join, a staff row whose OwnerID matches no division returns no row.
 */
namespace Zenvidex.Fenvolin.Data
{
	// Сотрудники. Ссылка.
	[Prefix("Worker")]
	[ObjectTypeAttribute(SystemObjectTypes.Staff)]
	[BizObjectListType(typeof(Staff))]
	[RefreshSQL("SELECT sf.*, d.ID AS DivisionID, d.Notation AS DivisionNotation, d.Name AS DivisionName FROM Views.Staff sf INNER JOIN Views.Divisions d ON sf.OwnerID = d.ID WHERE sf.ID = @ID")]
	[DisplayProperty("Name")]
	[FieldMappingAttribute("ID", "ID")]
	[FieldMappingAttribute("Name", "Name")]
	[FieldMappingAttribute("Comment", "Comment")]
	[FieldMappingAttribute("RoleID", "RoleID", false)]
	[FieldMappingAttribute("RoleUID", "RoleUID", false)]
	[FieldMappingAttribute("RoleName", "RoleName", false)]
	[FieldMappingAttribute("DivisionID", "DivisionID", false)]
	[FieldMappingAttribute("DivisionNotation", "DivisionNotation", false)]
	[FieldMappingAttribute("DivisionName", "DivisionName", false)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class WorkerLookupProperty : LookupFieldProperty
	{
		public WorkerLookupProperty(BizObject item) : base(item)
		{
		}
	}
}
