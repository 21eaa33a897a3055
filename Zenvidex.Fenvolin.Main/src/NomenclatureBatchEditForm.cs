/*
 * Builds the edit window for one batch. The designer code lays out a single-line number field
 * above a multi-line comment field, with empty space below them. BindControls then ties those two
 * editors to the Number and Comment properties of the batch object held in DataSource. The base
 * edit form supplies layoutControl, Root, designSaveLayout and the data source, and this class
 * only adds its controls and bindings to them.
 */
using System.ComponentModel;

namespace Zenvidex.Fenvolin.Main
{
    using Base;
    using Data;
    using Forms;

    /// <summary>
    /// Форма редактирования. Режим справочника.
    /// </summary>
    [FixHiDpiLayout]
    [DetailForm]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "NomenclatureBatch")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "NomenclatureBatch32")]
    [Caption("Fenvolin_Main_NomenclatureBatchEditForm_NomenclatureBatchsProperties")]
    public class NomenclatureBatchEditForm : BaseEditForm
    {
        public NomenclatureBatchEditForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        private Forms.MemoEditCtrl memoEditComment;
        private Forms.TextEditCtrl textEditNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private IContainer components;

        /// <summary>
        /// Привязать контролы к данным.
        /// </summary>
        protected override void BindControls()
        {
            // The explicit cast throws InvalidCastException if DataSource is not a
            // NomenclatureBatch. A null DataSource passes the cast and fails on the next line
            // instead.
            var ds = (NomenclatureBatch)DataSource;

            this.textEditNumber.Bind(ds.Number);
            this.memoEditComment.Bind(ds.Comment);
        }
        #region Windows Form Designer generated code
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(NomenclatureBatchEditForm));
            this.textEditNumber = new Forms.TextEditCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.memoEditComment = new Forms.MemoEditCtrl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.memoEditComment);
            this.layoutControl.Controls.Add(this.textEditNumber);
            componentResourceManager.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // Root
            // 
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(429, 144);
            // 
            // designSaveLayout
            // 
            componentResourceManager.ApplyResources(this.designSaveLayout, "designSaveLayout");
            // 
            // textEditNumber
            // 
            componentResourceManager.ApplyResources(this.textEditNumber, "textEditNumber");
            this.textEditNumber.BackColor = System.Drawing.Color.Transparent;
            this.textEditNumber.Name = "textEditNumber";
            this.textEditNumber.ReadOnly = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEditNumber;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 44);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(110, 44);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(429, 44);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            componentResourceManager.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(45, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = true;
            // 
            // memoEditComment
            // 
            componentResourceManager.ApplyResources(this.memoEditComment, "memoEditComment");
            this.memoEditComment.BackColor = System.Drawing.Color.Transparent;
            this.memoEditComment.Name = "memoEditComment";
            this.memoEditComment.ReadOnly = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.memoEditComment;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 44);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(110, 44);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem2.Size = new System.Drawing.Size(429, 90);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            componentResourceManager.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(45, 20);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = true;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 134);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.emptySpaceItem1.Size = new System.Drawing.Size(429, 10);
            this.emptySpaceItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            componentResourceManager.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // NomenclatureBatchEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            componentResourceManager.ApplyResources(this, "$this");
            this.Name = "NomenclatureBatchEditForm";
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
