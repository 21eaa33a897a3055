/*
 * Runs an automation scenario in the background: polls the windows of the target processes, and
 * for each scenario step whose dialog appears clicks the step's buttons, reporting every event to
 * the observer. A step that waits for the dialog to close is done once the window is gone. The
 * run ends when every step is done, on timeout, or when the service is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zenvidex.Fenvolin.Data.Automation.Interop;
using Zenvidex.Fenvolin.Data.Automation.Models;
using Zenvidex.Fenvolin.Data.Automation.Services;

namespace Zenvidex.Fenvolin.Data.Automation
{
	internal sealed class AutomationService : IDisposable
	{
		private readonly AutomationConfig _config;
		private readonly CancellationTokenSource _cts = new CancellationTokenSource();
		private readonly IWindowMonitor _monitor = new WindowMonitor();
		private readonly IWindowMatcher _matcher = new WindowMatcher();

		public AutomationService(AutomationConfig config)
		{
			_config = config;
		}

		public System.Threading.Tasks.Task RunScenarioAsync(CancellationToken token)
		{
			var linked = CancellationTokenSource.CreateLinkedTokenSource(token, _cts.Token).Token;
			return System.Threading.Tasks.Task.Run(() => Run(linked), linked);
		}

		private void Run(CancellationToken token)
		{
			var pending = _config.Scenario.Steps.ToList();
			var started = DateTime.Now;
			while (pending.Count > 0 && !token.IsCancellationRequested)
			{
				if (_config.Timeout.HasValue && DateTime.Now - started > _config.Timeout.Value)
					return;
				var patterns = pending.Select(s => s.Dialog).ToList();
				foreach (WindowSnapshot window in _monitor.EnumerateWindows(_config.TargetProcessIds ?? new int[0]))
				{
					var match = _matcher.TryMatch(window, patterns);
					if (match == null)
						continue;
					ScenarioStep step = pending.First(s => s.Dialog == match.Item1);
					if (Execute(step, window, token))
						pending.Remove(step);
					break;
				}
				token.WaitHandle.WaitOne(_config.PollingIntervalMs);
			}
		}

		private bool Execute(ScenarioStep step, WindowSnapshot window, CancellationToken token)
		{
			IAutomationObserver observer = _config.Observer;
			string patternKey = step.Dialog.Key;
			observer?.OnDialogDetected(patternKey, window.Title);
			foreach (ClickButtonAction action in step.Actions.OfType<ClickButtonAction>())
			{
				var control = step.Dialog.Controls.OfType<InteractiveControl>().FirstOrDefault(c => c.Key == action.Key);
				observer?.OnActionStarting(patternKey, action.Key, action.Text);
				IntPtr button = FindChild(window.Handle, control?.ClassName, action.Text);
				bool success = button != IntPtr.Zero;
				if (success)
					AutomationNativeMethods.SendMessage(button, AutomationNativeMethods.BM_CLICK, IntPtr.Zero, IntPtr.Zero);
				observer?.OnActionCompleted(patternKey, action.Key, success);
				if (!success)
					return false;
			}
			if (step.CompletionCondition == CompletionCondition.WaitForDialogClose)
			{
				while (AutomationNativeMethods.IsWindow(window.Handle))
				{
					if (token.WaitHandle.WaitOne(_config.PollingIntervalMs))
						return false;
				}
				observer?.OnDialogClosed(patternKey);
			}
			return true;
		}

		/// <summary>
		/// First child window with the given class (any class when none is given) whose text equals
		/// the given text, ignoring case.
		/// </summary>
		private static IntPtr FindChild(IntPtr parent, string className, string text)
		{
			IntPtr found = IntPtr.Zero;
			AutomationNativeMethods.EnumChildWindows(parent, (hWnd, _) =>
			{
				var sb = new StringBuilder(256);
				string cls = AutomationNativeMethods.GetClassName(hWnd, sb, sb.Capacity) > 0 ? sb.ToString() : string.Empty;
				if ((string.IsNullOrEmpty(className) || cls.Equals(className, StringComparison.OrdinalIgnoreCase))
					&& string.Equals(WindowTextReader.Read(hWnd, cls), text, StringComparison.OrdinalIgnoreCase))
				{
					found = hWnd;
					return false;
				}
				return true;
			}, IntPtr.Zero);
			return found;
		}

		public void Dispose()
		{
			_cts.Cancel();
		}
	}
}
