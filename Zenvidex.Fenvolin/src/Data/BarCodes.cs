/*
 * Maps barcode records to the Fenvolin_BarCodes table: Created sets the insert, update and delete
 * statements, and BuildQuery limits the select to one owner object. The ObjectID list parameter
 * defaults to -1 and is compared for equality with the view's ObjectID column.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data;

[ObjectType(SystemObjectTypes.BarCodes)]
[Caption("Fenvolin_BarCodes_BarCodeList")]
[ComVisible(false)]
[DataSource(Views.BarCodes)]
[Param("ObjectID", ParamType.LongInt, -1)]
public sealed class BarCodes : BaseObjectList<BarCode>, IBarCodes
{
	public FieldPropertyDef ObjectID => (FieldPropertyDef)PropertyDefs["ObjectID"];

	public FieldPropertyDef Code => (FieldPropertyDef)PropertyDefs["Code"];

	public FieldPropertyDef Comment => (FieldPropertyDef)PropertyDefs["Comment"];

	protected override void Created()
	{
		base.Created();
		// Inserts supply the ID explicitly, while update and delete identify the row by ID alone.
		InsertSQL = "INSERT INTO dbo.Fenvolin_BarCodes (ID, TypeID, OrganizationID, [Code], [Comment], ObjectID) VALUES (@ID, @TypeID, @OrganizationID, @Code, @Comment, @ObjectID)";
		UpdateSQL = "UPDATE dbo.Fenvolin_BarCodes SET [TypeID] = @TypeID, [OrganizationID] = @OrganizationID, [Code] = @Code, [Comment] = @Comment, [ObjectID] = @ObjectID WHERE [ID] = @ID";
		DeleteSQL = "DELETE FROM dbo.Fenvolin_BarCodes WHERE [ID] = @ID";
	}

	protected override void BuildQuery()
	{
		base.BuildQuery();
		// The filter is added to the first query of the base-built select, finding the view by
		// this list's data source alias; the cast fails if that source is not the BarCodes view.
		SelectQuery firstQuery = SelectSqlQuery.FirstQuery;
		Zenvidex.Fenvolin.QB.Schema.Views.BarCodes barCodes = (Zenvidex.Fenvolin.QB.Schema.Views.BarCodes)firstQuery.From[DataSourceAlias()];
		QueryParameter expression = SelectSqlQuery.Parameters.Add("ObjectID", PropertyType.LongInt);
		firstQuery.Where.EqualTo(barCodes.ObjectID, expression);
	}
}
