/*
 * Dialog that edits a tree node's name through a single text box, which is bound to the data
 * source's display-role property; the dialog title is the data source's caption. When a new node
 * is applied, it is first given a fresh GUID string in its NodeGuid property, so every new node
 * gets its own identifier while existing nodes keep theirs.
 */
using System;
using System.ComponentModel;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// 节点编辑窗口
    /// </summary>
    [IconResource(@"{D6D253FF-113F-4db1-A2E4-54292374E41A}", @"Folder")]
    [FixHiDpiLayout]
    public class NodeEditForm : BaseEditForm
    {
        private IContainer components;
        private TextEditCtrl txtName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary>
        /// 构造函数
        /// </summary>
        public NodeEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="app">扩展应用</param>
        public NodeEditForm(IExtensibleApplication app)
            : base(app)
        {
            // Passes the extensible application on to the base form.
            InitializeComponent();
        }

        /// <summary>
        /// 绑定控件
        /// </summary>
        protected override void BindControls()
        {
            base.BindControls();

            Text = DataSource.Caption;

            Property prop = DataSource[PropertyRole.Caption];
            // Without a display-role property the text box stays unbound and no caption handler is
            // attached.
            if (prop != null)
            {
                txtName.Bind(prop);
                txtName.EventHandler += TxtName_EventHandler;
            }
        }

        /// <summary>
        /// 文本编辑框事件触发
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">事件参数</param>
        private static void TxtName_EventHandler(object sender, EditCtrlEventArgs e)
        {
            // Only caption requests are answered, with the label passed through Translate; other
            // event types are left as they came.
            if (e.EventType == EditCtrlEventType.Caption)
            {
                e.Caption = (string)(Translate)@"节点名称";
            }
        }

        /// <summary>
        /// 应用结果
        /// </summary>
        /// <returns>是或否</returns>
        public override bool Apply()
        {
            if (DataSource.IsNewItem)
            {
                Property prop = DataSource[@"NodeGuid"];
                if (prop != null)
                {
                    // The GUID is set before base.Apply so it is in place when the base class
                    // applies the data source; a missing NodeGuid property is skipped.
                    prop.AsString = Guid.NewGuid().ToString();
                }
            }

            return base.Apply();
        }

        #region Component Designer generated code

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodeEditForm));
            this.txtName = new Zenvidex.Fenvolin.Forms.TextEditCtrl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.txtName);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.OptionsItemText.TextToControlDistance = 0;
            this.Root.Size = new System.Drawing.Size(234, 45);
            // 
            // designSaveLayout
            // 
            resources.ApplyResources(this.designSaveLayout, "designSaveLayout");
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtName;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(234, 45);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(27, 20);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = true;
            // 
            // NodeEditForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Name = "NodeEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
