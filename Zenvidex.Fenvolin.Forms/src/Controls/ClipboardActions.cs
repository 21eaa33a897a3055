/*
 * Registers Ctrl+X, Ctrl+C, Ctrl+V and Ctrl+A actions that act on whichever control has focus when
 * they fire, using EditControls to test and perform each operation.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms.Controls
{
	public static class ClipboardActions
	{
		public static void AddClipboardSupport(ActionList actionList)
		{
			if (actionList == null)
				throw new ArgumentNullException(nameof(actionList));

			AddCustomAction(actionList, Shortcut.CtrlX, EditControls.CanCut, EditControls.DoCut);
			AddCustomAction(actionList, Shortcut.CtrlC, EditControls.CanCopy, EditControls.DoCopy);
			AddCustomAction(actionList, Shortcut.CtrlV, EditControls.CanPaste, EditControls.DoPaste);
			AddCustomAction(actionList, Shortcut.CtrlA, EditControls.CanSelectAll,
				(ctrl) => { EditControls.DoSelectAll(ctrl); });
		}

		private static void AddCustomAction(ActionList actionList, Shortcut shortcut,
			Func<Control, bool> updateAction, Action<Control> executeAction)
		{
			// The focused control is looked up again on every update and execute, so the action
			// follows focus changes; execute repeats the test, so nothing runs without a focused
			// control that allows the operation.
			var action = new Action(actionList) { Shortcut = shortcut };

			action.ActionExecute += (_, _) =>
			{
				var ctrl = MainForm.GetFocusedControlByHandle();
				if (ctrl != null && updateAction.Invoke(ctrl))
					executeAction.Invoke(ctrl);
			};

			action.ActionUpdate += (_, args) =>
			{
				var ctrl = MainForm.GetFocusedControlByHandle();
				args.Action.Enabled = ctrl != null && updateAction.Invoke(ctrl);
			};
		}
	}
}
