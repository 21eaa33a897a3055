/*
 * Groups ServiceControllerStatus values into started, stopped, pending and paused checks. Start
 * uses them to let a pending transition settle, then continues or starts the service and waits
 * again inside one shared timeout.
 */
namespace Zenvidex.Fenvolin.Update.Services
{
	using System;
	using System.Diagnostics;
	using System.ServiceProcess;
	using System.Threading;
	using System.Runtime.CompilerServices;

	internal static class ServiceControllerExtensions
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsStarted(this ServiceController service) {
			return service.Status == ServiceControllerStatus.Running;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsStopped(this ServiceController service) {
			// Paused counts as stopped here, so the wait loop also settles on a paused service.
			return service.Status == ServiceControllerStatus.Stopped || service.Status == ServiceControllerStatus.Paused;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsPaused(this ServiceController service) {
			return service.Status == ServiceControllerStatus.Paused;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsStopping(this ServiceController service) {
			return service.Status == ServiceControllerStatus.StopPending || service.Status == ServiceControllerStatus.PausePending;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsStarting(this ServiceController service) {
			return service.Status == ServiceControllerStatus.StartPending || service.Status == ServiceControllerStatus.ContinuePending;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool WaitForStartedOrStopped(this ServiceController service, TimeSpan timeout) {
			Stopwatch stopwatch = new Stopwatch();
			stopwatch.Start();
			// Every status is either pending or settled, so each pass either sleeps 100 ms or
			// returns; a zero timeout returns false at once.
			while (stopwatch.ElapsedMilliseconds < timeout.TotalMilliseconds)
			{
				// Refresh drops the cached status so the checks below read the current state.
				service.Refresh();
				if (service.IsStarting() || service.IsStopping())
				{
					Thread.Sleep(100);
				}
				else if (service.IsStarted() || service.IsStopped())
				{
					return true;
				}
			}

			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Start(this ServiceController service, TimeSpan timeout) {
			if (service.IsStarted())
			{
				return true;
			}

			Stopwatch stopwatch = new Stopwatch();
			stopwatch.Start();
			// Any in-progress transition must finish first, and on timeout the method gives up
			// with false.
			if (!service.WaitForStartedOrStopped(timeout))
			{
				return false;
			}

			if (service.IsPaused())
			{
				service.Continue();
				// The remaining budget is clamped at zero: with a 30 s timeout and 4 s spent
				// settling, this wait gets 26 s.
				return service.WaitForStartedOrStopped(TimeSpan.FromMilliseconds(Math.Max(0.0, timeout.TotalMilliseconds - stopwatch.ElapsedMilliseconds))) && service.IsStarted();
			}

			if (service.IsStopped())
			{
				// This calls the parameterless instance Start, not this extension, and that call
				// sends the start request.
				service.Start();
				return service.WaitForStartedOrStopped(TimeSpan.FromMilliseconds(Math.Max(0.0, timeout.TotalMilliseconds - stopwatch.ElapsedMilliseconds))) && service.IsStarted();
			}

			return service.IsStarted();
		}
	}
}
