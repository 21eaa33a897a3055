/*
 * Defines the list of planned steps belonging to one task, loaded by the TaskID parameter and
 * ordered by SortOrder. Created installs insert and update statements that write
 * Documents.PlannedSteps. Only when exactly one row was affected do they then push the step's
 * status onto the parent record. BuildQuery extends the query the base class has already built, so
 * base.BuildQuery must run first.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System.Runtime.InteropServices;
	using Zenvidex.Fenvolin;
	
	
	[ComVisible(false)]
	[Caption("Fenvolin_PlannedSteps_PlannedSteps")]
	[ObjectType(SystemObjectTypes.PlannedSteps)]
	[DataSource(Zenvidex.Fenvolin.QB.Views.PlannedSteps)]
	[Param("TaskID", ParamType.LongInt, -1, PropertyRole.OwnerID)]
	public sealed class PlannedSteps : BaseSteps<PlannedStep>, IPlannedSteps
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			base.Created();
			// The author falls back to the current employee when none is given. The responsible
			// person becomes the employee in two cases: the employee's role is a manager and no
			// one was named, or the employee named themself. Otherwise the named value is kept, so
			// a non-manager who leaves it empty stores null. For a WorkCalendars.PlannedTasks
			// parent, an Execute step copies its status to the task and a given responsible person
			// is copied too. Done, Rejected or Overdue set RecordStatus to 0 and anything else
			// sets 1. Any other parent gets Tasks.Tasks RecordStatus 1.
			this.InsertSQL = "insert into Documents.PlannedSteps (TaskID, BaseTaskID, StatusID, Text, SortOrder, Notation, AuthorID, ResponsibleID)" +
				"\nvalues (@TaskID, @BaseTaskID, @StatusID, @Text, @SortOrder, @Notation" +
				", isnull(@AuthorID, @EmployeeID), (case when ((select IsManager from Staff.StuffRoles where StuffRoleID = @UserStuffRoleID) = 1 " +
				"AND @ResponsibleID is null) or @ResponsibleID = @EmployeeID THEN @EmployeeID ELSE @ResponsibleID END))\ndeclare @tra" +
				"ckRowCount int = @@rowcount\nif @trackRowCount = 1\nbegin\n  if @PlannedTypeID = object_id(\'WorkCalendars.Planne" +
				"dTasks\') begin\n    if @StatusCode = \'Execute\'\n    update WorkCalendars.PlannedTasks set TaskStatusID = @Sta" +
				"tusID where ID = @TaskID\n    if @ResponsibleID is not null\n    update WorkCalendars.PlannedTasks set Responsib" +
				"leID = @ResponsibleID where ID = @TaskID\n    update WorkCalendars.PlannedTasks set RecordStatus = case when @St" +
				"atusCode = \'Done\' or @StatusCode = \'Rejected\' or @StatusCode = \'Overdue\' then 0 else 1 end where ID = @TaskID" +
				"\n  end\n  else begin\n    update Tasks.Tasks set RecordStatus = 1 where ID = @TaskID\n  end\nend";
			// The write happens only while ID and ChangeTrackingVersion still match the loaded
			// row, and the new version is returned as the old one plus one. Unlike the insert,
			// this statement never copies the responsible person onto the planned task.
			this.UpdateSQL = @"update Documents.PlannedSteps
set TaskID = @TaskID, BaseTaskID = @BaseTaskID, StatusID = @StatusID, Text = @Text, SortOrder = @SortOrder, Notation = @Notation, AuthorID = isnull(@AuthorID, @EmployeeID), ResponsibleID = case when @ResponsibleID is null then null when @ResponsibleID = @EmployeeID then @EmployeeID else @ResponsibleID end
where ID = @OldID and ChangeTrackingVersion = @OldChangeTrackingVersion
declare @trackRowCount int = @@rowcount
select ChangeTrackingVersion = @ChangeTrackingVersion + 1 where @trackRowCount = 1
-- messages
if @trackRowCount = 1
begin
  if @PlannedTypeID = object_id('WorkCalendars.PlannedTasks') begin
    if @StatusCode = 'Execute'
    update WorkCalendars.PlannedTasks set TaskStatusID = @StatusID where ID = @TaskID
    update WorkCalendars.PlannedTasks set RecordStatus = case when @StatusCode = 'Done' or @StatusCode = 'Rejected' or @StatusCode = 'Overdue' then 0 else 1 end where ID = @TaskID
  end
  else begin
    update Tasks.Tasks set RecordStatus = 1 where ID = @TaskID
  end
end";
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			base.BuildQuery();
			Zenvidex.Fenvolin.QB.SelectQuery query = this.SelectSqlQuery.FirstQuery;
			// Finds the view under the alias the base query registered, then filters it to the
			// task and sorts by SortOrder.
			Zenvidex.Fenvolin.QB.Schema.Views.PlannedSteps plannedSteps = ((Zenvidex.Fenvolin.QB.Schema.Views.PlannedSteps)(query.From[this.DataSourceAlias()]));
			Zenvidex.Fenvolin.QB.QueryParameter p = this.SelectSqlQuery.Parameters.Add("TaskID", PropertyType.LongInt);
			query.Where.EqualTo(plannedSteps.TaskID, p);
			query.OrderBy.Add(plannedSteps.SortOrder);
		}
		
		#region Методы generis
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PlannedSteps()
		{
		}
		
		#endregion
	}
}
