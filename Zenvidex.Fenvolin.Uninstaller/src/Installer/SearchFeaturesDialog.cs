/*
 * Shows a waiting page while installed features are searched for. Initialize sets a localized
 * title and description. The label keeps its designer resource text.
 */
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Installer
{
	public class SearchFeaturesDialog : TitleDialog
    {
		private System.ComponentModel.IContainer components;
		private Label TextLabel;

		public SearchFeaturesDialog()
		{
			InitializeComponent();
		}

		protected override void Initialize()
		{
			base.Initialize();

			Title = (Translate)"DialogSearchFeaturesTitle";
			Description = (Translate)"DialogSearchFeaturesDesc";
			// Only Cancel is enabled; which buttons are visible is left as the base class set it.
			EnabledButtons = DialogButtons.Cancel;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchFeaturesDialog));
            this.TextLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.TextLabel.AccessibleDescription = null;
            this.TextLabel.AccessibleName = null;
            resources.ApplyResources(this.TextLabel, "TextLabel");
            this.TextLabel.Font = null;
            this.TextLabel.Name = "TextLabel";
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.TextLabel);
            this.Name = "SearchFeaturesDialog";
            this.Controls.SetChildIndex(this.TextLabel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}				

		#endregion
				
	}
}
