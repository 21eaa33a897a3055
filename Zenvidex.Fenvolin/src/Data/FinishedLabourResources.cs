/*
 * Loads the finished labour resources that belong to one object, ordered by SortOrder, and writes
 * inserts and updates to vo.FINISHEDLABOURRESOURCES. Created sets the statements after base setup.
 * BuildQuery then adds the ObjectID filter and the ordering to the base query.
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
    /// Represents a Furnished Works
    /// </summary>
    [Caption("Fenvolin_LabourResources_FinishedLabourResourcesCaption")]
    [DataSource(Zenvidex.Fenvolin.QB.Views.FinishedLabourResources)]
    [ComVisible(false)]
    public sealed class FinishedLabourResources : BaseLabourResources<FinishedLabourResource>, IFinishedLabourResources
    {
        /// <summary>
        /// Called the initial setup data managers.
        /// </summary>
        protected override void Created()
        {
    		// Base setup comes first, so the statements assigned below are the ones kept.
    		base.Created();

		// The ID comes from @ID, and every other value is bound by the parameter named after its
		// column.
		InsertSQL = "insert into vo.FINISHEDLABOURRESOURCES (ID, OBJECTID, LABOURRESOURCEID, LABOURGROUPID,"
			+ " QUANTITY, SORTORDER, COMMENT)"
			+ " values (@ID, @OBJECTID, @LABOURRESOURCEID, @LABOURGROUPID, @QUANTITY, @SORTORDER,"
			+ " @COMMENT)";
		// The row is keyed on @OLD_ID, so it is found by the ID it was loaded with. The ID column
		// itself is never changed by this statement.
		UpdateSQL = "update vo.FINISHEDLABOURRESOURCES set OBJECTID = @OBJECTID, LABOURRESOURCEID = @LABOURRESOURCEID"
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
			// The parameter is named PropertyNames.ObjectID, so callers must supply the owning
			// object under that name.
			QueryParameter objectId = SelectSqlQuery.Parameters.Add(PropertyNames.ObjectID, PropertyType.LongInt);
			// Columns are fetched by name from the first source, so that source must expose
			// ObjectID and SortOrder columns.
			select.Where.EqualTo(select.From[0].Columns[PropertyNames.ObjectID], objectId);
			// Ascending order means rows with sort orders 3, 1, 2 load as 1, 2, 3.
			select.OrderBy.Add(select.From[0].Columns[PropertyNames.SortOrder], QB.SortOrder.Ascending);
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="FinishedLabourResources"/> class.
    /// </summary>
    public FinishedLabourResources()
    {
        InitializePrivateObjects();
    }
    }
}
