/*
 * Lookup property that points at a role. Its attributes map ID, Name and UID, display Name,
 * refresh one row from Views.Roles by @ID, and tie it to the Roles list type.
 */
namespace Zenvidex.Fenvolin.Data
{

	/// <summary>Свойство для поля роли.</summary>
	[ObjectType(SystemObjectTypes.Roles)]
	[FieldMapping("ID", "ID")]
	[DisplayProperty("Name")]
	[BizObjectListType(typeof(Roles))]
	[Prefix("Role")]
	[RefreshSQL("SELECT * FROM Views.Roles WHERE ID = @ID")]
	[FieldMapping("Name", "Name")]
	[FieldMapping("UID", "UID")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class RoleLookupProperty : LookupFieldProperty
	{
		public RoleLookupProperty(BizObject item)
			: base(item)
		{
		}
	}
}
