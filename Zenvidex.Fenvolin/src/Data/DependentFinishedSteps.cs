/*
 * Loads the dependent finished steps of one planned step and saves edits to them. BuildQuery
 * filters the DependentFinishedSteps view by a PlannedStepID parameter, and Created points
 * inserts, updates and deletes at the vo.PLANNEDSTEPS table. Both overrides run their base
 * versions first and then add their own settings.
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
    /// Represents a list of Dependent Finished Steps
    /// </summary>
    [DataSource(Zenvidex.Fenvolin.QB.Views.DependentFinishedSteps)]
    [Caption("Fenvolin_ObjectTypes_PlannedStep")]
    [Param("PlannedStepID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
    [ComVisible(false)]
    public sealed class DependentFinishedSteps : BaseSteps<DependentFinishedStep>, IDependentFinishedSteps
    {

        /// <summary>
        /// Gets the Identifier of the finished step.
        /// </summary>
        public PropertyDef FinishedStepID
        {
            // Looks up the definition by the constant declared in PropertyNames below, so that
            // constant must match the item's FieldName.
            [System.Diagnostics.DebuggerStepThrough]
            get {  return PropertyDefs[PropertyNames.FinishedStepID]; }
        }

        /// <summary>
        /// Gets the planned step identifier.
        /// </summary>
        public PropertyDef PlannedStepID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get {  return PropertyDefs[PropertyNames.PlannedStepID]; }
        }
        /// <summary>
        /// Called the initial setup data managers.
        /// </summary>
        protected override void Created()
        {
    		// Base setup runs first, so the three statements below replace whatever it assigned.
    		base.Created();

		// Every value is bound by a parameter named after its column. COLLECTIONID is written
		// by both inserts and updates.
		InsertSQL = "insert into vo.PLANNEDSTEPS (ID, COLLECTIONID, LINKTYPEID, TASKID, SORTORDER, COMMENT, COMPONENTID,"
			+ " NOMENCLATUREID, STEPMEASUREID, NOMENCLATUREBATCHID)"
			+ " values (@ID, @COLLECTIONID, @LINKTYPEID, @TASKID, @SORTORDER, @COMMENT, @COMPONENTID, @NOMENCLATUREID,"
			+ " @STEPMEASUREID, @NOMENCLATUREBATCHID)";
		// The row is found by @OLD_ID, the ID as it was loaded, so an edited ID still updates the
		// stored row.
		UpdateSQL = "update vo.PLANNEDSTEPS set COLLECTIONID = @COLLECTIONID, LINKTYPEID = @LINKTYPEID"
			+ ", TASKID = @TASKID, SORTORDER = @SORTORDER, COMMENT = @COMMENT, COMPONENTID = @COMPONENTID"
			+ ", NOMENCLATUREID = @NOMENCLATUREID, STEPMEASUREID = @STEPMEASUREID, NOMENCLATUREBATCHID = @NOMENCLATUREBATCHID"
			+ " where (ID = @OLD_ID)";
		// Removes only the single row whose loaded ID matches.
		DeleteSQL = "delete from vo.PLANNEDSTEPS" +
			" where (ID = @OLD_ID)";

	}
    /// <summary>
    /// Builds the query.
    /// </summary>
	[System.Diagnostics.DebuggerStepThrough]
    protected override void BuildQuery()
    {
		base.BuildQuery();
			SelectQuery select = SelectSqlQuery.FirstQuery;
			// The explicit cast throws InvalidCastException if the source under this alias is not
			// the DependentFinishedSteps view.
			Zenvidex.Fenvolin.QB.Schema.Views.DependentFinishedSteps from = (Zenvidex.Fenvolin.QB.Schema.Views.DependentFinishedSteps)select.From[DataSourceAlias()];
			// The parameter takes its name from the PlannedStepID definition, which keeps it in
			// line with the list's PlannedStepID Param attribute.
			QueryParameter plannedStepId = SelectSqlQuery.Parameters.Add(PlannedStepID.Name, PropertyType.LongInt);
			select.Where.EqualTo(from.PlannedStepID, plannedStepId);
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="DependentFinishedSteps"/> class.
    /// </summary>
    public DependentFinishedSteps()
    {
        InitializePrivateObjects();
    }
    }
}
namespace Zenvidex.Fenvolin.Data
{
    partial class PropertyNames
    {
        /// <summary>
        /// These constants serve as PropertyDefs keys and as the query parameter name. The new
        /// modifier hides any inherited member of the same name.
        /// </summary>
        public new const string FinishedStepID = "FinishedStepID";
        public new const string PlannedStepID = "PlannedStepID";
    }
}
