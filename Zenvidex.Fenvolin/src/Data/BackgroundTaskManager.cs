/*
 * Keeps the started background tasks in a concurrent dictionary keyed by task id. Start creates a
 * task of the requested type for the owning Application, registers it and only then starts it.
 * Callers can list the tasks, look one up, ask whether any is still active, or ask all of them to
 * stop.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace Zenvidex.Fenvolin.Data
{
    internal sealed class BackgroundTaskManager: IBackgroundTaskManager
    {
        private readonly Application _app;
        private readonly ConcurrentDictionary<string, IBackgroundTask> _tasks;

        public BackgroundTaskManager(Application app)
        {
            _tasks = new ConcurrentDictionary<string, IBackgroundTask>();
            _app = app;
        }

        public IBackgroundTask[] GetTasks()
        {
            return _tasks.Values.ToArray();
        }

        public bool TryGetTask(string taskId, out IBackgroundTask task)
        {
            return _tasks.TryGetValue(taskId, out task);
        }

        public IBackgroundTask Start<T>() where T: IBackgroundTask
        {
            // T must have a public constructor that takes an Application, otherwise Activator
            // throws before anything is registered.
            var task = (IBackgroundTask) Activator.CreateInstance(typeof(T), _app);
            // A new id is simply added. An existing id is replaced only when its old task is
            // Completed. In any other state, Aborted included, NotSupportedException is thrown and
            // the new task is never started.
            _tasks.AddOrUpdate(task.Id, _ => task, (_, oldTask) =>
                oldTask.State == BackgroundTaskState.Completed
                    ? task
                    : throw new NotSupportedException());
            task.Start();
            return task;
        }

        public bool InProgress => _tasks.Any(t => t.Value.State.IsNotCompleted());

        public void StopAll()
        {
            // Iterates a snapshot, so tasks registered after this call begins are not stopped.
            foreach (var task in GetTasks())
                task.Stop();
        }
    }
}
