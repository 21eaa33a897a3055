/*
 * Edit form for one serial number, binding a single-line editor to its number and a memo editor to
 * its comment. InitializeComponent places both editors in the inherited layout control, and
 * BindControls attaches them to the serial number in DataSource.
 */
using System.Collections.Generic;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using System.ComponentModel;
using DevExpress.XtraLayout;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_NomenclatureSerialNumberEditForm_NomenclatureSerialNumberProperties")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SerialNumber")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SerialNumber32")]
    [DetailForm, FixHiDpiLayout]
    public class SerialNumberEditForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private MemoEditCtrl memoEditComment;
        private TextEditCtrl textEditNumber;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        public SerialNumberEditForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }


        protected override void BindControls()
        {
            // The as cast gives null when DataSource is not a SerialNumber, and the Bind on the
            // next line would then throw.
            SerialNumber sn = DataSource as SerialNumber;

            textEditNumber.Bind(sn.Number);
            memoEditComment.Bind(sn.Comment);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The number row is fixed at 44 high, the comment row takes 87 and a 10-high empty item
        /// closes the column, so 44+87+10 matches Root's 141.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SerialNumberEditForm));
            textEditNumber = new TextEditCtrl();
            layoutControlItem1 = new LayoutControlItem();
            memoEditComment = new MemoEditCtrl();
            layoutControlItem2 = new LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(memoEditComment);
            layoutControl.Controls.Add(textEditNumber);
            resources.ApplyResources(layoutControl, "layoutControl");
            // 
            // Root
            // 
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, this.emptySpaceItem1 });
            Root.OptionsItemText.TextToControlDistance = 0;
            Root.Size = new System.Drawing.Size(429, 141);
            // 
            // designSaveLayout
            // 
            resources.ApplyResources(designSaveLayout, "designSaveLayout");
            // 
            // textEditNumber
            // 
            resources.ApplyResources(textEditNumber, "textEditNumber");
            textEditNumber.BackColor = System.Drawing.Color.Transparent;
            textEditNumber.Name = "textEditNumber";
            textEditNumber.ReadOnly = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEditNumber;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 44);
            layoutControlItem1.MinSize = new System.Drawing.Size(110, 44);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlItem1.Size = new System.Drawing.Size(429, 44);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem1.TextSize = new System.Drawing.Size(45, 20);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = true;
            // 
            // memoEditComment
            // 
            resources.ApplyResources(memoEditComment, "memoEditComment");
            memoEditComment.BackColor = System.Drawing.Color.Transparent;
            memoEditComment.Name = "memoEditComment";
            memoEditComment.ReadOnly = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = memoEditComment;
            layoutControlItem2.Location = new System.Drawing.Point(0, 44);
            layoutControlItem2.MinSize = new System.Drawing.Size(110, 44);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlItem2.Size = new System.Drawing.Size(429, 87);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem2.TextSize = new System.Drawing.Size(45, 20);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = true;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 131);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.emptySpaceItem1.Size = new System.Drawing.Size(429, 10);
            this.emptySpaceItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SerialNumberEditForm
            // 
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            Name = "SerialNumberEditForm";
            ((ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ResumeLayout(false);
        }
    }
}
