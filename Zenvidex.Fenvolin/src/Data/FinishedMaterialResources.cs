/*
 * Loads the finished material resources of one object and saves them to
 * vo.FINISHEDMATERIALRESOURCES. BuildQuery takes the base query, resolves the
 * FinishedMaterialResources view by its alias, filters it by ObjectID and orders it by SortOrder.
 * Created sets the insert and update statements after base setup.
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
    /// Represents a Furnished Materials
    /// </summary>
    [DataSource(Zenvidex.Fenvolin.QB.Views.FinishedMaterialResources)]
    [Caption("Fenvolin_MaterialResources_FinishedMaterialResourcesCaption")]
    [ComVisible(false)]
    public sealed class FinishedMaterialResources : BaseMaterialResources<FinishedMaterialResource>, IFinishedMaterialResources
    {
        /// <summary>
        /// Called the initial setup data managers.
        /// </summary>
        protected override void Created()
        {
    		// Base setup comes first, so the statements assigned below replace any it set.
    		base.Created();

		// Insert and update list the same nine data columns, including PRODUCTIONLOG,
		// DIRECTUTILIZATION and NOMENCLATUREBATCHID, each bound by its own parameter name.
		InsertSQL = "insert into vo.FINISHEDMATERIALRESOURCES (ID, OBJECTID, PRODUCTIONLOG, MEASUREID,"
			+ " NOMENCLATUREID, QUANTITY, SORTORDER, COMMENT, DIRECTUTILIZATION, NOMENCLATUREBATCHID)"
			+ " values (@ID, @OBJECTID, @PRODUCTIONLOG, @MEASUREID, @NOMENCLATUREID, @QUANTITY,"
			+ " @SORTORDER, @COMMENT, @DIRECTUTILIZATION, @NOMENCLATUREBATCHID)";
		// The row is matched by @OLD_ID, the loaded ID, and ID is not among the columns set.
		UpdateSQL = "update vo.FINISHEDMATERIALRESOURCES set OBJECTID = @OBJECTID, PRODUCTIONLOG = @PRODUCTIONLOG"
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
			// FinishedMaterialResources view.
			Zenvidex.Fenvolin.QB.Schema.Views.FinishedMaterialResources from = (Zenvidex.Fenvolin.QB.Schema.Views.FinishedMaterialResources)select.From[DataSourceAlias()];
			// The parameter name comes from the view's ObjectID column definition, so it matches
			// that column's name.
			QueryParameter ObjectID_p = SelectSqlQuery.Parameters.Add(from.ObjectID.Name, PropertyType.LongInt);
			select.Where.EqualTo(from.ObjectID, ObjectID_p);
			// No direction is given, so the order follows the default of OrderBy.Add.
			select.OrderBy.Add(from.SortOrder);
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="FinishedMaterialResources"/> class.
    /// </summary>
    public FinishedMaterialResources()
    {
        InitializePrivateObjects();
    }
    }
}
