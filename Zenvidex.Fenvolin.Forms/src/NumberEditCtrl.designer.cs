namespace Zenvidex.Fenvolin.Forms
{
    partial class NumberEditCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumberEditCtrl));
            this.CalcEditControl = new DevExpress.XtraEditors.CalcEdit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalcEditControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _ctrl
            // 
            resources.ApplyResources(this.CalcEditControl, "_ctrl");
            this.CalcEditControl.Name = "_ctrl"; 
            this.CalcEditControl.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.CalcEditControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "PropertyBox.RepositoryItemDateEdit.Buttons")});
            this.CalcEditControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.calcEdit_ButtonClick);
            // 
            // NumberEditCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.CalcEditControl);
            this.Name = "NumberEditCtrl";
			this.Controls.SetChildIndex((System.Windows.Forms.Control)this.picEdited, 0);
			this.Controls.SetChildIndex((System.Windows.Forms.Control)this.picLock, 0);
			this.Controls.SetChildIndex((System.Windows.Forms.Control)this.CalcEditControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalcEditControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CalcEdit CalcEditControl;
    }
}
