using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
    partial class RibbonTabEditForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonTabEditForm));
            this.nameTextEditCtrl = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.UIDTextEditCtrl = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.UIDTextEditCtrl);
            this.layoutControl.Controls.Add(this.nameTextEditCtrl);
            this.layoutControl.Size = new System.Drawing.Size(429, 106);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(429, 106);
            // 
            // designSaveLayout
            // 
            this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // nameTextEditCtrl
            // 
            this.nameTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.nameTextEditCtrl.Location = new System.Drawing.Point(6, 26);
            this.nameTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.nameTextEditCtrl.Name = "nameTextEditCtrl";
            this.nameTextEditCtrl.ReadOnly = false;
            this.nameTextEditCtrl.Size = new System.Drawing.Size(418, 22);
            this.nameTextEditCtrl.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.nameTextEditCtrl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 53);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(429, 53);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            // 
            // UIDTextEditCtrl
            // 
            this.UIDTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.UIDTextEditCtrl.Location = new System.Drawing.Point(6, 79);
            this.UIDTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.UIDTextEditCtrl.Name = "UIDTextEditCtrl";
            this.UIDTextEditCtrl.ReadOnly = false;
            this.UIDTextEditCtrl.Size = new System.Drawing.Size(418, 22);
            this.UIDTextEditCtrl.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.UIDTextEditCtrl;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 53);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 53);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(429, 53);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem2.TextToControlDistance = 0;
            // 
            // RibbonTabEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "RibbonTabEditForm";
            this.Size = new System.Drawing.Size(429, 106);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private TextEditCtrl nameTextEditCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private TextEditCtrl UIDTextEditCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }

}
