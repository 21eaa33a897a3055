using Zenvidex.Fenvolin.Forms.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Forms;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
	public partial class PasswordDialog
	{
		private LabelControl lbPassword;
		private LabelControl lbConfirmPassword;
		private ButtonEdit txtPassword;
		private ButtonEdit txtConfirmPassword;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zenvidex.Fenvolin.Main.PasswordDialog));
			this.lbPassword = new DevExpress.XtraEditors.LabelControl();
			this.lbConfirmPassword = new DevExpress.XtraEditors.LabelControl();
			this.txtPassword = new DevExpress.XtraEditors.ButtonEdit();
			this.txtConfirmPassword = new DevExpress.XtraEditors.ButtonEdit();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConfirmPassword.Properties)).BeginInit();
			this.SuspendLayout();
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
			// lbPassword
			// 
			resources.ApplyResources(this.lbPassword, "lbPassword");
			this.lbPassword.Name = "lbPassword";
			// 
			// lbConfirmPassword
			// 
			resources.ApplyResources(this.lbConfirmPassword, "lbConfirmPassword");
			this.lbConfirmPassword.Name = "lbConfirmPassword";
			// 
			// txtPassword
			// 
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.Name = "txtPassword";
			// 
			// txtConfirmPassword
			// 
			resources.ApplyResources(this.txtConfirmPassword, "txtConfirmPassword");
			this.txtConfirmPassword.Name = "txtConfirmPassword";
			// 
			// PasswordDialog
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.txtConfirmPassword);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.lbConfirmPassword);
			this.Controls.Add(this.lbPassword);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "PasswordDialog";
			this.Controls.SetChildIndex(this.lbPassword, 0);
			this.Controls.SetChildIndex(this.lbConfirmPassword, 0);
			this.Controls.SetChildIndex(this.txtPassword, 0);
			this.Controls.SetChildIndex(this.btnHelp, 0);
			this.Controls.SetChildIndex(this.btnApply, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.txtConfirmPassword, 0);
			((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConfirmPassword.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
