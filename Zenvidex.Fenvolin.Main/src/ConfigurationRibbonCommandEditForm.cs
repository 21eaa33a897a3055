/*
 * Edits one ribbon command configuration record through six bound controls on a DevExpress layout.
 * InitializeComponent builds and places the controls. The main command lookup, the query notation
 * box, the custom object box and the dialog check box stack inside an inner group. The begin-group
 * and large-icon check boxes sit side by side beneath that group. BindControls then ties each
 * control to one property of the record held in DataSource.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Main
{
    [FixHiDpiLayout]
    [Caption("Fenvolin_Main_MainCommandEditForm_MainFormRibbonCommand")]
    public class ConfigurationRibbonCommandEditForm : BaseEditForm
    {
        /// <summary>
        /// 构造函数（接口模式）
        /// </summary>
        public ConfigurationRibbonCommandEditForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数（设计模式）
        /// </summary>
        public ConfigurationRibbonCommandEditForm()
        {
            InitializeComponent();
        }

        #region 窗口事件

        /// <summary>
        /// 绑定控件
        /// </summary>
        protected override void BindControls()
        {
            base.BindControls();

            // DataSource must hold a RibbonCommandConfiguration: any other type makes this cast
            // throw, and null makes the next line fail.
            RibbonCommandConfiguration RibbonCommand = (RibbonCommandConfiguration)DataSource;

            // InitializeComponent sets this lookup to read-only, so the linked main command is
            // shown here but cannot be changed on this form.
            this.mainCommandLookupCtrl.Bind(RibbonCommand.RibbonCommandID);
            this.queryNotationTextEditCtrl.Bind(RibbonCommand.QueryNotation);
            this.customObjectTextEditCtrl.Bind(RibbonCommand.CustomObjectTypeName);
            this.showAsDialogCheckEditCtrl.Bind(RibbonCommand.ShowAsDialog);
            this.beginGroupCheckEditCtrl.Bind(RibbonCommand.BeginGroup);
            this.largeIconCheckEditCtrl.Bind(RibbonCommand.LargeIcon);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region ISupportInitialize

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>

        private MainCommandLookupCtrl mainCommandLookupCtrl;
        /// <summary>
        /// Items 1, 4, 5 and 6 sit in layoutControlGroup1, which is 202 high; items 2 and 3 sit in
        /// Root at y 202 and split the 429 width as 214 plus 215.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private CheckEditCtrl beginGroupCheckEditCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private CheckEditCtrl showAsDialogCheckEditCtrl;
        private CheckEditCtrl largeIconCheckEditCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private TextEditCtrl customObjectTextEditCtrl;
        private TextEditCtrl queryNotationTextEditCtrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationRibbonCommandEditForm));
            this.mainCommandLookupCtrl = new MainCommandLookupCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.beginGroupCheckEditCtrl = new CheckEditCtrl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.largeIconCheckEditCtrl = new CheckEditCtrl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.showAsDialogCheckEditCtrl = new CheckEditCtrl();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.queryNotationTextEditCtrl = new TextEditCtrl();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.customObjectTextEditCtrl = new TextEditCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.customObjectTextEditCtrl);
            this.layoutControl.Controls.Add(this.queryNotationTextEditCtrl);
            this.layoutControl.Controls.Add(this.showAsDialogCheckEditCtrl);
            this.layoutControl.Controls.Add(this.largeIconCheckEditCtrl);
            this.layoutControl.Controls.Add(this.beginGroupCheckEditCtrl);
            this.layoutControl.Controls.Add(this.mainCommandLookupCtrl);
            this.layoutControl.Size = new System.Drawing.Size(429, 250);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlGroup1});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(429, 250);
            // 
            // designSaveLayout
            // 
            this.designSaveLayout.Stream = ((System.IO.Stream)(resources.GetObject("designSaveLayout.Stream")));
            // 
            // mainCommandLookupCtrl
            // 
            this.mainCommandLookupCtrl.BackColor = System.Drawing.Color.Transparent;
            this.mainCommandLookupCtrl.Location = new System.Drawing.Point(9, 29);
            this.mainCommandLookupCtrl.MinimumSize = new System.Drawing.Size(0, 23);
            this.mainCommandLookupCtrl.Name = "mainCommandLookupCtrl";
            this.mainCommandLookupCtrl.ReadOnly = true;
            this.mainCommandLookupCtrl.Size = new System.Drawing.Size(411, 24);
            this.mainCommandLookupCtrl.TabIndex = 4;
            this.mainCommandLookupCtrl.Value = ((object)(0L));
            this.mainCommandLookupCtrl.VirtualMappingName = "Self";
            this.mainCommandLookupCtrl.VirtualMode = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.mainCommandLookupCtrl;
            this.layoutControlItem1.CustomizationFormText = "主菜单命令:";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 54);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 54);
            this.layoutControlItem1.Name = "主菜单命令:";
            this.layoutControlItem1.Size = new System.Drawing.Size(421, 54);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "主菜单命令:";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            // 
            // beginGroupCheckEditCtrl
            // 
            this.beginGroupCheckEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.beginGroupCheckEditCtrl.Location = new System.Drawing.Point(5, 207);
            this.beginGroupCheckEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.beginGroupCheckEditCtrl.Name = "beginGroupCheckEditCtrl";
            this.beginGroupCheckEditCtrl.ReadOnly = false;
            this.beginGroupCheckEditCtrl.Size = new System.Drawing.Size(204, 23);
            this.beginGroupCheckEditCtrl.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.beginGroupCheckEditCtrl;
            this.layoutControlItem2.CustomizationFormText = "分割线";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 202);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 33);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(31, 33);
            this.layoutControlItem2.Name = "分割线";
            this.layoutControlItem2.Size = new System.Drawing.Size(214, 48);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "分割线";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // largeIconCheckEditCtrl
            // 
            this.largeIconCheckEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.largeIconCheckEditCtrl.Location = new System.Drawing.Point(219, 207);
            this.largeIconCheckEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.largeIconCheckEditCtrl.Name = "largeIconCheckEditCtrl";
            this.largeIconCheckEditCtrl.ReadOnly = false;
            this.largeIconCheckEditCtrl.Size = new System.Drawing.Size(205, 23);
            this.largeIconCheckEditCtrl.TabIndex = 6;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.largeIconCheckEditCtrl;
            this.layoutControlItem3.CustomizationFormText = "大图标";
            this.layoutControlItem3.Location = new System.Drawing.Point(214, 202);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 33);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(31, 33);
            this.layoutControlItem3.Name = "大图标";
            this.layoutControlItem3.Size = new System.Drawing.Size(215, 48);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "大图标";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(429, 202);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.showAsDialogCheckEditCtrl;
            this.layoutControlItem4.CustomizationFormText = "作为对话框";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 160);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 33);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(31, 33);
            this.layoutControlItem4.Name = "作为对话框";
            this.layoutControlItem4.Size = new System.Drawing.Size(421, 33);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "作为对话框";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // showAsDialogCheckEditCtrl
            // 
            this.showAsDialogCheckEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.showAsDialogCheckEditCtrl.Location = new System.Drawing.Point(9, 169);
            this.showAsDialogCheckEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.showAsDialogCheckEditCtrl.Name = "showAsDialogCheckEditCtrl";
            this.showAsDialogCheckEditCtrl.ReadOnly = false;
            this.showAsDialogCheckEditCtrl.Size = new System.Drawing.Size(411, 23);
            this.showAsDialogCheckEditCtrl.TabIndex = 7;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.queryNotationTextEditCtrl;
            this.layoutControlItem5.CustomizationFormText = "查询对话框:";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(104, 53);
            this.layoutControlItem5.Name = "查询对话框:";
            this.layoutControlItem5.Size = new System.Drawing.Size(421, 53);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "查询对话框:";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem5.TextToControlDistance = 0;
            // 
            // queryNotationTextEditCtrl
            // 
            this.queryNotationTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.queryNotationTextEditCtrl.Location = new System.Drawing.Point(9, 83);
            this.queryNotationTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.queryNotationTextEditCtrl.Name = "queryNotationTextEditCtrl";
            this.queryNotationTextEditCtrl.ReadOnly = false;
            this.queryNotationTextEditCtrl.Size = new System.Drawing.Size(411, 23);
            this.queryNotationTextEditCtrl.TabIndex = 8;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.customObjectTextEditCtrl;
            this.layoutControlItem6.CustomizationFormText = "自定义对象:";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 107);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(104, 53);
            this.layoutControlItem6.Name = "自定义对象:";
            this.layoutControlItem6.Size = new System.Drawing.Size(421, 53);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "自定义对象:";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(93, 20);
            this.layoutControlItem6.TextToControlDistance = 0;
            // 
            // customObjectTextEditCtrl
            // 
            this.customObjectTextEditCtrl.BackColor = System.Drawing.Color.Transparent;
            this.customObjectTextEditCtrl.Location = new System.Drawing.Point(9, 136);
            this.customObjectTextEditCtrl.MinimumSize = new System.Drawing.Size(0, 22);
            this.customObjectTextEditCtrl.Name = "customObjectTextEditCtrl";
            this.customObjectTextEditCtrl.ReadOnly = false;
            this.customObjectTextEditCtrl.Size = new System.Drawing.Size(411, 23);
            this.customObjectTextEditCtrl.TabIndex = 9;
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            // 
            // ConfigurationRibbonCommandEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ConfigurationRibbonCommandEditForm";
            this.Size = new System.Drawing.Size(429, 250);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
