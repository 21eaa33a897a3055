/*
 * Completion screen shown after a successful uninstall. It replaces the base dialog's title and
 * description with translated success text that names the removed component and its product, both
 * read from the uninstall info held by the running application.
 */
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Installer;
using Zenvidex.Fenvolin.Uninstaller.Dialogs;
namespace Zenvidex.Fenvolin.Uninstaller;

public class CancelDialog2 : CancelDialog
{
	private global::System.ComponentModel.IContainer components;

	public CancelDialog2()
	{
		InitializeComponent();
	}

	protected override void Initialize()
	{
		base.Initialize();
		UninstallInfo uninstallInfo = ((IUninstallContext)base.Application.Context).UninstallInfo;
		base.Title = (string)(Translate)"UninstallSuccessfullyComplete";
		// Format argument 0 is the component name and argument 1 is the product name.
		base.Description = string.Format((string)(Translate)"UninstallSuccessfullyCompleteMessage", uninstallInfo.ComponentName, uninstallInfo.ProductName);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(CancelDialog2));
		this.SuspendLayout();
		this.label1.AccessibleDescription = null;
		this.label1.AccessibleName = null;
		resources.ApplyResources(this.label1, "label1");
		this.label1.Font = null;
		this.AccessibleDescription = null;
		this.AccessibleName = null;
		resources.ApplyResources(this, "$this");
		this.BackgroundImage = null;
		this.Name = "CancelDialog2";
		this.ResumeLayout(performLayout: false);
		this.PerformLayout();
	}
}
