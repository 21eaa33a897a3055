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

	/// <summary>SQL of the report system: the template of a report and the template's bytes, both by the report's @ID.</summary>
	internal static class SqlTexts
	{
		public const string REPORT_TEMPLATE_ID =
			"select r.[TemplateID] from [Reports] r where r.[ID] = @ID";

		public const string REPORT_TEMPLATE_STREAM =
			"select t.[Data] from [Templates] t inner join [Reports] r on r.[TemplateID] = t.[ID] where r.[ID] = @ID";
	}
}

namespace Zenvidex.Fenvolin.Data.Schema
{
	/// <summary>SQL of the component collection items: moving an item up (-1) or down (1) among its siblings, the offset spliced between LogicalItemMove and LogicalItemMove2; the insert, update and delete of nomenclatures, batches and serial numbers, each a stored procedure.</summary>
	internal static class Stored
	{
		public const string LogicalItemMove =
			"exec [sp_LogicalItemMove] @ID, ";

		public const string LogicalItemMove2 = ";";

		public const string InsertNomenclature = "sp_InsertNomenclature";
		public const string UpdateNomenclature = "sp_UpdateNomenclature";
		public const string InsertNomenclatureBatche = "sp_InsertNomenclatureBatch";
		public const string UpdateNomenclatureBatche = "sp_UpdateNomenclatureBatch";
		public const string DeleteNomenclatureBatche = "sp_DeleteNomenclatureBatch";
		public const string InsertSerialNumber = "sp_InsertSerialNumber";
		public const string UpdateSerialNumber = "sp_UpdateSerialNumber";
		public const string DeleteSerialNumber = "sp_DeleteSerialNumber";
	}
}
