/*
 * Edits a single bar code. The form holds one text editor in a layout item and, after the base
 * binding has run, binds it to the Code property of the BarCode data source.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using BaseForm = Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    // 条码编辑窗口父类。
    [DetailForm()]
    [Caption("Fenvolin_Main_LangId_BarCodeProperties")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "BarCode32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "BarCode")]
    [FixHiDpiLayout()]
    public class BarCodeEditForm : BaseForm.BaseEditForm
    {
        private TextEditCtrl barCodeTextEditCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        // 新建条码编辑窗口。
        public BarCodeEditForm()
        {
            InitializeComponent();
        }

        // 新建条码编辑窗口。
           // app: 应用程序框架实例，由框架传入。
        public BarCodeEditForm(IExtensibleApplication app)
            : base(app)
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataSource must be a BarCode, since it is cast to BarCode to reach Code.
        /// </summary>
        protected override void BindControls()
        {
            base.BindControls();

            this.barCodeTextEditCtrl.Bind(((BarCode)this.DataSource).Code);
        }

        /// <summary>
        /// The layout is built here and then restored from the layoutControl.Stream resource.
        /// </summary>
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarCodeEditForm));

            this.barCodeTextEditCtrl = new TextEditCtrl();

            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();

            this.SuspendLayout();

            this.layoutControl.Controls.Add(this.barCodeTextEditCtrl);
            this.layoutControl.Size = new System.Drawing.Size(340, 53);

            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(340, 53);

            this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("layoutControl.Stream")));

            this.barCodeTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.barCodeTextEditCtrl.Location = new System.Drawing.Point(6, 26);
            this.barCodeTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.barCodeTextEditCtrl.Name = "barCodeTextEditCtrl";
            this.barCodeTextEditCtrl.ReadOnly = false;
            this.barCodeTextEditCtrl.Size = new System.Drawing.Size(329, 22);
            this.barCodeTextEditCtrl.TabIndex = 4;

            this.layoutControlItem1.Control = this.barCodeTextEditCtrl;
            this.layoutControlItem1.CustomizationFormText = "Zenvidex.Fenvolin_Main_LangId_BarCode";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "Zenvidex.Fenvolin_Main_LangId_BarCode";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem1.Size = new System.Drawing.Size(340, 53);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Text = "Zenvidex.Fenvolin_Main_LangId_BarCode";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.Appearance.BackColor = System.Drawing.Color.Transparent;

            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.Name = "BarCodeEditForm";
            this.Size = new System.Drawing.Size(340, 53);

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);


        }
    }
}
