/*
 * Takes a snapshot of every visible top-level window, optionally limited to given process ids, and
 * reads each window's title, class and owning process through Win32 calls. EnumWindows calls back
 * synchronously, so the list is complete when it is returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zenvidex.Fenvolin.Data.Automation.Interop;
using Zenvidex.Fenvolin.Data.Automation.Models;

namespace Zenvidex.Fenvolin.Data.Automation.Services
{
    internal sealed class WindowMonitor : IWindowMonitor
    {
        public IEnumerable<WindowSnapshot> EnumerateWindows(IEnumerable<int> targetProcessIds)
        {
            var targets = targetProcessIds as int[] ?? targetProcessIds.ToArray();
            // An empty id list gives a null set, which keeps windows of all processes rather than
            // none.
            var set = targets.Length == 0 ? null : new HashSet<int>(targets);
            var result = new List<WindowSnapshot>();

            AutomationNativeMethods.EnumWindows(
                (hWnd, _) =>
                {
                    if (!AutomationNativeMethods.IsWindowVisible(hWnd))
                    {
                        return true;
                    }

                    AutomationNativeMethods.GetWindowThreadProcessId(hWnd, out uint pid);
                    if (set != null && !set.Contains((int)pid))
                    {
                        return true;
                    }

                    var title = ReadWindowTitle(hWnd);
                    var className = ReadClassName(hWnd);
                    // IsVisible is always true here because invisible windows were skipped above.
                    result.Add(new WindowSnapshot
                    {
                        Handle = hWnd,
                        Title = title,
                        ClassName = className,
                        ProcessId = (int)pid,
                        IsVisible = true
                    });
                    return true;
                }, System.IntPtr.Zero);

            return result;
        }

        private static string ReadWindowTitle(System.IntPtr hWnd)
        {
            // Titles longer than the 512-character buffer are cut off, as are class names beyond
            // 256. A failed or empty read gives an empty string, never null.
            var sb = new StringBuilder(512);
            if (AutomationNativeMethods.GetWindowText(hWnd, sb, sb.Capacity) <= 0)
            {
                return string.Empty;
            }

            return sb.ToString();
        }

        private static string ReadClassName(System.IntPtr hWnd)
        {
            var sb = new StringBuilder(256);
            if (AutomationNativeMethods.GetClassName(hWnd, sb, sb.Capacity) <= 0)
            {
                return string.Empty;
            }

            return sb.ToString();
        }
    }
}
