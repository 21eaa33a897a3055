/*
 * Background job with a string id, state, message, integer progress and an Exception, driven by
 * Start and Stop.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
	public interface IBackgroundTask
	{
		string Id
		{
			get;
		}

		BackgroundTaskState State
		{
			get;
		}

		string Message
		{
			get;
		}

		int ProgressValue
		{
			get;
		}

		Exception Error
		{
			get;
		}

		void Start();

		void Stop();
	}
}
