/*
 * Lists the features taking part in install or removal, each with a status icon and text, above an
 * overall progress bar. Activate rebuilds the list from Application.Features. It keeps features
 * flagged for progress that have a defined action, sorted by install order, and tags each row with
 * its feature. UpdateView re-reads every tagged feature's status to choose an icon and text. It
 * then copies the context's text, description and position into the labels and the bar.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Installer;

namespace Zenvidex.Fenvolin.Installer
{
    /// <summary>
    /// Progress dialog.
    /// </summary>
    public class ProgressDialog : TitleDialog
    {
        #region Constants.

        /// <summary>
        /// An ImageIndex of -1 makes the list view show no image for the row.
        /// </summary>
        private const int _ImageIndex_Undefined = -1;
        /// <summary>
        /// Indexes 0 to 2 match the image list slots set in InitializeComponent: progress, check
        /// and failed images.
        /// </summary>
        private const int _ImageIndex_Installing = 0;
        private const int _ImageIndex_Installed = 1;
        private const int _ImageIndex_Failed = 2;
        /// <summary>
        /// The status column is subitem 1; subitem 0 holds the feature name.
        /// </summary>
        private const int _SubItemIndex_Status = 1;
        private const string _Status_Undefined = "";

        #endregion

        #region Constructors.

        /// <summary>
        /// Constructor.
        /// </summary>
        public ProgressDialog()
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

            this.Title = Translate.Install_InstallingFor;
            this.Description = Translate.Install_PleaseWait;
            this.EnabledButtons = DialogButtons.Cancel;
        }

        /// <summary>
        /// Activates the dialog.
        /// </summary>
        /// <returns></returns>
        protected override bool Activate()
        {
            // Cleared first so that activating the page again does not duplicate rows.
            this.ComponentsListView.Items.Clear();

            var features = new List<IFeature>();

            for (int i = 0; i < Application.Features.Count; i++)
            {
                var f = Application.Features[i];

                // Features hidden from progress or with an undefined action get no row.
                if (f.ShowInProgress && f.Action != FeatureAction.None)
                {
                    features.Add(f);
                }
            }

            // LINQ orderby is a stable sort, so features with equal InstallOrder keep their
            // collection order. For example, A(2), B(1), C(2) are listed as B, A, C.
            foreach (var f in from f in features orderby f.InstallOrder select f)
            {
                var item = this.ComponentsListView.Items.Add(f.Name);
                // Creates subitem 1 up front so UpdateView can index it directly.
                item.SubItems.Add(string.Empty);
                // The tag links the row to the live feature object that UpdateView reads.
                item.Tag = f;
            }

            return base.Activate();
        }

        /// <summary>
        /// Updates the view.
        /// </summary>
        protected override void UpdateView()
        {
            base.UpdateView();

            foreach (ListViewItem item in this.ComponentsListView.Items)
            {
                // Rows whose tag is not a feature are skipped.
                var f = item.Tag as IFeature;

                if (f != null)
                {
                    // Statuses not listed leave the row unchanged. Removal reuses the installing
                    // and installed images, with its own texts.
                    switch (f.Status)
                    {
                        case FeatureStatus.Undefined:
                        // A preparing feature looks the same as an undefined one: no image and an
                        // empty status.
                        case FeatureStatus.Preparing:
                            item.ImageIndex = _ImageIndex_Undefined;
                            item.SubItems[_SubItemIndex_Status].Text = _Status_Undefined;
                            break;
                        case FeatureStatus.Installing:
                            item.ImageIndex = _ImageIndex_Installing;
                            item.SubItems[_SubItemIndex_Status].Text = Translate.Install_Installing;
                            break;
                        case FeatureStatus.Installed:
                            item.ImageIndex = _ImageIndex_Installed;
                            item.SubItems[_SubItemIndex_Status].Text = Translate.Install_Completed;
                            break;
                        case FeatureStatus.Failed:
                            item.ImageIndex = _ImageIndex_Failed;
                            item.SubItems[_SubItemIndex_Status].Text = Translate.Install_Failed;
                            break;
                        case FeatureStatus.Uninstalling:
                            item.ImageIndex = _ImageIndex_Installing;
                            item.SubItems[_SubItemIndex_Status].Text = Translate.Uninstall_Uninstalling;
                            break;
                        case FeatureStatus.Uninstalled:
                            item.ImageIndex = _ImageIndex_Installed;
                            item.SubItems[_SubItemIndex_Status].Text = Translate.Uninstall_Completed;
                            break;
                    }
                }
            }

            // The context must implement ISetupProgressInfo; otherwise the direct cast throws
            // InvalidCastException.
            var context = (ISetupProgressInfo)Application.Context;

            this.ProgressTextLabel.Text = context.Text;
            this.ProgressItemLabel.Text = context.Description;
            // Maximum is set before Value so the bar accepts the new position. Position must lie
            // within the bar's range. For example, Maximum 200 and Position 150 fill three
            // quarters of the bar. A Maximum of zero or less keeps the old maximum and empties the
            // bar.
            if (context.Maximum > 0)
            {
                this.ProgressBar.Maximum = context.Maximum;
                this.ProgressBar.Value = context.Position;
            }
            else
            {
                this.ProgressBar.Value = 0;
            }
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
                    // imageList1 is created with this container, so disposing it also releases the
                    // image list.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zenvidex.Fenvolin.Installer.ProgressDialog));
            this.StatusGroupBox = new System.Windows.Forms.GroupBox();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.ProgressItemLabel = new System.Windows.Forms.Label();
            this.ProgressTextLabel = new System.Windows.Forms.Label();
            this.ComponentsListView = new System.Windows.Forms.ListView();
            this.Product = new System.Windows.Forms.ColumnHeader();
            this.Status = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.StatusGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusGroupBox
            // 
            this.StatusGroupBox.Controls.Add(this.ProgressBar);
            this.StatusGroupBox.Controls.Add(this.ProgressItemLabel);
            this.StatusGroupBox.Controls.Add(this.ProgressTextLabel);
            resources.ApplyResources(this.StatusGroupBox, "StatusGroupBox");
            this.StatusGroupBox.Name = "StatusGroupBox";
            this.StatusGroupBox.TabStop = false;
            // 
            // ProgressBar
            // 
            resources.ApplyResources(this.ProgressBar, "ProgressBar");
            this.ProgressBar.Name = "ProgressBar";
            // 
            // ProgressItemLabel
            // 
            resources.ApplyResources(this.ProgressItemLabel, "ProgressItemLabel");
            this.ProgressItemLabel.Name = "ProgressItemLabel";
            // 
            // ProgressTextLabel
            // 
            resources.ApplyResources(this.ProgressTextLabel, "ProgressTextLabel");
            this.ProgressTextLabel.Name = "ProgressTextLabel";
            // 
            // ComponentsListView
            // 
            this.ComponentsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Product,
            this.Status});
            this.ComponentsListView.FullRowSelect = true;
            this.ComponentsListView.GridLines = true;
            this.ComponentsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.ComponentsListView, "ComponentsListView");
            this.ComponentsListView.MultiSelect = false;
            this.ComponentsListView.Name = "ComponentsListView";
            this.ComponentsListView.SmallImageList = this.imageList1;
            this.ComponentsListView.UseCompatibleStateImageBehavior = false;
            this.ComponentsListView.View = System.Windows.Forms.View.Details;
            // 
            // Product
            // 
            resources.ApplyResources(this.Product, "Product");
            // 
            // Status
            // 
            resources.ApplyResources(this.Status, "Status");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "InstallingProgress.bmp");
            this.imageList1.Images.SetKeyName(1, "InstallingCheck.bmp");
            this.imageList1.Images.SetKeyName(2, "InstallingFailed.gif");
            // 
            // ProgressDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ComponentsListView);
            this.Controls.Add(this.StatusGroupBox);
            this.Name = "ProgressDialog";
            this.Controls.SetChildIndex(this.StatusGroupBox, 0);
            this.Controls.SetChildIndex(this.ComponentsListView, 0);
            this.StatusGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Fields.

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox StatusGroupBox;
        /// <summary>
        /// Each row's Tag holds its feature, and its second subitem shows the status.
        /// </summary>
        private System.Windows.Forms.ListView ComponentsListView;
        private System.Windows.Forms.ProgressBar ProgressBar;
        private System.Windows.Forms.Label ProgressItemLabel;
        private System.Windows.Forms.Label ProgressTextLabel;
        private System.Windows.Forms.ColumnHeader Product;
        private System.Windows.Forms.ColumnHeader Status;
        private System.Windows.Forms.ImageList imageList1;

        #endregion
    }
}
