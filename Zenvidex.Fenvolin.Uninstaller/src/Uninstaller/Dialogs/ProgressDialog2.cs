/*
 * Progress screen for the removal step. It keeps the base progress behaviour and replaces only the
 * title and description with translated uninstall text.
 */
using Zenvidex.Fenvolin.Installer;
namespace Zenvidex.Fenvolin.Uninstaller.Dialogs;

public class ProgressDialog2 : ProgressDialog
{
	private global::System.ComponentModel.IContainer components;

	public ProgressDialog2()
	{
		InitializeComponent();
	}

	protected override void Initialize()
	{
		base.Initialize();
		base.Title = (string)(Translate)"UninstallConfiguring";
		base.Description = (string)(Translate)"UninstallConfiguringMessage";
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates the container that Dispose releases.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
	}
}
