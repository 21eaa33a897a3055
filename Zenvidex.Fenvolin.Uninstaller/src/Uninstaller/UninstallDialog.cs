/*
 * Confirmation screen the user must accept before removal runs. Next is enabled only while the
 * accept option is checked, and the decline option starts checked, so the user cannot go on until
 * they actively accept.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Installer;
using Zenvidex.Fenvolin.Uninstaller.Dialogs;
namespace Zenvidex.Fenvolin.Uninstaller;

public class UninstallDialog : TitleDialog
{
	private global::System.ComponentModel.IContainer components;

	private global::System.Windows.Forms.Label MessageLabel;

	private global::System.Windows.Forms.RadioButton AcceptRadioButton;

	private global::System.Windows.Forms.RadioButton DontAcceptRadioButton;

	public UninstallDialog()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Visible buttons stay fixed at Next and Cancel, while the enabled set chosen here only holds
	/// until the next view update.
	/// </summary>
	protected override void Initialize()
	{
		base.Initialize();
		base.Title = (string)(Translate)"UninstallWelcomeTitle";
		base.Description = (string)(Translate)"UninstallWelcomeMessage";
		base.EnabledButtons = DialogButtons.Next | DialogButtons.Cancel;
		base.VisibleButtons = DialogButtons.Next | DialogButtons.Cancel;
	}

	protected override void UpdateView()
	{
		// Calling the base first means the enabled set assigned next is what remains when this
		// method returns.
		base.UpdateView();
		// This runs on every view update and overrides the Next flag set in Initialize; Cancel
		// always stays enabled.
		base.EnabledButtons = DialogButtons.Cancel | (AcceptRadioButton.Checked ? DialogButtons.Next : DialogButtons.None);
	}

	protected override void Dispose(bool disposing)
	{
		// Owned components are released only on an explicit dispose, and the base disposal runs
		// either way.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Each SetChildIndex call moves a control to index 0, so the final order is MessageLabel,
	/// DontAcceptRadioButton, AcceptRadioButton.
	/// </summary>
	private void InitializeComponent()
	{
		global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(UninstallDialog));
		MessageLabel = new global::System.Windows.Forms.Label();
		AcceptRadioButton = new global::System.Windows.Forms.RadioButton();
		DontAcceptRadioButton = new global::System.Windows.Forms.RadioButton();
		SuspendLayout();
		MessageLabel.AccessibleDescription = null;
		MessageLabel.AccessibleName = null;
		resources.ApplyResources(MessageLabel, "MessageLabel");
		MessageLabel.Font = null;
		MessageLabel.Name = "MessageLabel";
		AcceptRadioButton.AccessibleDescription = null;
		AcceptRadioButton.AccessibleName = null;
		resources.ApplyResources(AcceptRadioButton, "AcceptRadioButton");
		AcceptRadioButton.BackgroundImage = null;
		AcceptRadioButton.Font = null;
		AcceptRadioButton.Name = "AcceptRadioButton";
		AcceptRadioButton.UseVisualStyleBackColor = true;
		DontAcceptRadioButton.AccessibleDescription = null;
		DontAcceptRadioButton.AccessibleName = null;
		resources.ApplyResources(DontAcceptRadioButton, "DontAcceptRadioButton");
		DontAcceptRadioButton.BackgroundImage = null;
		DontAcceptRadioButton.Checked = true;
		DontAcceptRadioButton.Font = null;
		DontAcceptRadioButton.Name = "DontAcceptRadioButton";
		DontAcceptRadioButton.TabStop = true;
		DontAcceptRadioButton.UseVisualStyleBackColor = true;
		AccessibleDescription = null;
		AccessibleName = null;
		resources.ApplyResources(this, "$this");
		BackgroundImage = null;
		Controls.Add(MessageLabel);
		Controls.Add(DontAcceptRadioButton);
		Controls.Add(AcceptRadioButton);
		Name = "UninstallDialog";
		base.Controls.SetChildIndex(AcceptRadioButton, 0);
		base.Controls.SetChildIndex(DontAcceptRadioButton, 0);
		base.Controls.SetChildIndex(MessageLabel, 0);
		ResumeLayout(performLayout: false);
		PerformLayout();
	}
}
