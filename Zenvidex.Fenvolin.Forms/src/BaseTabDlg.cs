/*
 * Adds a tab control with one general page to BaseDialog's buttons, and on every resize stretches
 * it to fill the area above the OK button, leaving a 5-pixel margin.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	public class BaseTabDlg : BaseDialog
	{
		private IContainer components;

		protected XtraTabPage pageGeneral;
		protected XtraTabControl pageCtrl;

		public BaseTabDlg()
		{
			InitializeComponent();
		}

		protected virtual void BaseTabDlg_Resize(object sender, EventArgs e)
		{
			// With btnOK.Top 300 and pageCtrl.Top 8, height becomes 287; Math.Max keeps a shrunken
			// dialog from giving a negative size.
			this.pageCtrl.Height = Math.Max(this.btnOK.Top - this.pageCtrl.Top - 5, 0);
			this.pageCtrl.Width = Math.Max(ClientSize.Width - this.pageCtrl.Left - 5, 0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseTabDlg));
            this.pageCtrl = new DevExpress.XtraTab.XtraTabControl();
            this.pageGeneral = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.pageCtrl)).BeginInit();
            this.pageCtrl.SuspendLayout();
            this.SuspendLayout();
            this.Controls.Add(this.pageCtrl);
            this.Controls.SetChildIndex(this.pageCtrl, 0);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // pageCtrl
            // 
            resources.ApplyResources(this.pageCtrl, "pageCtrl");
            this.pageCtrl.Name = "pageCtrl";
            this.pageCtrl.SelectedTabPage = this.pageGeneral;
            this.pageCtrl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageGeneral});
            // 
            // pageGeneral
            // 
            this.pageGeneral.Name = "pageGeneral";
            resources.ApplyResources(this.pageGeneral, "pageGeneral");
            // 
            // BaseTabDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "BaseTabDlg";
            this.Resize += new System.EventHandler(this.BaseTabDlg_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pageCtrl)).EndInit();
            this.pageCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
