/*
 * Loads the planned labour resources of one object, ordered by SortOrder, and writes inserts and
 * updates to vo.PLANNEDLABOURRESOURCES. Its columns mirror the finished labour table. BuildQuery
 * adds an ObjectID filter and ascending order to the base query. Created sets the statements after
 * base setup.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Represents a Planned Labour Resource
    /// </summary>
    [Caption("Fenvolin_LabourResources_LabourResources")]
    [DataSource(Zenvidex.Fenvolin.QB.Views.PlannedLabourResources)]
    public sealed class PlannedLabourResources : BaseLabourResources<PlannedLabourResource>, IPlannedLabourResources
    {
        /// <summary>
        /// Called the initial setup data managers.
        /// </summary>
        protected override void Created()
        {
    		// Base setup comes first, so the statements below override anything it assigned.
    		base.Created();

		// Each value is bound by the parameter named after its column, with the ID taken from @ID.
		InsertSQL = "insert into vo.PLANNEDLABOURRESOURCES (ID, OBJECTID, LABOURRESOURCEID, LABOURGROUPID,"
			+ " QUANTITY, SORTORDER, COMMENT)"
			+ " values (@ID, @OBJECTID, @LABOURRESOURCEID, @LABOURGROUPID, @QUANTITY, @SORTORDER,"
			+ " @COMMENT)";
		// The row is matched on @OLD_ID, so it is found by its loaded ID, and ID is never updated.
		UpdateSQL = "update vo.PLANNEDLABOURRESOURCES set OBJECTID = @OBJECTID, LABOURRESOURCEID = @LABOURRESOURCEID"
			+ ", LABOURGROUPID = @LABOURGROUPID, QUANTITY = @QUANTITY, SORTORDER = @SORTORDER, COMMENT = @COMMENT"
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
			// The owner must be supplied under the PropertyNames.ObjectID parameter name.
			QueryParameter objectId = SelectSqlQuery.Parameters.Add(PropertyNames.ObjectID, PropertyType.LongInt);
			// Columns are fetched by name from the first source, so that source must expose
			// ObjectID and SortOrder.
			select.Where.EqualTo(select.From[0].Columns[PropertyNames.ObjectID], objectId);
			// Rows with sort orders 2, 1 load as 1, 2.
			select.OrderBy.Add(select.From[0].Columns[PropertyNames.SortOrder], QB.SortOrder.Ascending);
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="PlannedLabourResources"/> class.
    /// </summary>
    public PlannedLabourResources()
    {
        InitializePrivateObjects();
    }
    }
}
