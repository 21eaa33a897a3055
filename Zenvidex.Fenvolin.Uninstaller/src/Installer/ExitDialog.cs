/*
 * Ends the wizard with a Finish-only page whose title, description and message are filled with the
 * release action. Activate hides the launch-application check box and sets its checked state to
 * match its visibility before the base activation runs.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Installer
{
	/// <summary>
	/// Exit Dialog.
	/// </summary>
	public class ExitDialog : TitleDialog
	{
		#region Constructors.

		/// <summary>
		/// Constructor.
		/// </summary>
		public ExitDialog()
		{
			this.InitializeComponent();
		}

		#endregion
		
		#region BaseDialog overrided methods.
		
		/// <summary>
		/// Initializes the dialog.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();

			this.Title = Translate.Exit_CompletingHR21Wizard;
			this.Description = string.Format(Translate.Exit_HRHasBeen, CommonProductInfo.ReleaseAction);
			this.VisibleButtons = DialogButtons.Finish;
			this.EnabledButtons = DialogButtons.Finish;

			// The label's resource text acts as a format string with the release action as
			// argument 0, and the result replaces that text.
			this.MessageLabel.Text = string.Format(this.MessageLabel.Text, CommonProductInfo.ReleaseAction);
		}

		/// <summary>
		/// Activates the dialog.
		/// </summary>
		/// <returns></returns>
		protected override bool Activate()
		{
			// Do not launch any hr application at present.
			this.LaunchApplicationCheckBox.Visible = false;

			// Marks LaunchApplication box to be checked only when it is visible.
			this.LaunchApplicationCheckBox.Checked = this.LaunchApplicationCheckBox.Visible;

			return base.Activate();
		}

		/// <summary>
		/// Deactivates the dialog.
		/// </summary>
		/// <returns></returns>
		protected override bool Deactivate()
		{
			// Adds nothing to the base behaviour; the page leaves no state to collect.
			return base.Deactivate();
		}
		
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zenvidex.Fenvolin.Installer.ExitDialog));
            this.MessageLabel = new System.Windows.Forms.Label();
            this.LaunchApplicationCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            resources.ApplyResources(this.MessageLabel, "MessageLabel");
            this.MessageLabel.Name = "MessageLabel";
            // 
            // LaunchApplicationCheckBox
            // 
            this.LaunchApplicationCheckBox.Checked = true;
            this.LaunchApplicationCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.LaunchApplicationCheckBox, "LaunchApplicationCheckBox");
            this.LaunchApplicationCheckBox.Name = "LaunchApplicationCheckBox";
            this.LaunchApplicationCheckBox.UseVisualStyleBackColor = true;
            // 
            // ExitDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.LaunchApplicationCheckBox);
            this.Controls.Add(this.MessageLabel);
            this.Name = "ExitDialog";
            this.Controls.SetChildIndex(this.MessageLabel, 0);
            this.Controls.SetChildIndex(this.LaunchApplicationCheckBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#region Fields.
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label MessageLabel;
		/// <summary>
		/// Checked by default in the designer, but Activate always hides and unchecks it.
		/// </summary>
		private System.Windows.Forms.CheckBox LaunchApplicationCheckBox;
		#endregion
	}
}
