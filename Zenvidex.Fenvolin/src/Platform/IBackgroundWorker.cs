/*
 * Controls a background worker through Start, Stop, Pause and Resume, with Status showing Stopped,
 * Running or Paused.
 */
namespace Zenvidex.Fenvolin.Platform
{
	public interface IBackgroundWorker
	{
		WorkerStatus Status { get; }

		void Start();
		void Stop();
		void Pause();
		void Resume();
	}

	public enum WorkerStatus
	{
		Stopped = 0,
		Running = 1,
		Paused = 2
	}
}
