/*
 * Base of the background tasks the BackgroundTaskManager starts. A task names its Id and builds
 * its worker; Start runs that worker on a pool thread, and the worker reports state, message,
 * progress and any error back through UpdateState. Stop asks a running worker to stop between
 * steps.
 */
using System;
using System.Threading;

namespace Zenvidex.Fenvolin.Data
{
	internal abstract class BackgroundTask : IBackgroundTask
	{
		private readonly Application _app;
		private readonly object _sync = new object();
		private IBackgroundTaskWorker _worker;
		private BackgroundTaskState _state = BackgroundTaskState.Created;
		private string _message;
		private int _progressValue;
		private Exception _error;

		protected BackgroundTask(Application app)
		{
			_app = app;
		}

		public abstract string Id { get; }

		protected abstract IBackgroundTaskWorker CreateWorker(Application app);

		public BackgroundTaskState State { get { lock (_sync) return _state; } }

		public string Message { get { lock (_sync) return _message; } }

		public int ProgressValue { get { lock (_sync) return _progressValue; } }

		public Exception Error { get { lock (_sync) return _error; } }

		public void Start()
		{
			lock (_sync)
			{
				if (_worker != null)
					throw new InvalidOperationException();
				_worker = CreateWorker(_app);
			}
			ThreadPool.QueueUserWorkItem(_ => _worker.Start());
		}

		public void Stop()
		{
			IBackgroundTaskWorker worker;
			lock (_sync)
			{
				if (_worker == null || !_state.IsNotCompleted())
					return;
				_state = BackgroundTaskState.Stopping;
				worker = _worker;
			}
			worker.Stop();
		}

		/// <summary>
		/// Called by the worker. While a stop is pending a running report keeps the Stopping state.
		/// </summary>
		internal void UpdateState(BackgroundTaskState state, string message, int progressValue, Exception error)
		{
			lock (_sync)
			{
				if (!(state == BackgroundTaskState.Running && _state == BackgroundTaskState.Stopping))
					_state = state;
				_message = message;
				_progressValue = progressValue;
				_error = error;
			}
		}
	}
}
