/*
 * Shows one ribbon command record for editing as five stacked fields: form class, query notation,
 * custom object type, UID and a show-as-dialog check box. Both constructors call
 * InitializeComponent, which creates and places the editors. BindControls must run after that,
 * because it binds those editors to the data source. The designer leaves every editor writable,
 * and BindControls then makes the form class and query notation fields read-only.
 */
namespace Zenvidex.Fenvolin.Main
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;

    [CaptionAttribute("Fenvolin_Main_MainCommandEditForm_MainFormRibbonCommand")]
    [IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RibbonCommands")]
    [LargeIconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RibbonCommands32")]
    [FixHiDpiLayout]
    public class RibbonCommandEditForm : BaseEditForm
    {
        public RibbonCommandEditForm(IExtensibleApplication app)
            : base(app)
        {
            this.InitializeComponent();
        }

        public RibbonCommandEditForm()
        {
            this.InitializeComponent();
        }

        protected override void BindControls()
        {
            base.BindControls();

            // The direct cast throws if DataSource is another type, and a null DataSource fails at
            // the first property read below.
            RibbonCommandBizObject entity = (RibbonCommandBizObject)this.DataSource;
            this.formClassTextEditCtrl.Bind(entity.FormClassName);
            // This runs after Bind, so it overrides the ReadOnly = false set in
            // InitializeComponent; removing it makes the form class editable.
            this.formClassTextEditCtrl.ReadOnly = true;
            this.queryNotationTextEditCtrl.Bind(entity.QueryNotation);
            this.queryNotationTextEditCtrl.ReadOnly = true;
            this.customObjectTextEditCtrl.Bind(entity.CustomObjectTypeName);
            this.UIDTextEditCtrl.Bind(entity.UID);
            this.showAsDialogCheckEditCtrl.Bind(entity.ShowAsDialog);
        }

        /// <summary>
        /// The components container is released only when disposing is true, and it is skipped when
        /// null; the base class always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private IContainer components;

        #region Designer generated code

        #region private void InitializeComponent()

        /// <summary>
        /// The rows stack top to bottom at y = 0, 53, 106, 159 and 212: formClass, queryNotation,
        /// customObject, UID, then showAsDialog. The last row is 33 high with its caption hidden,
        /// so 212 + 33 = 245 matches the form height.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonCommandEditForm));
            this.formClassTextEditCtrl = new TextEditCtrl();
            this.layoutControlItem1 = new LayoutControlItem();
            this.queryNotationTextEditCtrl = new TextEditCtrl();
            this.layoutControlItem2 = new LayoutControlItem();
            this.customObjectTextEditCtrl = new TextEditCtrl();
            this.layoutControlItem4 = new LayoutControlItem();
            this.showAsDialogCheckEditCtrl = new CheckEditCtrl();
            this.layoutControlItem5 = new LayoutControlItem();
            this.UIDTextEditCtrl = new TextEditCtrl();
            this.layoutControlItem3 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.UIDTextEditCtrl);
            this.layoutControl.Controls.Add(this.showAsDialogCheckEditCtrl);
            this.layoutControl.Controls.Add(this.customObjectTextEditCtrl);
            this.layoutControl.Controls.Add(this.queryNotationTextEditCtrl);
            this.layoutControl.Controls.Add(this.formClassTextEditCtrl);
            this.layoutControl.Size = new System.Drawing.Size(429, 245);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem3});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(429, 245);
            // 
            // designSaveLayout
            // 
            this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // formClassTextEditCtrl
            // 
            this.formClassTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.formClassTextEditCtrl.Location = new System.Drawing.Point(6, 26);
            this.formClassTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.formClassTextEditCtrl.Name = "formClassTextEditCtrl";
            this.formClassTextEditCtrl.ReadOnly = false;
            this.formClassTextEditCtrl.Size = new System.Drawing.Size(418, 22);
            this.formClassTextEditCtrl.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.formClassTextEditCtrl;
            this.layoutControlItem1.CustomizationFormText = "formClass";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 53);
            this.layoutControlItem1.Name = "formClass";
            this.layoutControlItem1.Size = new System.Drawing.Size(429, 53);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "formClass";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            // 
            // queryNotationTextEditCtrl
            // 
            this.queryNotationTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.queryNotationTextEditCtrl.Location = new System.Drawing.Point(6, 79);
            this.queryNotationTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.queryNotationTextEditCtrl.Name = "queryNotationTextEditCtrl";
            this.queryNotationTextEditCtrl.ReadOnly = false;
            this.queryNotationTextEditCtrl.Size = new System.Drawing.Size(418, 22);
            this.queryNotationTextEditCtrl.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.queryNotationTextEditCtrl;
            this.layoutControlItem2.CustomizationFormText = "queryNotation";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 53);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 53);
            this.layoutControlItem2.Name = "queryNotation";
            this.layoutControlItem2.Size = new System.Drawing.Size(429, 53);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "queryNotation";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem2.TextToControlDistance = 0;
            // 
            // customObjectTextEditCtrl
            // 
            this.customObjectTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.customObjectTextEditCtrl.Location = new System.Drawing.Point(6, 132);
            this.customObjectTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.customObjectTextEditCtrl.Name = "customObjectTextEditCtrl";
            this.customObjectTextEditCtrl.ReadOnly = false;
            this.customObjectTextEditCtrl.Size = new System.Drawing.Size(418, 22);
            this.customObjectTextEditCtrl.TabIndex = 7;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.customObjectTextEditCtrl;
            this.layoutControlItem4.CustomizationFormText = "customObject";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 106);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(104, 53);
            this.layoutControlItem4.Name = "customObject";
            this.layoutControlItem4.Size = new System.Drawing.Size(429, 53);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "customObject";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem4.TextToControlDistance = 0;
            // 
            // showAsDialogCheckEditCtrl
            // 
            this.showAsDialogCheckEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.showAsDialogCheckEditCtrl.Location = new System.Drawing.Point(6, 218);
            this.showAsDialogCheckEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.showAsDialogCheckEditCtrl.Name = "showAsDialogCheckEditCtrl";
            this.showAsDialogCheckEditCtrl.ReadOnly = false;
            this.showAsDialogCheckEditCtrl.Size = new System.Drawing.Size(418, 22);
            this.showAsDialogCheckEditCtrl.TabIndex = 8;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.showAsDialogCheckEditCtrl;
            this.layoutControlItem5.CustomizationFormText = "showAsDialog";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 212);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 33);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(31, 33);
            this.layoutControlItem5.Name = "showAsDialog";
            this.layoutControlItem5.Size = new System.Drawing.Size(429, 33);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "showAsDialog";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // UIDTextEditCtrl
            // 
            this.UIDTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.UIDTextEditCtrl.Location = new System.Drawing.Point(6, 185);
            this.UIDTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.UIDTextEditCtrl.Name = "UIDTextEditCtrl";
            this.UIDTextEditCtrl.ReadOnly = false;
            this.UIDTextEditCtrl.Size = new System.Drawing.Size(418, 22);
            this.UIDTextEditCtrl.TabIndex = 9;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.UIDTextEditCtrl;
            this.layoutControlItem3.CustomizationFormText = "UID";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 159);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 53);
            this.layoutControlItem3.Name = "UID";
            this.layoutControlItem3.Size = new System.Drawing.Size(429, 53);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "UID";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem3.TextToControlDistance = 0;
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "RibbonCommandEditForm";
            this.Size = new System.Drawing.Size(429, 245);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private TextEditCtrl formClassTextEditCtrl;
        private LayoutControlItem layoutControlItem1;
        private TextEditCtrl queryNotationTextEditCtrl;
        private LayoutControlItem layoutControlItem2;
        private CheckEditCtrl showAsDialogCheckEditCtrl;
        private TextEditCtrl customObjectTextEditCtrl;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private TextEditCtrl UIDTextEditCtrl;
        private LayoutControlItem layoutControlItem3;

        #endregion
    }
}
