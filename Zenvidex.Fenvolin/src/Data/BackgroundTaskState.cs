/*
 * Background task lifecycle: Created, Running, Stopping, then Completed or Aborted.
 */
namespace Zenvidex.Fenvolin.Data
{
	public enum BackgroundTaskState
	{
		Created,
		Running,
		Stopping,
		Completed,
		Aborted
	}
}
