using System.Windows.Forms;

using DevExpress.XtraLayout;
using DevExpress.XtraEditors;

using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    partial class DivisionEditForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DivisionEditForm));
            this.notationTextEditCtrl = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameMemoEditCtrl = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.memoComment = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.memoComment);
            this.layoutControl.Controls.Add(this.nameMemoEditCtrl);
            this.layoutControl.Controls.Add(this.notationTextEditCtrl);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem2});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(322, 239);
            // 
            // designSaveLayout
            // 
            resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
            // 
            // notationTextEditCtrl
            // 
            resources.ApplyResources(this.notationTextEditCtrl, "notationTextEditCtrl");
            this.notationTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.notationTextEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.notationTextEditCtrl.ErrorText = "";
            this.notationTextEditCtrl.Name = "notationTextEditCtrl";
            this.notationTextEditCtrl.ReadOnly = false;
            this.notationTextEditCtrl.Value = null;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.notationTextEditCtrl;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 44);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(110, 44);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(322, 44);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 13);
            // 
            // nameMemoEditCtrl
            // 
            this.nameMemoEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.nameMemoEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.nameMemoEditCtrl.ErrorText = "";
            resources.ApplyResources(this.nameMemoEditCtrl, "nameMemoEditCtrl");
            this.nameMemoEditCtrl.Name = "nameMemoEditCtrl";
            this.nameMemoEditCtrl.ReadOnly = false;
            this.nameMemoEditCtrl.Value = null;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.nameMemoEditCtrl;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 44);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(322, 74);
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(93, 13);
            // 
            // memoComment
            // 
            this.memoComment.BackColor = System.Drawing.Color.Transparent;
            this.memoComment.EditMode = Zenvidex.Fenvolin.Base.EditMode.UnLocked;
            this.memoComment.ErrorText = "";
            resources.ApplyResources(this.memoComment, "memoComment");
            this.memoComment.Name = "memoComment";
            this.memoComment.ReadOnly = false;
            this.memoComment.Value = null;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.memoComment;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 118);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(322, 121);
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(93, 13);
            // 
            // DivisionEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Name = "DivisionEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Zenvidex.Fenvolin.Forms.TextEditCtrl notationTextEditCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private Zenvidex.Fenvolin.Forms.MemoEditCtrl nameMemoEditCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private Zenvidex.Fenvolin.Forms.MemoEditCtrl memoComment;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
