/*
 * An edit form for one file extension, with a single-line text editor bound to Name and a memo
 * editor bound to Comment. Both constructors build the controls through InitializeComponent.
 * BindControls then attaches the controls to the Extension in DataSource once the base binding has
 * run. The name row sits at the top with a fixed height, and the comment memo fills the area below
 * it.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Zenvidex.Fenvolin.Main;

namespace Zenvidex.Fenvolin.Main
{
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ViewableFileExtension")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "ViewableFileExtension32")]
    [Caption("Fenvolin_Main_ExtensionsEditForm_ViewExtension")]
    [FixHiDpiLayout]
    public class ExtensionsEditForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private MemoEditCtrl memoEditCtrl1;
        private TextEditCtrl textEditCtrl1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;

        public ExtensionsEditForm()
            : base()
        {
            InitializeComponent();
        }

        public ExtensionsEditForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();
            // The cast requires DataSource to be an Extension, as it is when ExtensionsGridForm
            // opens this form for a row.
            Extension ext = (Extension)DataSource;
            this.textEditCtrl1.Bind(ext.Name);
            this.memoEditCtrl1.Bind(ext.Comment);
        }

        protected override void Dispose(bool disposing)
        {
            // Only disposes components if it was assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The name item's min and max heights are both 47, which pins its height. Its max width of
        /// 0 leaves the width free, and the memo item starts at y 47, directly under the name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtensionsEditForm));
            this.textEditCtrl1 = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.memoEditCtrl1 = new Zenvidex.Fenvolin.Forms.MemoEditCtrl();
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
            this.layoutControl.Controls.Add(this.memoEditCtrl1);
            this.layoutControl.Controls.Add(this.textEditCtrl1);
            // 
            // Root
            // 
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
            // 
            // textEditCtrl1
            // 
            this.textEditCtrl1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.textEditCtrl1, "textEditCtrl1");
            this.textEditCtrl1.MinimumSize = new System.Drawing.Size(0, 22);
            this.textEditCtrl1.Name = "textEditCtrl1";
            this.textEditCtrl1.ReadOnly = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEditCtrl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 47);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(111, 47);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(429, 47);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = true;
            // 
            // memoEditCtrl1
            // 
            this.memoEditCtrl1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.memoEditCtrl1, "memoEditCtrl1");
            this.memoEditCtrl1.MinimumSize = new System.Drawing.Size(0, 22);
            this.memoEditCtrl1.Name = "memoEditCtrl1";
            this.memoEditCtrl1.ReadOnly = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.memoEditCtrl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(105, 47);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem2.Size = new System.Drawing.Size(429, 196);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = true;
            // 
            // ExtensionsEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Name = "ExtensionsEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
