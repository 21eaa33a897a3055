/*
 * Shows unhandled UI-thread exceptions in an error dialog. Two specific Win32 error codes are
 * silently dropped. After repeated serial-number exceptions the application instance is closed. If
 * the dialog itself fails, a message box is shown and the process exits.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms;

internal static class ApplicationExceptionHandler {
	/// <summary>
	/// A process-wide count of serial-number exceptions, reset only when a close is triggered.
	/// </summary>
	private static long _disconnectCounter = 0;

	internal static void OnThreadException(object sender, ThreadExceptionEventArgs t) {
		if(IsHiddenException(t.Exception)) return;
		ShowException(t.Exception);
		CheckDuplicateConnection(t.Exception);
	}

	private static void CheckDuplicateConnection(Exception ex) {
		var e = ErrorDialog.GetOriginalExceptionEx(ex);
		// Only serial-number exceptions raise the count, so the sixth one passes. If a modal form
		// is active, the count is kept and the close is tried again on the next one.
		if((e is SerialNumberException) && (++_disconnectCounter) > 5L) {
			if((Form.ActiveForm == null || !Form.ActiveForm.Modal)) {
				_disconnectCounter = 0L;
				Application.CurrentInstance.Close();
			}
		}
	}

	private static bool IsHiddenException(Exception ex) {
		var win32Exception = ex as System.ComponentModel.Win32Exception;
		return win32Exception != null && (win32Exception.NativeErrorCode == -2147467259 || win32Exception.NativeErrorCode == -1073740791);
	}

	internal static void ShowException(Exception ex, string skinName = null) {
		DialogResult result = DialogResult.Cancel;
		try {
			result = ShowThreadExceptionDialog(ex, skinName);
			if(ex is Data.Licensing.LicensingException le && le.RequiresDialog) {
				Data.Licensing.LicenseInfo.OpenDialog();
			}
		} catch(Exception ex2) {
			// Runs when the error or licence dialog throws. It shows at most 500 characters of the
			// stack trace, then exits.
			try {
				MessageBox.Show("Fatal Error\r\n" + ex2.Message + Environment.NewLine +
					"Application Error\r\n" + ex.Message +
					Environment.NewLine + new string(ex.StackTrace.Take(500).ToArray()),
					"Fatal Windows Forms Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			} finally {
				if(System.Windows.Forms.Application.OpenForms.Count >= 1 && System.Windows.Forms.Application.OpenForms[0] is MainForm mainForm) {
					try {
						// Exit confirmation is suppressed only for this exit call and then
						// restored.
						mainForm.SkipExitConfirm = true;
						System.Windows.Forms.Application.Exit();
					} finally {
						mainForm.SkipExitConfirm = false;
					}
				} else {
					System.Windows.Forms.Application.Exit();
				}
			}
		}
		if(result == DialogResult.Abort) {
			System.Windows.Forms.Application.Exit();
		}
	}

	private static DialogResult ShowThreadExceptionDialog(Exception e, string skinName = null) {
		string message = (string)(Translate)"Unhandled application error";
		Form parentForm = null;
		if(System.Windows.Forms.Application.OpenForms.Count > 0) {
			parentForm = System.Windows.Forms.Application.OpenForms[0];
		}
		if(parentForm is DevExpress.XtraSplashScreen.SplashScreen) parentForm = null;
		// A Win32 exception raised while a tool-strip context menu opens returns Ignore, with no
		// dialog shown.
		if(e.GetType() == typeof(Win32Exception) &&
			e.Source.Contains("System.Windows.Forms Core") &&
			e.StackTrace.Contains("System.Windows.Forms.UnsafeNativeMethods.TrackPopupMenuEx(IntPtr hmenu, UInt32 fuFlags, Int32 x, Int32 y, IntPtr hwnd, IntPtr lptpm)")
			&& e.StackTrace.Contains("System.Windows.Forms.ToolStripDropDown.ShowAsContextMenu()")) {
			return DialogResult.Ignore;
		}
		return ErrorDialog.ShowError(parentForm, message, e, skinName);
	}
}
