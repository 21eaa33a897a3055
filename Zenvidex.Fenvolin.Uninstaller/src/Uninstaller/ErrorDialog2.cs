/*
 * Failure screen for the uninstall sequence; it only applies its own resource layout to the base
 * error dialog's label and form and keeps the base behaviour.
 */
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Installer;
using Zenvidex.Fenvolin.Uninstaller.Dialogs;
namespace Zenvidex.Fenvolin.Uninstaller;

public class ErrorDialog2 : ErrorDialog
{
	private global::System.ComponentModel.IContainer components;

	public ErrorDialog2()
	{
		InitializeComponent();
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
		global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ErrorDialog2));
		this.SuspendLayout();
		this.label1.AccessibleDescription = null;
		this.label1.AccessibleName = null;
		resources.ApplyResources(this.label1, "label1");
		this.label1.Font = null;
		this.AccessibleDescription = null;
		this.AccessibleName = null;
		resources.ApplyResources(this, "$this");
		this.BackgroundImage = null;
		this.Name = "ErrorDialog2";
		this.ResumeLayout(performLayout: false);
		this.PerformLayout();
	}
}
