/*
 * Shows a build failure report file (*.bader) read-only. OpenFile reads the file's text into the
 * memo; the dialog is opened by the plug-in's error report command.
 */
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Spy;

public class ErrorReportViewDialog : BaseDialog
{
	private readonly IExtensibleApplication _app;
	private MemoEdit memoReport;

	public ErrorReportViewDialog(IExtensibleApplication app)
	{
		_app = app;
		InitializeComponent();
		ShowApplyButton = false;
	}

	public void OpenFile(string fileName)
	{
		Text = Path.GetFileName(fileName);
		memoReport.Text = File.ReadAllText(fileName);
	}

	private void InitializeComponent()
	{
		this.memoReport = new MemoEdit();
		this.SuspendLayout();
		this.memoReport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.memoReport.Location = new System.Drawing.Point(12, 12);
		this.memoReport.Name = "memoReport";
		this.memoReport.Properties.ReadOnly = true;
		this.memoReport.Size = new System.Drawing.Size(600, 400);
		this.ClientSize = new System.Drawing.Size(624, 450);
		this.Controls.Add(this.memoReport);
		this.Name = "ErrorReportViewDialog";
		this.ResumeLayout(false);
	}
}
