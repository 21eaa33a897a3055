/*
 * Edits one ribbon tab group record through two text boxes stacked one above the other, a name and
 * a UID. The base edit form supplies DataSource, and BindControls casts it to RibbonTabGroup and
 * ties each box to the matching property. A RibbonTabGroup must therefore be assigned before the
 * controls are bound.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [FixHiDpiLayout]
    [Caption("Fenvolin_Main_MainTabGroupEditForm_MainTabGroup")]
    public class RibbonTabGroupEditForm : BaseEditForm
	{
        public RibbonTabGroupEditForm(IExtensibleApplication app)
            : base(app)
		{
            InitializeComponent();
        }

        public RibbonTabGroupEditForm()
            : base()
		{
            InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();
            // A data source of any other type makes this cast throw InvalidCastException.
            RibbonTabGroup bizObject = (RibbonTabGroup)DataSource;
            nameTextEditCtrl.Bind(bizObject.Name);
            UIDTextEditCtrl.Bind(bizObject.UID);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonTabGroupEditForm));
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
            this.layoutControlItem1.CustomizationFormText = "名称";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 53);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(429, 53);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "名称";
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
            this.layoutControlItem2.CustomizationFormText = "层名UID";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 53);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 53);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(429, 53);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "层名UID";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem2.TextToControlDistance = 0;
            // 
            // RibbonTabGroupEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "RibbonTabGroupEditForm";
            this.Size = new System.Drawing.Size(429, 106);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }
        #region 字段/组件
        /// <summary>
        /// This stays null unless designer components are added, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        private TextEditCtrl nameTextEditCtrl;
        private LayoutControlItem layoutControlItem1;
        private TextEditCtrl UIDTextEditCtrl;
        private LayoutControlItem layoutControlItem2;
	}
}
