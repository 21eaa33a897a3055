/*
 * Opens the wizard with a page that draws its own title and description labels over a background
 * picture, and offers Next and Cancel. Initialize composes the title from the product title and
 * the description from the program name. Activate calls UpdateView before the base activation
 * runs. UpdateView copies the Title and Description properties into the two labels.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Installer
{
    /// <summary>
    /// Welcome dialog.
    /// </summary>
    public class WelcomeDialog : BaseDialog
    {
        #region Constructors.

        /// <summary>
        /// Constructor.
        /// </summary>
        public WelcomeDialog()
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

            // A space is prepended to the product title before it is inserted into the welcome
            // format.
            this.Title = string.Format(Translate.Welcome_WelcomeTo,
                " " + CommonProductInfoExtensions.ProductTitle);
            this.Description = string.Format(Translate.Welcome_Info, CommonProductInfo.ProgramName);

            // The same pair is both shown and enabled, so the user can always go on or cancel.
            this.VisibleButtons = DialogButtons.Next | DialogButtons.Cancel;
            this.EnabledButtons = DialogButtons.Next | DialogButtons.Cancel;
        }


        /// <summary>
        /// Activates the dialog.
        /// </summary>
        /// <returns></returns>
        protected override bool Activate()
        {
            // The labels are filled here, before the base activation runs.
            this.UpdateView();

            return base.Activate();
        }

        /// <summary>
        /// Updates the view.
        /// </summary>
        protected override void UpdateView()
        {
            base.UpdateView();

            // The labels mirror the properties only at this point, so later changes to Title or
            // Description appear after the next UpdateView.
            this.TitleLabel.Text = this.Title;
            this.DescriptionLabel.Text = this.Description;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on explicit disposal.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeDialog));
            this.TitleLabel = new System.Windows.Forms.Label();
            this.DescriptionLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.TitleLabel, "TitleLabel");
            this.TitleLabel.Name = "TitleLabel";
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.DescriptionLabel, "DescriptionLabel");
            this.DescriptionLabel.Name = "DescriptionLabel";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = Zenvidex.Fenvolin.Uninstaller.Properties.Resources.InstallerBackground;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // WelcomeDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.DescriptionLabel);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.pictureBox1);
            this.Name = "WelcomeDialog";
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.TitleLabel, 0);
            this.Controls.SetChildIndex(this.DescriptionLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Fields.
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each later SetChildIndex call moves a control to index 0, in front of the earlier ones.
        /// This leaves the picture behind both labels.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label DescriptionLabel;
        #endregion
    }
}
