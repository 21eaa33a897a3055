/*
 * Base for background workers that read a list of items with one SQL query and then run a second
 * SQL command once per item, reporting progress to the owning BackgroundTask. Subclasses supply
 * both SQL texts, build an item from each row and fill the per-item command parameters. Start does
 * all work on a private cloned connection and closes it whatever happens. Stop only sets a flag
 * that is checked between steps, so a query or command already running is not interrupted.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Zenvidex.Fenvolin.Tools;


namespace Zenvidex.Fenvolin.Data
{
    internal abstract class DatabaseBackgroundTaskWorker<TItem>: IBackgroundTaskWorker
    {
        /// <summary>
        /// Thrown only by ThrowIfStopped, so Start can tell a requested stop apart from a real
        /// failure.
        /// </summary>
        private sealed class CancelledException : Exception { }


        private readonly SqlConnection _connect;
        private readonly BackgroundTask _task;
        private readonly Volatile<bool> _cancelled;


        public abstract string GetItemsSql { get; }
        public abstract string ProcessItemSql { get; }
        public abstract TItem CreateItem(DataRow row);
        public abstract void PrepareItem(TItem item, SqlParameterCollection parameters);


        protected DatabaseBackgroundTaskWorker(Application app, BackgroundTask task)
        {
            _cancelled = new Volatile<bool>(false);
            // A cloned connection keeps this worker's commands off the application's own
            // connection. It is opened in GetItems and closed in Start's finally block.
            _connect = ((IConnectionProvider) app).CloneConnection(app.DatabaseName);
            _task = task;
        }

        public void Start()
        {
            try
            {
                _task.UpdateState(BackgroundTaskState.Running, Resources.BackgroundTaskStarted, 0, null);
                var itemsArray = GetItems();
                _task.UpdateState(BackgroundTaskState.Running,
                    string.Format(Resources.ItemsCountToProcessTemplate, itemsArray.Length), 1, null);

                var itemNumber = 0;
                foreach (var item in itemsArray)
                {
                    // One step is reserved for loading. With 3 items the divisor is 4, so the
                    // reports before each item are 25, 50 and 75, followed by 100 on completion.
                    _task.UpdateState(BackgroundTaskState.Running, item.ToString(),
                        ((itemNumber++ + 1) * 100) / (itemsArray.Length + 1), null);
                    ProcessItem(item);
                }
                _task.UpdateState(BackgroundTaskState.Completed, Resources.BackgroundTaskCompleted, 100, null);
            }
            catch (CancelledException)
            {
                // A stop and a failure both keep the last reported progress, so the final state
                // shows how far the task got. Only the failure path also records the exception.
                _task.UpdateState(BackgroundTaskState.Aborted, Resources.BackgroundTaskManuallyCancelled,
                    _task.ProgressValue, null);
            }
            catch (Exception e)
            {
                _task.UpdateState(BackgroundTaskState.Aborted, Resources.BackgroundTaskFailed,
                    _task.ProgressValue, e);
            }
            finally
            {
                // Runs on success, stop and failure alike, so the cloned connection is released in
                // every case.
                _connect.Close();
            }
        }

        public void Stop()
        {
            _cancelled.Value = true;
        }

        private void ThrowIfStopped()
        {
            if (_cancelled.Value)
                throw new CancelledException();
        }

        private TItem[] GetItems()
        {
            ThrowIfStopped();
            _connect.OpenAndConfigure();

            ThrowIfStopped();
            using (var adapter = new SqlDataAdapter(GetItemsSql, _connect))
            using (var table = new DataTable())
            {
                ThrowIfStopped();
                adapter.Fill(table);

                var itemList = new Collection<TItem>();
                foreach (DataRow row in table.Rows)
                {
                    ThrowIfStopped();
                    itemList.Add(CreateItem(row));
                }
                ThrowIfStopped();
                return itemList.ToArray();
            }
        }

        private void ProcessItem(TItem item)
        {
            ThrowIfStopped();
            // Each item gets its own command on the shared open connection. PrepareItem fills the
            // parameters before the stop check, so a stop here skips only the execution.
            using (var cmd = new SqlCommand(ProcessItemSql, _connect))
            {
                PrepareItem(item, cmd.Parameters);
                ThrowIfStopped();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
