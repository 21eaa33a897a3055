/*
 * Stand-in for the licence dialog program of the licence protection library (PsaDlg.exe, not available
 * here), which LicenseInfo.OpenDialog starts from lic_dlg/64 (lic_dlg/32 on a 32-bit runtime) beside the
 * core assembly. Like the library's stand-in it holds no licence and can install none: its window says
 * that no licence is installed, and its button closes it.
 */
using System;
using System.Windows.Forms;

namespace ProtectionLibrary
{
	public static class PsaDlg
	{
		[STAThread]
		public static void Main()
		{
			var form = new Form { Text = "Licence", ClientSize = new System.Drawing.Size(320, 110), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterScreen };
			var close = new Button { Text = "Close", Left = 225, Top = 70 };
			close.Click += (_, _) => form.Close();
			form.Controls.Add(new Label { Text = "No licence is installed.", Left = 15, Top = 20, Width = 290 });
			form.Controls.Add(close);
			form.AcceptButton = close;
			form.CancelButton = close;
			Application.Run(form);
		}
	}
}
