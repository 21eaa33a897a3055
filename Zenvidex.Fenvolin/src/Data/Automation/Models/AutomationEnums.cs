/*
 * Defines the action, exit code, mode and completion condition values for automatic dialog
 * handling. The observer interface has callbacks for each detected dialog, for each action before
 * and after it runs, and for each dialog close, all keyed by pattern key.
 */
namespace Zenvidex.Fenvolin.Data.Automation.Models
{
	internal enum AutomationActionType
	{
		Click = 0,
		EnterText = 1,
		MinimizeWindow = 2
	}

	internal enum AutomationExitCode
	{
		CompletedExpectedPath = 0,
		UnexpectedAction = 1,
		Timeout = 2,
		ProcessDiedUnexpectedly = 3,
		Cancelled = 4,
		/// <summary>
		/// Starts at 100, so no built-in exit code takes 5 to 99.
		/// </summary>
		UserDefined = 100
	}

	internal enum AutomationMode
	{
		AutoClick = 0,
		ObserveUserActions = 1
	}

	internal enum CompletionCondition
	{
		WaitForNextDialog = 0,
		WaitForDialogClose = 1
	}

	/// <summary>
	/// Receives notifications about handled dialogs
	/// </summary>
	internal interface IAutomationObserver
	{
		void OnDialogDetected(string patternKey, string windowTitle);
		void OnActionStarting(string patternKey, string controlKey, string controlText);
		void OnActionCompleted(string patternKey, string controlKey, bool success);
		void OnDialogClosed(string patternKey);
	}
}
