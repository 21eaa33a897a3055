namespace Zenvidex.Fenvolin.Forms
{
    partial class SearchBarCodeForm
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchBarCodeForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtSeach = new DevExpress.XtraEditors.TextEdit();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.actionList1 = new ActionList();
            this.searchBtnAction = new Action();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeach.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtSeach
            // 
            resources.ApplyResources(this.txtSeach, "txtSeach");
            this.txtSeach.Name = "txtSeach";
            this.txtSeach.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSeach_KeyUp);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            // 
            // actionList1
            // 
            this.actionList1.Items.AddRange(new object[] {
            this.searchBtnAction});
            this.actionList1.Parent = this;
            // 
            // searchBtnAction
            // 
            this.searchBtnAction.LinkedControls.Add(this.btnSearch);
            resources.ApplyResources(this.searchBtnAction, "searchBtnAction");
            this.searchBtnAction.ActionUpdate += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionUpdateEventArgs>(this.searchBtnAction_ActionUpdate);
            this.searchBtnAction.ActionExecute += new System.EventHandler<Zenvidex.Fenvolin.Base.ActionExecuteEventArgs>(this.searchBtnAction_ActionExecute);
            // 
            // SearchBarCodeForm
            // 
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtSeach);
            this.Controls.Add(this.btnSearch);
            resources.ApplyResources(this, "$this");
            this.Name = "SearchBarCodeForm";
            ((System.ComponentModel.ISupportInitialize)(this.txtSeach.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtSeach;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private ActionList actionList1;
        private Action searchBtnAction;
    }
}
