/*
 * Refreshes the existence, size and last write time of record files away from the UI thread.
 * Enqueue marks a file as processing, queues it, then starts or resumes the worker and signals it.
 * ProcessLoop drains the queue and reads each file's info through _fileSystem. ProcessFile then
 * posts the result to the UI thread, where UpdateFileProperties writes it under the object's
 * SyncObject lock. When the idle timeout passes with an empty queue, the worker pauses until the
 * next Enqueue signals it.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Zenvidex.Fenvolin.Platform;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	internal sealed class BackgroundFileWatcher : BackgroundWorker, IAsyncFileSystemWatcher
	{
		private readonly TimeSpan _idleTimeout;
		private readonly TimeSpan _waitInterval;
		private readonly IUIThreadContext _uiThreadContext;
		private readonly IFileSystem _fileSystem;
		private readonly ConcurrentQueue<IFile> _fileQueue;
		/// <summary>
		/// Time the last file was dequeued. It is reset when ProcessLoop starts, and the loop's
		/// idle check measures from it.
		/// </summary>
		private DateTime _lastActivity;
		/// <summary>
		/// Dispose sets this and Enqueue reads it, on different threads; once it is true, new files
		/// are dropped.
		/// </summary>
		private volatile bool _isDisposing;
		/// <summary>
		/// Wakes the loop from either of its waits. A Set with no thread waiting stays pending, so
		/// a file queued just before the loop waits is still picked up.
		/// </summary>
		private readonly AutoResetEvent _queueSignal;

		/// <summary>
		/// A null timeout or interval takes the default: one minute idle, one second between checks.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BackgroundFileWatcher(IUIThreadContext uiThreadContext, IFileSystem fileSystem, ILogger logger,
			TimeSpan? idleTimeout, TimeSpan? waitInterval)
			: base(nameof(BackgroundFileWatcher), logger)
		{
			_uiThreadContext = uiThreadContext;
			_fileSystem = fileSystem;
			_idleTimeout = idleTimeout ?? TimeSpan.FromMinutes(1);
			_waitInterval = waitInterval ?? TimeSpan.FromSeconds(1);
			_fileQueue = new ConcurrentQueue<IFile>();
			_queueSignal = new AutoResetEvent(false);
		}

		/// <summary>
		/// Enqueues the specified file.
		/// </summary>
		/// <param name="file">The file.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Enqueue(IFile file)
		{
			if (_isDisposing)
				return;

			if (file == null || file.FilePath.IsNull)
				return;

			BizObject bizObject = file as BizObject;
			if (bizObject == null)
				throw new ArgumentException("File should be a BizObject", "file");

			// The state is written under the same lock that UpdateFileProperties takes, so it
			// cannot interleave with a UI update of the same object.
			lock (bizObject.SyncObject)
			{
				file.ExternalState = ExternalFileState.Processing;

				_fileQueue.Enqueue(file);
			}

			// The file is queued before the worker is woken, so the loop finds it once the signal
			// arrives.
			this.EnsureWorkerIsActive();
			_queueSignal.Set();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EnsureWorkerIsActive()
		{
			// Status is read without a lock. An InvalidOperationException from Start or Resume is
			// swallowed, so Enqueue never fails because of worker state.
			if (this.Status == WorkerStatus.Stopped)
			{
				try
				{
					base.Start();
				}
				catch (InvalidOperationException)
				{
				}
			}
			else if (this.Status == WorkerStatus.Paused)
			{
				try
				{
					base.Resume();
				}
				catch (InvalidOperationException)
				{
				}
			}
		}

		/// <summary>
		/// Iterates over the item pumping the queue for item until it is empty before becoming idle and waiting for the next insertion into the queue.
		/// </summary>
		/// <param name="token">The cancellation token.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override System.Threading.Tasks.Task ProcessLoop(CancellationToken token)
		{
			_lastActivity = DateTime.UtcNow;
			try
			{
				while (!token.IsCancellationRequested)
				{
					// Idle branch: with more than _idleTimeout since the last dequeue and an empty
					// queue, the worker pauses and blocks with no timeout until Enqueue signals or
					// cancellation is requested.
					if (DateTime.UtcNow - _lastActivity > _idleTimeout && _fileQueue.IsEmpty)
					{
						Pause();

						WaitHandle.WaitAny(new WaitHandle[] { _queueSignal, token.WaitHandle });

						continue;
					}

					IFile file;
					if (!_fileQueue.TryDequeue(out file))
					{
						// Not idle yet: wait at most _waitInterval, then re-check the idle
						// condition.
						WaitHandle.WaitAny(new WaitHandle[] { _queueSignal, token.WaitHandle }, _waitInterval);
						continue;
					}

					_lastActivity = DateTime.UtcNow;

					try
					{
						// An OperationCanceledException thrown in ProcessFile is caught and logged
						// here rather than by the outer handler; the while condition then ends the
						// loop.
						this.ProcessFile(file, token);
					}
					catch (Exception ex)
					{
						this.Logger.Error("Error during file size and time retrieving process.", ex);
					}
				}
			}
			catch (OperationCanceledException) { }// ignore
			catch (Exception ex)
			{
				this.Logger.Error("Unexpected error occurred while background processing file info.", ex);
			}
			// The loop runs synchronously, so an already completed task is returned.
			return System.Threading.Tasks.Task.FromResult(0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ProcessFile(IFile file, CancellationToken token)
		{
			if (file == null)
				return;

			token.ThrowIfCancellationRequested();

			string path = file.FilePath.AsString;

			token.ThrowIfCancellationRequested();

			FileInfoResult fileInfoResult = null;
			try
			{
				// A failed lookup is logged and leaves fileInfoResult null, which yields Exists
				// false and marks the file NotFound.
				fileInfoResult = _fileSystem.GetFileInfo(path);
			}
			catch (Exception ex)
			{
				this.Logger.Error("Error during retrieving file size and time for file : " + path, ex);
			}

			token.ThrowIfCancellationRequested();

			var result = new FileProcessingResult
			{
				Exists = fileInfoResult?.Exists ?? false,
				LastWriteTime = fileInfoResult?.LastWriteTime,
				Size = fileInfoResult?.Size,
			};

			// Properties are written on the UI thread; an AlreadyDisposedException raised there is
			// ignored.
			_uiThreadContext.Invoke(() =>
			{
				try
				{
					this.UpdateFileProperties(file, result);
				}
				catch (AlreadyDisposedException) { }
				catch (Exception ex)
				{
					this.Logger.Error("Error during ui sync updates of file size and time.", ex);
				}
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateFileProperties(IFile file, FileProcessingResult result)
		{
			BizObject bizObject = file as BizObject;
			if (bizObject == null)
				return;

			lock (bizObject.SyncObject)
			{
				if (result.Exists)
				{
					((Property)file.FileDate).SetDirectValueNoModified(result.LastWriteTime);
					((Property)file.FileSize).SetDirectValueNoModified(result.Size);
					file.ExternalState = ExternalFileState.OK;
				}
				else
				{
					((Property)file.FileDate).SetDirectValueNoModified(null);
					((Property)file.FileSize).SetDirectValueNoModified(null);
					file.ExternalState = ExternalFileState.NotFound;
				}
			}

			// Raised after the lock is released, so the handlers it triggers do not run while
			// SyncObject is held.
			bizObject.NotifyChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The flag is set before base disposal so Enqueue stops queuing, and the event is
			// disposed only after base.Dispose returns.
			if (disposing)
				_isDisposing = true;

			base.Dispose(disposing);

			if (disposing)
				_queueSignal.Dispose();

		}

		/// <summary>
		/// Snapshot handed from the worker thread to the UI closure; Size and LastWriteTime are
		/// null when the lookup failed.
		/// </summary>
		private class FileProcessingResult
		{
			public bool Exists { get; set; }
			public DateTime? LastWriteTime { get; set; }
			public long? Size { get; set; }
		}
	}
}
