/*
 * Shows the settings pages of all plug-ins in one dialog and, on apply, saves them and refreshes
 * the application. The parameterised constructor hands the settings collections to the base
 * dialog. UpdateView keeps the tab control sized to the space above the buttons. Apply saves
 * plug-in settings, reapplies main-form settings and pushes the current theme into each hosted
 * plug-in form before the base apply runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Zenvidex.Fenvolin.Forms
{
    internal class OptionDialog : BaseSettingsDialog
    {
        internal OptionDialog()
        {
            InitializeComponent();
        }

        internal OptionDialog(Application app, Collection<IPlugInSettingsCollection> col)
            : base(col)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            Icon = Converter.ToIcon((Bitmap)CommonResources.Resources[1231.ToString()]);
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            // Leaves the same gap below the tab control as below the buttons: with btnOK.Top 400,
            // pageCtrl.Top 10, client height 440 and btnOK.Bottom 425, pw is 400 - 10 - 15 = 375.
            int pw = btnOK.Top - pageCtrl.Top - (ClientSize.Height - btnOK.Bottom);
            if (pw != pageCtrl.Height)
            {
                pageCtrl.Height = pw;
            }
        }

        protected override bool Apply()
        {
            for (int i = 0; i < MainForm.PlugInMgr.Count; i++)
            {
                PlugInAdapter pi = MainForm.PlugInMgr[i];
                if (pi.PlugInSettingsCollection != null)
                {
                    pi.SavePlugInSettings();
                }
            }
            Application.MainForm.ApplySettings();

            foreach (XtraTabPage tp in pageCtrl.TabPages)
            {
                // Pages whose Tag is not a plug-in form keep their current look.
                var frm = tp.Tag as IPlugInForm;
                if (frm != null)
                {
                    frm.SetTheme(Application.Theme);
                }
            }

            Refresh();
            return base.Apply();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionDialog));
            ((System.ComponentModel.ISupportInitialize)(this.pageCtrl)).BeginInit();
            this.pageCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageGeneral
            // 
            resources.ApplyResources(this.pageGeneral, "pageGeneral");
            // 
            // pageCtrl
            // 
            resources.ApplyResources(this.pageCtrl, "pageCtrl");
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
            // OptionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "OptionDialog";
            ((System.ComponentModel.ISupportInitialize)(this.pageCtrl)).EndInit();
            this.pageCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
