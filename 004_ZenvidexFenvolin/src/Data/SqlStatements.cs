/*
 * SQL the permission lists run. SelectAllPermissions reads the permission types of the object's
 * type (the Name, InternalName, DefaultValue and ID that Permissions.BuildQuery pivots into
 * columns), with the object, detail type and owner flag as parameters. The other two are per-type
 * parts of a row's insert, update and delete statement: {0} is the permission type ID, {1} the
 * detail type (a number or NULL), {2} and {3} the names of the row's Allowed and Denied values.
 */
namespace Zenvidex.Fenvolin.Data
{
	internal static class SqlStatements
	{
		public const string SelectAllPermissions =
			"select pt.ID, pt.Name, pt.InternalName, pt.DefaultValue from PermissionTypes pt " +
			"where pt.ObjectTypeID = (select o.ObjectTypeID from Views.Objects o where o.ID = :ObjectIDParam) " +
			"and (:DetailTypeIDParam = -1 or pt.DetailTypeID = :DetailTypeIDParam) " +
			"and (:OwnerSa = 1 or pt.IsSystem = 0) order by pt.ID";

		public const string SetPermissionPermissionType =
			"exec [sp_SetObjectPermission] @ObjectID, @PrincipalID, {0}, {1}, @{2}, @{3};\n";

		public const string DeletePermissionPermissionType =
			"exec [sp_DeleteObjectPermission] @ObjectID, @PrincipalID, {0}, {1};\n";
	}
}
