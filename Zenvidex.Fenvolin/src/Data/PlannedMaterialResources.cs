/*
 * Loads the planned material resources of one object and saves them to
 * vo.PLANNEDMATERIALRESOURCES, whose columns match the finished material table. BuildQuery
 * resolves the PlannedMaterialResources view by alias, filters it by ObjectID and orders it by
 * SortOrder. Created sets the insert and update statements after base setup.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Represents a Planned Material Resources.
    /// </summary>
    [Caption("Fenvolin_MaterialResources_MaterialResources")]
    [DataSource(Zenvidex.Fenvolin.QB.Views.PlannedMaterialResources)]
    [ComVisible(false)]
    public sealed class PlannedMaterialResources : BaseMaterialResources<PlannedMaterialResource>, IPlannedMaterialResources
    {
        /// <summary>
        /// Called the initial setup data managers.
        /// </summary>
        protected override void Created()
        {
    		// Base setup runs first, so the statements below replace anything it assigned.
    		base.Created();

		// Insert and update cover the same nine data columns, each bound by its own parameter
		// name.
		InsertSQL = "insert into vo.PLANNEDMATERIALRESOURCES (ID, OBJECTID, PRODUCTIONLOG, MEASUREID,"
			+ " NOMENCLATUREID, QUANTITY, SORTORDER, COMMENT, DIRECTUTILIZATION, NOMENCLATUREBATCHID)"
			+ " values (@ID, @OBJECTID, @PRODUCTIONLOG, @MEASUREID, @NOMENCLATUREID, @QUANTITY,"
			+ " @SORTORDER, @COMMENT, @DIRECTUTILIZATION, @NOMENCLATUREBATCHID)";
		// The row is found by @OLD_ID, the loaded ID, and the ID column is left unchanged.
		UpdateSQL = "update vo.PLANNEDMATERIALRESOURCES set OBJECTID = @OBJECTID, PRODUCTIONLOG = @PRODUCTIONLOG"
			+ ", MEASUREID = @MEASUREID, NOMENCLATUREID = @NOMENCLATUREID, QUANTITY = @QUANTITY, SORTORDER = @SORTORDER"
			+ ", COMMENT = @COMMENT, DIRECTUTILIZATION = @DIRECTUTILIZATION, NOMENCLATUREBATCHID = @NOMENCLATUREBATCHID"
			+ " where (ID = @OLD_ID)";

	}
    /// <summary>
    /// Builds the query.
    /// </summary>
	[System.Diagnostics.DebuggerStepThrough]
    protected override void BuildQuery()
    {
		base.BuildQuery();
			SelectQuery select = SelectSqlQuery.FirstQuery;
			// The cast throws if the source under DataSourceAlias() is not the
			// PlannedMaterialResources view.
			Zenvidex.Fenvolin.QB.Schema.Views.PlannedMaterialResources from = (Zenvidex.Fenvolin.QB.Schema.Views.PlannedMaterialResources)select.From[DataSourceAlias()];
			// The parameter takes the view's ObjectID column name, so callers must pass the owner
			// under that name.
			QueryParameter ObjectID_p = SelectSqlQuery.Parameters.Add(from.ObjectID.Name, PropertyType.LongInt);
			select.Where.EqualTo(from.ObjectID, ObjectID_p);
			// Sorts by SortOrder in the default direction of OrderBy.Add.
			select.OrderBy.Add(from.SortOrder);
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="PlannedMaterialResources"/> class.
    /// </summary>
    public PlannedMaterialResources()
    {
        InitializePrivateObjects();
    }
    }
}
