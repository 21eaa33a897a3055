/*
 * Queues changes to existing tasks, keyed by task ID, and writes all of them with one
 * stored-procedure call. Builders check link types, states and executors against reference ID
 * sets, which the constructor loads once, through ITaskGeneratorInternals. SaveAll reads the
 * current rows of every queued task through a view joined to a table parameter of their IDs. It
 * then lets each builder post its changes into its own row and sends that same table back as a
 * structured parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Data.Generators.Common;
using DT = Zenvidex.Fenvolin.Data.Schema.Types;

namespace Zenvidex.Fenvolin.Data.Generators.Workflow.Tasks
{
  using VGTasks = Zenvidex.Fenvolin.QB.Schema.Views.Tasks;

  internal sealed class TaskUpdateGenerator : ITaskUpdateGenerator, ITaskGeneratorInternals
  {
    private readonly Application _app;
    private readonly string _procedureName;
    private readonly string _tableParamName;
    private readonly string _tableTypeName;

    /// <summary>
    /// The sets are filled once per generator, so a long-lived instance checks against the snapshot
    /// taken at construction and does not see later database changes.
    /// </summary>
    private readonly ISet<long> _divisions;
    private readonly ISet<long> _employees;
    private readonly ISet<long> _linkTypes;
    private readonly ISet<long> _statuses;
    private readonly IDictionary<long, TaskUpdateBuilder> _items;

    public TaskUpdateGenerator(Application app)
    {
      _items = new Dictionary<long, TaskUpdateBuilder>();
      _app = app;

      _tableTypeName = "";
      _tableParamName = "";
      _procedureName = "";

      _linkTypes = new HashSet<long>(ObjectRepository.GetLinkTypes(app));
      _divisions = new HashSet<long>(ObjectRepository.GetDivisions(app));
      _employees = new HashSet<long>(ObjectRepository.GetEmployees(app));
      _statuses = new HashSet<long>(ObjectRepository.GetStatuses(app));
    }

    #region Implementation of ITaskUpdateGenerator

    public ITaskBuilder UpdateTask(long taskId)
    {
      TaskUpdateBuilder item;
      // A second call for the same task returns the existing builder, so changes made through
      // either reference accumulate in one row.
      if (_items.TryGetValue(taskId, out item)) return item;

      item = new TaskUpdateBuilder(taskId, this);
      _items.Add(taskId, item);
      return item;
    }

    #endregion

    #region Implementation of IBulkGenerator<ITaskBuilder>

    /// <summary>
    /// Drops pending changes without saving them.
    /// </summary>
    public void Dispose()
    {
      _items.Clear();
    }

    private DataTable GetTasks()
    {
      SelectQuery qry = SqlQuery.CreateSelectQuery();
      var vgTasks = qry.From.AddView<VGTasks>("T");
      qry.Columns.Add(vgTasks.ID);
      qry.Columns.Add(vgTasks.Notation);
      qry.Columns.Add(vgTasks.Comment);
      qry.Columns.Add(vgTasks.LinkTypeID);
      qry.Columns.Add(vgTasks.StartDate);
      qry.Columns.Add(vgTasks.FinishDate);
      qry.Columns.Add(vgTasks.ExecutorID);
      qry.Columns.Add(vgTasks.ExecutorType);
      qry.Columns.Add(vgTasks.StatusID, "StateID");
      qry.Columns.Add(-1, "LastRunedAttempt");

      // The queued IDs travel as a table parameter, and the inner join keeps only tasks present in
      // the view, so an unknown ID yields no row.
      var param = qry.Parameters.AddTable<DT.OIDList, DT.OIDListItem>(_tableParamName, _items.Keys.Select(id => new DT.OIDListItem { ID = id }).ToArray());
      var ts = qry.From.Add(param, "VT");
      qry.Joins.Add(vgTasks.InnerJoin(ts).On(vgTasks.ID.EqualTo(ts.ID)));

      using (var cmd = new SqlCommand("", _app.GetDirectConnection()))
      {
        qry.Owner.MainQuery.PrepareSqlCommand(_app.DatabaseCollation, cmd);
        using (var adapter = new SqlDataAdapter(cmd))
        {
          var ret = new DataTable();
          adapter.Fill(ret);
          return ret;
        }
      }
    }

    public void SaveAll()
    {
      if (_items.Count == 0) return;

      using (DataTable dt = GetTasks())
      {
        // The row count must equal the queued count; for example, 3 queued tasks with only 2 found
        // throws before anything is posted or written.
        if (_items.Count != dt.Rows.Count) throw new NotSupportedException();
        foreach (DataRow dr in dt.Rows)
        {
          long id = dr["ID"].ToLongInt();
          // The table read above is both base and payload: each builder posts into its own row,
          // and the same table is then sent to the procedure.
          _items[id].Post(dr);
        }

        using (var cmd = new SqlCommand("EXEC " + _procedureName + " " + _tableParamName))
        {
          SqlParameter param = cmd.Parameters.AddWithValue(_tableParamName, dt);
          param.SqlDbType = SqlDbType.Structured;
          param.TypeName = _tableTypeName;
          try
          {
            // Inside a transaction the command gets only the logging level; outside one, the
            // values 1000, 2000, 4000 and 8000 are passed as well.
            if (_app.InTransaction)
              _app.ExecuteCommandNonQuery(cmd, LoggingLevel);
            else
              _app.ExecuteCommandNonQuery(cmd, LoggingLevel, 1000, 2000, 4000, 8000);
          }
          catch (SqlException e)
          {
            SqlExceptionFilter.ThrowError(this, e, SqlErrorContext.Create(_app));
          }
        }
      }
      // Reached only when no exception escapes above; otherwise the builders stay queued and a
      // later SaveAll sends them all again.
      _items.Clear();
    }

    /// <summary>
    /// A new list is built on each call, so callers cannot change the pending set through it.
    /// </summary>
    public IReadOnlyCollection<ITaskBuilder> Items => new List<ITaskBuilder>(_items.Values);

    public LoggingLevel LoggingLevel { get; set; }

    #endregion

    #region Implementation of ITaskGeneratorInternals

    void ITaskGeneratorInternals.CheckLinkTypeId(long linkTypeId)
    {
      if (!_linkTypes.Contains(linkTypeId)) throw new ArgumentException("Unknown link type.", nameof(linkTypeId));
    }

    void ITaskGeneratorInternals.CheckStateId(long stateId)
    {
      if (!_statuses.Contains(stateId)) throw new ArgumentException("Unknown state.", nameof(stateId));
    }

    void ITaskGeneratorInternals.CheckFolderId(long folderId)
    {
      throw new NotSupportedException();
    }

    internal ResidenceType GetExecutorType(long executorId)
    {
      // Divisions are checked first, so an ID in both sets counts as a division; an ID in neither
      // set throws.
      if (_divisions.Contains(executorId)) return ResidenceType.Division;
      if (_employees.Contains(executorId)) return ResidenceType.Employee;
      throw new NotSupportedException();
    }

    #endregion
  }
}
