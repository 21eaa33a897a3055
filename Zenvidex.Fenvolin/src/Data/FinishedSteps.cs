/*
 * Loads the finished steps of one task, ordered by SortOrder, and saves them to vo.FINISHEDSTEPS.
 * BuildQuery filters the FinishedSteps view by a TaskID parameter. Created sets the insert and
 * update statements after base setup.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Represents a List of Finished Steps
    /// </summary>
    [Caption("Fenvolin_LangId_FinishedSteps")]
    [DataSource(Zenvidex.Fenvolin.QB.Views.FinishedSteps)]
    [Param("TaskID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
    [ComVisible(false)]
    [ObjectType(SystemObjectTypes.FinishedSteps)]
    public sealed class FinishedSteps : BaseSteps<FinishedStep>, IFinishedSteps
    {
        /// <summary>
        /// Called the initial setup data managers.
        /// </summary>
        protected override void Created()
        {
    		// Base setup runs first, so the statements below are the ones kept.
    		base.Created();

		// The insert writes the collection, the step type and both dates. It leaves out
		// SERIALNUMBERID, which only the update writes.
		InsertSQL = "insert into vo.FINISHEDSTEPS (ID, COLLECTIONID, LINKTYPEID, TASKID, SORTORDER, COMMENT,"
			+ " COMPONENTID, NOMENCLATUREID, STEPMEASUREID, NOMENCLATUREBATCHID, STEPTYPE, STARTDATE,"
			+ " FINISHDATE)"
			+ " values (@ID, @COLLECTIONID, @LINKTYPEID, @TASKID, @SORTORDER, @COMMENT, @COMPONENTID, @NOMENCLATUREID,"
			+ " @STEPMEASUREID, @NOMENCLATUREBATCHID, @STEPTYPE, @STARTDATE, @FINISHDATE)";
		// The row is found by @OLD_ID, the ID as loaded, so the ID column itself is never
		// rewritten.
		UpdateSQL = "update vo.FINISHEDSTEPS set COLLECTIONID = @COLLECTIONID, LINKTYPEID = @LINKTYPEID"
			+ ", TASKID = @TASKID, SORTORDER = @SORTORDER, COMMENT = @COMMENT, COMPONENTID = @COMPONENTID"
			+ ", NOMENCLATUREID = @NOMENCLATUREID, STEPMEASUREID = @STEPMEASUREID, NOMENCLATUREBATCHID = @NOMENCLATUREBATCHID"
			+ ", STEPTYPE = @STEPTYPE, STARTDATE = @STARTDATE, FINISHDATE = @FINISHDATE, SERIALNUMBERID = @SERIALNUMBERID"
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
			// The cast throws if the source under this alias is not the FinishedSteps view.
			Zenvidex.Fenvolin.QB.Schema.Views.FinishedSteps from = (Zenvidex.Fenvolin.QB.Schema.Views.FinishedSteps)select.From[DataSourceAlias()];
			// The parameter is named after the view's TaskID column, which matches the TaskID
			// Param on this class and the @TaskID bind on FinishedStep.
			QueryParameter TaskID_p = SelectSqlQuery.Parameters.Add(from.TaskID.Name, PropertyType.LongInt);
			select.Where.EqualTo(from.TaskID, TaskID_p);
			// Sorts by SortOrder in the default direction of OrderBy.Add.
			select.OrderBy.Add(from.SortOrder);
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="FinishedSteps"/> class.
    /// </summary>
    public FinishedSteps()
    {
        InitializePrivateObjects();
    }
    }
}
