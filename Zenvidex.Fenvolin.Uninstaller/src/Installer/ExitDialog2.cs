/*
 * Shows the closing wizard page reporting that a component was removed from a product. Initialize
 * reads the component and product names from the uninstall context and puts them into the
 * localized description and the label text. It then leaves only the Finish button visible and
 * enabled.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Uninstaller;

namespace Zenvidex.Fenvolin.Installer
{
	public class ExitDialog2 : TitleDialog
	{
		private System.ComponentModel.IContainer components;
		private Label MessageLabel;

		public ExitDialog2()
		{
			InitializeComponent();
		}

		protected override void Initialize()
		{
			base.Initialize();

			// The cast throws InvalidCastException if the context does not implement
			// IUninstallContext.
			UninstallInfo info = ((IUninstallContext)Application.Context).UninstallInfo;

			Title = (Translate)"DialogLastSharedFilesRemoveTitle";
			Description = string.Format((Translate)"DialogExitDescription", info.ComponentName, info.ProductName);

			VisibleButtons = DialogButtons.Finish;
			EnabledButtons = DialogButtons.Finish;

			// The label text loaded from designer resources is treated as a format string, with
			// {0} for the component and {1} for the product.
			MessageLabel.Text = string.Format(MessageLabel.Text, info.ComponentName, info.ProductName);
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Designer generated code


        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExitDialog2));
			this.MessageLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.MessageLabel.AccessibleDescription = null;
			this.MessageLabel.AccessibleName = null;
			resources.ApplyResources(this.MessageLabel, "MessageLabel");
			this.MessageLabel.Font = null;
			this.MessageLabel.Name = "MessageLabel";
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.MessageLabel);
			this.Name = "ExitDialog2";
			this.Controls.SetChildIndex(this.MessageLabel, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

#endregion

    }
}
