/*
 * Edit form for a catalogue item's designation, name and comment, each held in its own editor
 * bound to the matching property of the item. InitializeComponent builds the three editors and
 * stacks them in the inherited layout control. BindControls then connects them to the item in
 * DataSource.
 */
using DevExpress.XtraEditors;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// The small and large icon attributes use the same resource GUID and differ only in the image
    /// name, with the 32 suffix for the large one.
    /// </summary>
    [Caption("Fenvolin_Main_NomenclatureItemEditForm_NomenclatureProperties")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Nomenclature")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Nomenclature32")]
    [DetailForm]
    public class NomenclatureItemEditForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// txtNote is the designation editor: BindControls binds it to Notation, and
        /// layoutControlItem1 places it in the top row.
        /// </summary>
        private TextEditCtrl txtNote;
        private LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Bound to Name and placed by layoutControlItem3 in the middle row.
        /// </summary>
        private MemoEditCtrl nameMemoEditCtrl;
        private LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Bound to Comment and placed by layoutControlItem2, the only row with no MinSize or
        /// custom size constraints.
        /// </summary>
        private MemoEditCtrl commentMemoEditCtrl;
        private LayoutControlItem layoutControlItem2;


        /// <summary>
        /// The editors are only created and placed here, and are connected to the item later in
        /// BindControls.
        /// </summary>
        public NomenclatureItemEditForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }


        protected override void BindControls()
        {
            // DataSource must be a NomenclatureItem, because the as cast yields null for any other
            // type and the first Bind then throws.
            NomenclatureItem nomenclature = DataSource as NomenclatureItem;

            // Each Bind gets the item's property itself rather than a copied value.
            txtNote.Bind(nomenclature.Notation);
            nameMemoEditCtrl.Bind(nomenclature.Name);
            commentMemoEditCtrl.Bind(nomenclature.Comment);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is always disposed, even when disposing is false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The rows stack at y 0, 74 and 355; the designation row stays 74 high, since a width of 0
        /// in MaxSize leaves only its height fixed, and 74+281+301 fills the 656-high Root.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NomenclatureItemEditForm));
            txtNote = new TextEditCtrl();
            layoutControlItem1 = new LayoutControlItem();
            nameMemoEditCtrl = new MemoEditCtrl();
            layoutControlItem3 = new LayoutControlItem();
            commentMemoEditCtrl = new MemoEditCtrl();
            layoutControlItem2 = new LayoutControlItem();
            ((ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(nameMemoEditCtrl);
            layoutControl.Controls.Add(txtNote);
            layoutControl.Controls.Add(commentMemoEditCtrl);
            resources.ApplyResources(layoutControl, "layoutControl");
            // 
            // Root
            // 
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem3, layoutControlItem2 });
            Root.OptionsItemText.TextToControlDistance = 0;
            Root.Size = new System.Drawing.Size(950, 656);
            // 
            // designSaveLayout
            // 
            resources.ApplyResources(designSaveLayout, "designSaveLayout");
            // 
            // txtNote
            // 
            resources.ApplyResources(txtNote, "txtNote");
            txtNote.BackColor = System.Drawing.Color.Transparent;
            txtNote.EditMode = Zenvidex.Fenvolin.Base.EditMode.Undefined;
            txtNote.ErrorText = "";
            txtNote.Name = "txtNote";
            txtNote.ReadOnly = false;
            txtNote.Value = null;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = txtNote;
            resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 74);
            layoutControlItem1.MinSize = new System.Drawing.Size(162, 74);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(950, 74);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem1.TextSize = new System.Drawing.Size(178, 25);
            // 
            // nameMemoEditCtrl
            // 
            nameMemoEditCtrl.BackColor = System.Drawing.Color.Transparent;
            nameMemoEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.Undefined;
            nameMemoEditCtrl.ErrorText = "";
            resources.ApplyResources(nameMemoEditCtrl, "nameMemoEditCtrl");
            nameMemoEditCtrl.Name = "nameMemoEditCtrl";
            nameMemoEditCtrl.ReadOnly = false;
            nameMemoEditCtrl.Value = null;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = nameMemoEditCtrl;
            resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
            layoutControlItem3.Location = new System.Drawing.Point(0, 74);
            layoutControlItem3.MinSize = new System.Drawing.Size(162, 49);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(950, 281);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem3.TextSize = new System.Drawing.Size(178, 25);
            // 
            // commentMemoEditCtrl
            // 
            commentMemoEditCtrl.BackColor = System.Drawing.Color.Transparent;
            commentMemoEditCtrl.EditMode = Zenvidex.Fenvolin.Base.EditMode.Undefined;
            commentMemoEditCtrl.ErrorText = "";
            resources.ApplyResources(commentMemoEditCtrl, "commentMemoEditCtrl");
            commentMemoEditCtrl.Name = "commentMemoEditCtrl";
            commentMemoEditCtrl.ReadOnly = false;
            commentMemoEditCtrl.Value = null;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = commentMemoEditCtrl;
            resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
            layoutControlItem2.Location = new System.Drawing.Point(0, 355);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(950, 301);
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem2.TextSize = new System.Drawing.Size(178, 25);
            // 
            // NomenclatureItemEditForm
            // 
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Options.UseBackColor = true;
            Name = "NomenclatureItemEditForm";
            resources.ApplyResources(this, "$this");
            ((ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ResumeLayout(false);
        }
    }
}
