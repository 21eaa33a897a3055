/*
 * Declares the service contracts for dialog automation. A monitor lists the windows of target
 * processes, and a matcher pairs a window with one of the patterns. An interactor clicks, types or
 * minimizes. A state machine runner processes each matched window or observed user action until
 * IsCompleted, then builds an AutomationResult. The user action observer is disposable.
 */
using System;
using System.Collections.Generic;

using Zenvidex.Fenvolin.Data.Automation.Models;

namespace Zenvidex.Fenvolin.Data.Automation.Services
{
	internal interface IControlInteractor
	{
		bool TryClick(IntPtr controlHandle);
		bool TryEnterText(IntPtr controlHandle, string text);
		/// <summary>
		/// Reports through the out parameter which kind of action the pattern led to.
		/// </summary>
		bool TryInteractByPattern(IntPtr parentHwnd, ControlPattern pattern, out AutomationActionType actionType);
		bool TryMinimizeWindow(IntPtr windowHandle);
	}

	internal interface IStateMachineRunner
	{
		bool IsCompleted { get; }

		AutomationResult BuildResult(TimeSpan duration, string errorMessage = null);
		bool Process(WindowSnapshot window, WindowPattern matchedPattern, IControlInteractor interactor);
		bool ProcessUserAction(UserActionLog action, string patternKey, string controlKey);
	}

	internal interface IUserActionObserver : IDisposable
	{
		bool IsRunning { get; }

		void Start(Action<UserActionLog> onAction);
		void Stop();
	}

	internal interface IWindowMatcher
	{
		Tuple<WindowPattern, WindowSnapshot> TryMatch(WindowSnapshot window, IReadOnlyList<WindowPattern> patterns);
	}

	internal interface IWindowMonitor
	{
		IEnumerable<WindowSnapshot> EnumerateWindows(IEnumerable<int> targetProcessIds);
	}
}
