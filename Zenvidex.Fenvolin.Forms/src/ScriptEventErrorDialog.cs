/*
 * Reports a script failure in an error dialog with continue and break buttons, and ShowScriptError
 * builds the dialog from the exception and shows it modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Zenvidex.Fenvolin.Forms
{
    public partial class ScriptEventErrorDialog : ErrorDialog
    {
        /// <summary>
        /// Dispose releases this container only when it has been set; the InitializeComponent shown
        /// here does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ScriptEventErrorDialog()
        {
            InitializeComponent();
        }

        public ScriptEventErrorDialog(Exception ex) : base(null, ex)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns OK when the user continues and Cancel when they break, from the DialogResult
        /// values given to the two buttons.
        /// </summary>
        public static DialogResult ShowScriptError(Exception ex)
        {
            // The using block matters because a form shown with ShowDialog is hidden, not
            // disposed, when it closes, so it is disposed here once the result is returned.
            using (ScriptEventErrorDialog dialog = new ScriptEventErrorDialog(ex))
            {
                return dialog.ShowDialog();
            }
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

        /// <summary>
        /// Each SetChildIndex(control, 0) moves that control to the top of the z-order, so later
        /// calls win: breakButton ends frontmost and continueButton lowest of those moved.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptEventErrorDialog));
            this.continueButton = new DevExpress.XtraEditors.SimpleButton();
            this.breakButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.richDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richMessage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // richDetails
            // 
            this.richDetails.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.richDetails.Properties.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.richDetails, "richDetails");
            // 
            // richMessage
            // 
            this.richMessage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.richMessage.Properties.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.richMessage, "richMessage");
            // 
            // ScriptEventErrorDialog
            // 
            this.Controls.Add(this.breakButton);
            this.Controls.Add(this.continueButton);
            this.Controls.SetChildIndex(this.continueButton, 0);
            this.Controls.SetChildIndex(this.richMessage, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.breakButton, 0);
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
            // continueButton
            // 
            resources.ApplyResources(this.continueButton, "continueButton");
            this.continueButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.continueButton.Name = "continueButton";
            // 
            // breakButton
            // 
            resources.ApplyResources(this.breakButton, "breakButton");
            this.breakButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.breakButton.Name = "breakButton";
            // 
            // ScriptEventErrorDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ScriptEventErrorDialog";
            ((System.ComponentModel.ISupportInitialize)(this.richDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richMessage.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A button with a DialogResult closes the modal dialog with that value when clicked, so
        /// neither button needs a click handler.
        /// </summary>
        private SimpleButton breakButton;
        private SimpleButton continueButton;
        #endregion
    }
}
