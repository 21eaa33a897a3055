/*
 * Extension methods that sort a ServiceController's status into started, stopped, starting or
 * stopping, and start a service within one overall time limit. Start first waits for any pending
 * transition to settle. It sends a start request only if the service then sits stopped, or a
 * continue request if it sits paused,
 * and waits again with whatever time is left. Only the polling loop calls Refresh, so the other
 * checks read the status cached by the last refresh.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    internal static class ServiceControllerExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsStarted(this ServiceController service)
        {
            return service.Status == ServiceControllerStatus.Running;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsStopped(this ServiceController service)
        {
            // Paused counts as stopped here, so Start will send a continue request to a paused
            // service.
            return service.Status == ServiceControllerStatus.Stopped || service.Status == ServiceControllerStatus.Paused;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsStopping(this ServiceController service)
        {
            return service.Status == ServiceControllerStatus.StopPending ||
                service.Status == ServiceControllerStatus.PausePending;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsStarting(this ServiceController service)
        {
            return service.Status == ServiceControllerStatus.StartPending ||
                service.Status == ServiceControllerStatus.ContinuePending;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool WaitForStartedOrStopped(this ServiceController service, TimeSpan timeout)
        {
            var sw = new Stopwatch();
            sw.Start();
            // Polls every 100 ms while a transition is pending and returns true once the status
            // settles; a zero timeout returns false without refreshing.
            while (sw.ElapsedMilliseconds < timeout.TotalMilliseconds)
            {
                service.Refresh();
                if (service.IsStarting() || service.IsStopping())
                    Thread.Sleep(100);
                else if (service.IsStarted() || service.IsStopped())
                    return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Start(this ServiceController service, TimeSpan timeout)
        {
            // This check uses the cached status, without a Refresh.
            if (service.IsStarted())
                return true;
            var sw = new Stopwatch();
            sw.Start();
            if (!service.WaitForStartedOrStopped(timeout))
                return false;
            if (service.IsStopped())
            {
                if (service.Status == ServiceControllerStatus.Paused)
                    service.Continue();
                else
                    service.Start();
                // The second wait gets the time left after the first; for example, a 10 s limit
                // with 3 s spent settling leaves 7 s, and an overrun clamps to 0, which returns
                // false.
                return service.WaitForStartedOrStopped(TimeSpan.FromMilliseconds(Math.Max(0, timeout.TotalMilliseconds - sw.ElapsedMilliseconds))) && service.IsStarted();
            }
            // The first wait returned true and the status is not stopped, so it can only be
            // Running here.
            return service.IsStarted();
        }
    }
}
