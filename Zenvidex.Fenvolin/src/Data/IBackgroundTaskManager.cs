/*
 * Manages background tasks: start one by type, find one by id, list them or stop all, with an
 * InProgress flag.
 */
namespace Zenvidex.Fenvolin.Data
{
	public interface IBackgroundTaskManager
	{
		bool InProgress
		{
			get;
		}

		IBackgroundTask[] GetTasks();

		bool TryGetTask(string taskId, out IBackgroundTask task);

		IBackgroundTask Start<T>() where T : IBackgroundTask;

		void StopAll();
	}
}
