using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
	partial class BaseDialog
	{
		private System.ComponentModel.IContainer components;
		protected DevExpress.XtraEditors.SimpleButton btnHelp;
		protected DevExpress.XtraEditors.SimpleButton btnCancel;
		protected DevExpress.XtraEditors.SimpleButton btnApply;
		protected DevExpress.XtraEditors.SimpleButton btnOK;
		protected ActionList actnList;
		protected Action actnCancel;
		protected Action actnHelp;
		protected Action actnApply;
		protected Action actnOK;
		protected Action actnUpdate;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDialog));
			this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnApply = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.actnList = new ActionList();
			this.actnUpdate = new Action();
			this.actnApply = new Action();
			this.actnHelp = new Action();
			this.actnCancel = new Action();
			this.actnOK = new Action();
			this.SuspendLayout();
			// 
			// btnHelp
			// 
			resources.ApplyResources(this.btnHelp, "btnHelp");
			this.btnHelp.Name = "btnHelp";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			// 
			// btnApply
			// 
			resources.ApplyResources(this.btnApply, "btnApply");
			this.btnApply.Name = "btnApply";
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Name = "btnOK";
			// 
			// actnList
			// 
			this.actnList.Items.AddRange(new object[] {
			this.actnUpdate,
			this.actnApply,
			this.actnHelp,
			this.actnCancel,
			this.actnOK});
			this.actnList.Parent = this;
			// 
			// actnApply
			// 
			this.actnApply.Group = "Dialog";
			this.actnApply.LinkedControls.Add(this.btnApply);
			resources.ApplyResources(this.actnApply, "actnApply");
			this.actnApply.ActionUpdate += new System.EventHandler<ActionUpdateEventArgs>(this.actnApply_ActionUpdate);
			this.actnApply.ActionExecute += new System.EventHandler<ActionExecuteEventArgs>(this.actnApply_ActionExecute);
			this.actnApply.Visible = false;
			// 
			// actnHelp
			// 
			this.actnHelp.Group = "Dialog";
			this.actnHelp.LinkedControls.Add(this.btnHelp);
			resources.ApplyResources(this.actnHelp, "actnHelp");
			this.actnHelp.ActionUpdate += new System.EventHandler<ActionUpdateEventArgs>(this.actnHelp_ActionUpdate);
			this.actnHelp.ActionExecute += new System.EventHandler<ActionExecuteEventArgs>(this.actnHelp_ActionExecute);
			this.actnHelp.Visible = false;
			// 
			// actnCancel
			// 
			this.actnCancel.Group = "Dialog";
			this.actnCancel.LinkedControls.Add(this.btnCancel);
			resources.ApplyResources(this.actnCancel, "actnCancel");
			this.actnCancel.ActionUpdate += new System.EventHandler<ActionUpdateEventArgs>(this.actnCancel_ActionUpdate);
			this.actnCancel.ActionExecute += new System.EventHandler<ActionExecuteEventArgs>(this.actnCancel_ActionExecute);
			// 
			// actnOK
			// 
			this.actnOK.Group = "Dialog";
			this.actnOK.LinkedControls.Add(this.btnOK);
			resources.ApplyResources(this.actnOK, "actnOK");
			this.actnOK.ActionUpdate += new System.EventHandler<ActionUpdateEventArgs>(this.actnOK_ActionUpdate);
			this.actnOK.ActionExecute += new System.EventHandler<ActionExecuteEventArgs>(this.actnOK_ActionExecute);
			// 
			// actnUpdate
			// 
			this.actnUpdate.ActionUpdate += new System.EventHandler<ActionUpdateEventArgs>(this.actnUpdate_ActionUpdate);
			// 
			// BaseDialog
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnHelp);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BaseDlg";
			this.ShowInTaskbar = false;
			this.Shown += new System.EventHandler(this.BaseDlg_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseDlg_FormClosing);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
