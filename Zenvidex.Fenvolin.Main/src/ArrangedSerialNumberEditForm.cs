/*
 * Shows one serial number as three stacked fields: a read-only item lookup, the number and a
 * multi-line comment. Both constructors build the controls through InitializeComponent.
 * BindControls casts DataSource to SerialNumber and binds each control to its property, so the
 * data source must be a SerialNumber or the cast throws.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Shown as a detail form, and its caption is a resource key rather than display text.
    /// </summary>
    [Caption("Vogbit_Main_NomenclatureSerialNumberEditForm_NomenclatureSerialNumberProperties")]
    [DetailForm]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SerialNumber")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "SerialNumber32")]
    public class ArrangedSerialNumberEditForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;

        public ArrangedSerialNumberEditForm()
        {
            this.InitializeComponent();
        }

        public ArrangedSerialNumberEditForm(IExtensibleApplication app) : base(app)
        {
            this.InitializeComponent();
        }

        protected override void BindControls()
        {
            var serialNumbers = (SerialNumber)DataSource;
            // The item is shown only for context: InitializeComponent sets this lookup to
            // ReadOnly, so this binding displays NomenclatureID without letting it be changed.
            this.nomenclatureLookupCtrl.Bind(serialNumbers.NomenclatureID);
            // Unlike the item lookup, the number and comment editors have ReadOnly set to false,
            // so these two bindings are the fields a user can change.
            this.numberTextEditCtrl.Bind(serialNumbers.Number);

            this.commentMemoEditCtrl.Bind(serialNumbers.Comment);
        }

        /// <summary>
        /// Disposes components only when it has been set, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout control, its Root group and designSaveLayout are used here but never created,
        /// so they come from BaseEditForm and already exist when this runs. BeginInit and
        /// SuspendLayout hold layout until every property is set, and the matching EndInit and
        /// ResumeLayout calls then apply it in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ArrangedSerialNumberEditForm));
            nomenclatureLookupCtrl = new NomenclatureLookupCtrl();
            layoutControlItem1 = new LayoutControlItem();
            numberTextEditCtrl = new TextEditCtrl();
            layoutControlItem2 = new LayoutControlItem();
            commentMemoEditCtrl = new MemoEditCtrl();
            layoutControlItem3 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(commentMemoEditCtrl);
            layoutControl.Controls.Add(numberTextEditCtrl);
            layoutControl.Controls.Add(nomenclatureLookupCtrl);
            layoutControl.Size = new Size(918, 584);
            // 
            // Root
            // 
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem3, layoutControlItem2 });
            Root.OptionsItemText.TextToControlDistance = 0;
            Root.Size = new Size(918, 584);
            // 
            // designSaveLayout
            // 
            designSaveLayout.Stream = (System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")); 
            // 
            // nomenclatureLookupCtrl
            // 
            nomenclatureLookupCtrl.BackColor = Color.Transparent;
            nomenclatureLookupCtrl.EditMode = Base.EditMode.Locked;
            nomenclatureLookupCtrl.ErrorText = "";
            nomenclatureLookupCtrl.Location = new Point(2, 27);
            nomenclatureLookupCtrl.MinimumSize = new Size(0, 23);
            nomenclatureLookupCtrl.Name = "nomenclatureLookupCtrl";
            nomenclatureLookupCtrl.ReadOnly = true;
            nomenclatureLookupCtrl.Size = new Size(914, 52);
            nomenclatureLookupCtrl.TabIndex = 4;
            nomenclatureLookupCtrl.Value = 0L;
            nomenclatureLookupCtrl.VirtualMappingName = "";
            nomenclatureLookupCtrl.VirtualMode = false;
            nomenclatureLookupCtrl.VirtualModeCaption = "";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = nomenclatureLookupCtrl;
            layoutControlItem1.CustomizationFormText = "Номенклатура";
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.MaxSize = new Size(0, 81);
            layoutControlItem1.MinSize = new Size(182, 81);
            layoutControlItem1.Name = "Номенклатура";
            layoutControlItem1.Size = new Size(918, 81);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem1.TextSize = new Size(178, 25);
            // 
            // numberTextEditCtrl
            // 
            numberTextEditCtrl.BackColor = Color.Transparent;
            numberTextEditCtrl.EditMode = Base.EditMode.Locked;
            numberTextEditCtrl.ErrorText = "";
            numberTextEditCtrl.Location = new Point(2, 108);
            numberTextEditCtrl.MinimumSize = new Size(0, 22);
            numberTextEditCtrl.Name = "numberTextEditCtrl";
            numberTextEditCtrl.ReadOnly = false;
            numberTextEditCtrl.Size = new Size(914, 52);
            numberTextEditCtrl.TabIndex = 5;
            numberTextEditCtrl.Value = null;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = numberTextEditCtrl;
            layoutControlItem2.CustomizationFormText = "Номер";
            layoutControlItem2.Location = new Point(0, 81);
            layoutControlItem2.MaxSize = new Size(0, 81);
            layoutControlItem2.MinSize = new Size(182, 81);
            layoutControlItem2.Name = "Номер";
            layoutControlItem2.Size = new Size(918, 81);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem2.TextSize = new Size(178, 25);
            // 
            // commentMemoEditCtrl
            // 
            commentMemoEditCtrl.BackColor = Color.Transparent;
            commentMemoEditCtrl.EditMode = Base.EditMode.Locked;
            commentMemoEditCtrl.ErrorText = "";
            commentMemoEditCtrl.Location = new Point(2, 189);
            commentMemoEditCtrl.MinimumSize = new Size(0, 22);
            commentMemoEditCtrl.Name = "commentMemoEditCtrl";
            commentMemoEditCtrl.ReadOnly = false;
            commentMemoEditCtrl.Size = new Size(914, 393);
            commentMemoEditCtrl.TabIndex = 6;
            commentMemoEditCtrl.Value = null;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = commentMemoEditCtrl;
            layoutControlItem3.CustomizationFormText = "Комментарий";
            layoutControlItem3.Location = new Point(0, 162);
            layoutControlItem3.Name = "Комментарий";
            layoutControlItem3.Size = new Size(918, 422);
            layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem3.TextSize = new Size(178, 25);
            // 
            // NomenclatureSerialNumberEditForm
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Options.UseBackColor = true;
            Name = "NomenclatureSerialNumberEditForm";
            Size = new Size(918, 584);
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ResumeLayout(false);
        }
        
        private NomenclatureLookupCtrl nomenclatureLookupCtrl;
       
        /// <summary>
        /// Rows stack by Location, not by the order they are added to Root. Item 1 sits at y 0,
        /// item 2 at 81 and item 3 at 162.
        /// </summary>
        private LayoutControlItem layoutControlItem1;
        private TextEditCtrl numberTextEditCtrl;
        private LayoutControlItem layoutControlItem2;
        /// <summary>
        /// The comment row has no custom size limits, so it takes the height the two fixed 81-pixel
        /// rows leave: 584 − 81 − 81 = 422.
        /// </summary>
        private MemoEditCtrl commentMemoEditCtrl;
        private LayoutControlItem layoutControlItem3;
    }
}
