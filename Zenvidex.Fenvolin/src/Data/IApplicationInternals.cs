/*
 * Internal application services: current state, event raising, the file watcher, a disposable
 * returned by PauseStateChanges, and batches of ids from a named generator.
 */
using System;
using System.Runtime.Versioning;

namespace Zenvidex.Fenvolin.Data
{
	internal interface IApplicationInternals
	{
		ApplicationState State
		{
			get;
		}

		void RaiseEvent(AppEventType eventType);

		IAsyncFileSystemWatcher FileSystemWatcher
		{
			get;
		}

		IDisposable PauseStateChanges();

		long[] GetNewIds(string genName, int valueCount);
	}
}
