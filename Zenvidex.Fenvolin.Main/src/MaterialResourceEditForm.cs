/*
 * Shows one material-resource record as a stacked form of lookup and number editors, each bound to
 * one field of the record. The designer setup builds and places the controls. BindControls later
 * casts the form's DataSource, binds the editors and wires caption handlers on three pickers. The
 * planned variant reuses the whole panel and adds only its own component container.
 */
namespace Zenvidex.Fenvolin.Main {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;

    /// <summary>
    /// Both icon attributes use one resource key with a different image name each; the planned
    /// variant below repeats the same set of attributes and differs only in its Caption key.
    /// </summary>
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MaterialResource")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MaterialResource32")]
    [DetailForm]
    [FixHiDpiLayout]
    [Caption("Fenvolin_Main_MaterialResourceEditForm_MaterialResourceProperties")]
    public class MaterialResourceEditForm : BaseEditForm {
        private IContainer components;
        private LinkTypeLookupCtrl linkTypeLookupCtrl;
        /// <summary>
        /// Each LayoutControlItem field holds one editor and fixes its cell in Root;
        /// InitializeComponent pairs them one to one through the Control property.
        /// </summary>
        private LayoutControlItem layoutControlItem1;
        private NomenclatureLookupCtrl nomenclatureLookupCtrl;
        private LayoutControlItem layoutControlItem3;
        private MeasureLookupCtrl measureLookupCtrl;
        private NumberEditCtrl quantityNumberEditCtrl;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private PartiesLookupCtrl partiesLookupCtrl;
        private SerialNumberLookupCtrl serialNumberLookupCtrl;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;

        /// <summary>
        /// Builds the full panel without an application reference; the base parameterless
        /// constructor runs before InitializeComponent.
        /// </summary>
        public MaterialResourceEditForm() {
            InitializeComponent();
        }

        public MaterialResourceEditForm(IExtensibleApplication app)
            : base(app) {
                // InitializeComponent adds to layoutControl, Root and designSaveLayout, which this
                // class does not declare, so the base constructor must already have created them
                // when this call runs.
                InitializeComponent();
        }

        /// <summary>
        /// DataSource must be a BaseMaterialResource, or the cast throws. The serial-number and
        /// batch pickers also receive NomenclatureID as a second binding, tying both to the item
        /// held in the record.
        /// </summary>
        protected override void BindControls() {
            // A null DataSource passes the cast as null and then throws on the next line, when
            // LinkTypeID is read.
            BaseMaterialResource materialResource = (BaseMaterialResource)DataSource;
            linkTypeLookupCtrl.Bind(materialResource.LinkTypeID);
            // The item ID bound here is passed again to the serial-number and batch pickers below,
            // so all three editors read the same field of the record.
            nomenclatureLookupCtrl.Bind(materialResource.NomenclatureID);
            quantityNumberEditCtrl.Bind(materialResource.Quantity);
            measureLookupCtrl.Bind(materialResource.MeasureID);
            // Each picker's caption handler is attached after its own Bind call; the link-type,
            // item and quantity editors get no handler, so their dialogs keep whatever caption
            // their control supplies.
            measureLookupCtrl.EventHandler += new EventHandler<EditCtrlEventArgs>(measureLookupCtrl_EventHandler);
            serialNumberLookupCtrl.Bind(materialResource.SerialNumberID, materialResource.NomenclatureID);
            serialNumberLookupCtrl.EventHandler += new EventHandler<EditCtrlEventArgs>(serialNumberLookupCtrl_EventHandler);
            partiesLookupCtrl.Bind(materialResource.NomenclatureBatchID, materialResource.NomenclatureID);
            partiesLookupCtrl.EventHandler += new EventHandler<EditCtrlEventArgs>(partiesLookupCtrl_EventHandler);
        }
        /// <summary>
        /// Static and stateless, so one handler serves every instance. Only the Caption event
        /// sets a caption, the translated title of the unit dialog; other event types pass through
        /// unchanged.
        /// </summary>
        private static void measureLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e) {
            switch (e.EventType) { 
                case EditCtrlEventType.Caption:
                    e.Caption = TranslateHelper.GetValue("MATERIALRESOURCESERIALNUMBER_MEASURE");
                    break;
            }
        }

        /// <summary>
        /// Same pattern, titling the serial-number dialog.
        /// </summary>
        private static void serialNumberLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e) {
            switch (e.EventType) {
                case EditCtrlEventType.Caption:
                    e.Caption = TranslateHelper.GetValue("MATERIALRESOURCESERIALNUMBER_SERIAL");
                    break;
            }
        }
        /// <summary>
        /// Same pattern, titling the batch dialog.
        /// </summary>
        private static void partiesLookupCtrl_EventHandler(object sender, EditCtrlEventArgs e) {
            switch (e.EventType) {
                case EditCtrlEventType.Caption:
                    e.Caption = TranslateHelper.GetValue("MATERIALRESOURCESERIALNUMBER_PARTIES");
                    break;
            }
        }

        /// <summary>
        /// Releases the designer container only on explicit disposal, then always defers to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows stack in 50-pixel steps: link type at 0, item at 50, quantity and unit sharing the
        /// row at 100 (333 + 272 = 605 wide), serial at 150, and batch at 200 with height 54, so
        /// 200 + 54 = 254 matches the form height. Only the quantity editor is writable.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MaterialResourceEditForm));
            linkTypeLookupCtrl = new LinkTypeLookupCtrl();
            layoutControlItem1 = new LayoutControlItem();
            nomenclatureLookupCtrl = new NomenclatureLookupCtrl();
            layoutControlItem3 = new LayoutControlItem();
            quantityNumberEditCtrl = new NumberEditCtrl();
            layoutControlItem4 = new LayoutControlItem();
            measureLookupCtrl = new MeasureLookupCtrl();
            layoutControlItem5 = new LayoutControlItem();
            serialNumberLookupCtrl = new SerialNumberLookupCtrl();
            layoutControlItem6 = new LayoutControlItem();
            partiesLookupCtrl = new PartiesLookupCtrl();
            layoutControlItem7 = new LayoutControlItem();
            ((ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(partiesLookupCtrl);
            layoutControl.Controls.Add(serialNumberLookupCtrl);
            layoutControl.Controls.Add(measureLookupCtrl);
            layoutControl.Controls.Add(quantityNumberEditCtrl);
            layoutControl.Controls.Add(nomenclatureLookupCtrl);
            layoutControl.Controls.Add(linkTypeLookupCtrl);
            layoutControl.Size = new Size(605, 254);
            // 
            // Root
            // 
            Root.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem1,
                layoutControlItem3,
                layoutControlItem4,
                layoutControlItem5,
                layoutControlItem6,
                layoutControlItem7});
            Root.OptionsItemText.TextToControlDistance = 0;
            Root.Size = new Size(605, 254);
            // 
            // designSaveLayout
            // 
            designSaveLayout.Stream = (Stream)resources.GetObject("designSaveLayout.Stream");
            // 
            // linkTypeLookupCtrl
            // 
            linkTypeLookupCtrl.BackColor = Color.Transparent;
            linkTypeLookupCtrl.Location = new Point(6, 26);
            linkTypeLookupCtrl.MinimumSize = new Size(0, 23);
            linkTypeLookupCtrl.Name = "linkTypeLookupCtrl";
            linkTypeLookupCtrl.ReadOnly = true;
            linkTypeLookupCtrl.Size = new Size(594, 23);
            linkTypeLookupCtrl.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = linkTypeLookupCtrl;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.MaxSize = new Size(0, 50);
            layoutControlItem1.MinSize = new Size(124, 50);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem1.Size = new Size(605, 50);
            layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem1.TextSize = new Size(93, 20);
            layoutControlItem1.TextToControlDistance = 0;
            // 
            // nomenclatureLookupCtrl
            // 
            nomenclatureLookupCtrl.BackColor = Color.Transparent;
            nomenclatureLookupCtrl.Location = new Point(6, 76);
            nomenclatureLookupCtrl.MinimumSize = new Size(0, 23);
            nomenclatureLookupCtrl.Name = "nomenclatureLookupCtrl";
            nomenclatureLookupCtrl.ReadOnly = true;
            nomenclatureLookupCtrl.Size = new Size(594, 23);
            nomenclatureLookupCtrl.TabIndex = 6;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = nomenclatureLookupCtrl;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new Point(0, 50);
            layoutControlItem3.MaxSize = new Size(0, 50);
            layoutControlItem3.MinSize = new Size(124, 50);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem3.Size = new Size(605, 50);
            layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem3.Text = "layoutControlItem3";
            layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem3.TextSize = new Size(93, 20);
            layoutControlItem3.TextToControlDistance = 0;
            // 
            // quantityNumberEditCtrl
            // 
            quantityNumberEditCtrl.BackColor = Color.Transparent;
            quantityNumberEditCtrl.Location = new Point(6, 126);
            quantityNumberEditCtrl.MinimumSize = new Size(0, 22);
            quantityNumberEditCtrl.Name = "quantityNumberEditCtrl";
            quantityNumberEditCtrl.ReadOnly = false;
            quantityNumberEditCtrl.Size = new Size(322, 22);
            quantityNumberEditCtrl.TabIndex = 7;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = quantityNumberEditCtrl;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new Point(0, 100);
            layoutControlItem4.MaxSize = new Size(0, 50);
            layoutControlItem4.MinSize = new Size(124, 50);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem4.Size = new Size(333, 50);
            layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem4.Text = "layoutControlItem4";
            layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem4.TextSize = new Size(93, 20);
            layoutControlItem4.TextToControlDistance = 0;
            // 
            // measureLookupCtrl
            // 
            measureLookupCtrl.BackColor = Color.Transparent;
            measureLookupCtrl.Location = new Point(339, 126);
            measureLookupCtrl.MinimumSize = new Size(0, 23);
            measureLookupCtrl.Name = "measureLookupCtrl";
            measureLookupCtrl.ReadOnly = true;
            measureLookupCtrl.Size = new Size(261, 23);
            measureLookupCtrl.TabIndex = 8;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = measureLookupCtrl;
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new Point(333, 100);
            layoutControlItem5.MaxSize = new Size(0, 50);
            layoutControlItem5.MinSize = new Size(124, 50);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem5.Size = new Size(272, 50);
            layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem5.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem5.Text = "layoutControlItem5";
            layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem5.TextSize = new Size(93, 20);
            layoutControlItem5.TextToControlDistance = 0;
            // 
            // serialNumberLookupCtrl
            // 
            serialNumberLookupCtrl.BackColor = Color.Transparent;
            serialNumberLookupCtrl.Location = new Point(6, 176);
            serialNumberLookupCtrl.MinimumSize = new Size(0, 23);
            serialNumberLookupCtrl.Name = "serialNumberLookupCtrl";
            serialNumberLookupCtrl.ReadOnly = true;
            serialNumberLookupCtrl.Size = new Size(594, 23);
            serialNumberLookupCtrl.TabIndex = 9;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = serialNumberLookupCtrl;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new Point(0, 150);
            layoutControlItem6.MaxSize = new Size(0, 50);
            layoutControlItem6.MinSize = new Size(124, 50);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem6.Size = new Size(605, 50);
            layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem6.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem6.Text = "layoutControlItem6";
            layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem6.TextSize = new Size(93, 20);
            layoutControlItem6.TextToControlDistance = 0;
            // 
            // partiesLookupCtrl
            // 
            partiesLookupCtrl.BackColor = Color.Transparent;
            partiesLookupCtrl.Location = new Point(6, 226);
            partiesLookupCtrl.MinimumSize = new Size(0, 23);
            partiesLookupCtrl.Name = "partiesLookupCtrl";
            partiesLookupCtrl.ReadOnly = true;
            partiesLookupCtrl.Size = new Size(594, 23);
            partiesLookupCtrl.TabIndex = 10;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = partiesLookupCtrl;
            layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            layoutControlItem7.Location = new Point(0, 200);
            layoutControlItem7.MaxSize = new Size(0, 54);
            layoutControlItem7.MinSize = new Size(31, 54);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem7.Size = new Size(605, 54);
            layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem7.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem7.Text = "layoutControlItem7";
            layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem7.TextSize = new Size(93, 20);
            layoutControlItem7.TextToControlDistance = 0;
            // 
            // MaterialResourceEditForm
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            Name = "MaterialResourceEditForm";
            Size = new Size(605, 254);
            ((ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Same icons and form flags as the base form; only the Caption key differs, so the two forms
    /// show different titles.
    /// </summary>
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MaterialResource")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MaterialResource32")]
    [DetailForm]
    [FixHiDpiLayout]
    [Caption("Fenvolin_Main_MaterialResourceEditForm_PlannedMaterialResourceProperties")]
    public class PlannedMaterialResourceEditForm : MaterialResourceEditForm {
        /// <summary>
        /// Separate from the base class's private field of the same name; each class disposes its
        /// own.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The base constructor runs first and builds the whole panel; this adds only the
        /// container.
        /// </summary>
        public PlannedMaterialResourceEditForm() {
            // InitializeComponent is private in both classes, so this call reaches only this
            // class's version; the base version has already run inside the base constructor.
            InitializeComponent();
        }

        public PlannedMaterialResourceEditForm(IExtensibleApplication app)
            : base(app) {
            // Passes the application to the base form, whose constructor builds the inherited
            // panel before the container is created here.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the empty container that Dispose later releases.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
        }
    }
}
