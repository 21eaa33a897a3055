namespace Zenvidex.Fenvolin.Forms
{
    using System.Drawing;
    using System.Windows.Forms;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;

    /// <summary>
    /// TextEditCtrl 的摘要说明。
    /// </summary>
    public class TextEditCtrl : BaseEditCtrl
    {

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 创建一个字符串编辑器控件。
        /// </summary>
        public TextEditCtrl()
        {
            InitializeComponent();
        }

        #region Define controls

        /// <summary>
        /// 文本框控件。
        /// </summary>
        protected DevExpress.XtraEditors.ButtonEdit txtEdit;

        #endregion

        #region Override

        /// <summary>
        /// 获取控件的主控件。
        /// </summary>
        protected override System.Windows.Forms.Control MainControl
        {
            get { return this.txtEdit; }
        }

        /// <summary>
        /// 获取或设置一个值，表示此字符串编辑器控件是否为只读。
        /// </summary>
        public override bool ReadOnly
        {
            get { return this.txtEdit.Properties.ReadOnly; }
            set 
            {
                base.ReadOnly = value;
                this.txtEdit.Properties.ReadOnly = value;
            }
        }

        /// <summary>
        /// 获取文本控件的遮罩属性。
        /// </summary>
        public MaskProperties	Mask
        {
            get
            {
                return this.txtEdit.Properties.Mask;
            }
        }

        /// <summary>
        /// 绑定字段字符型数据属性。
        /// </summary>
        /// <param name="prop"></param>
        public override void Bind(Property prop)
        {
            base.Bind(prop);
			this.txtEdit.DataBindings.Clear();
			// 追加禁止光标离开DB事件检查的设定
			this.txtEdit.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
			this.txtEdit.DataBindings.Add( "EditValue", this.Property, "Value" );
			this.txtEdit.Enabled = true;
		}

        /// <summary>
        /// 解除字段字符型数据属性绑定。
        /// </summary>
        public override void UnBind()
        {
            base.UnBind();
            this.txtEdit.DataBindings.Clear();
            this.txtEdit.Enabled = false;
            this.txtEdit.EditValue = string.Empty;
        }

        /// <summary>
        /// 从数据库中读取字段值。
        /// </summary>
        public override void ReadValue()
        {
            if (this.txtEdit.DataBindings.Count > 0)
                this.txtEdit.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// 将字段值写入数据库。
        /// </summary>
        public override void WriteValue()
        {
            if (this.txtEdit.DataBindings.Count > 0)
                this.txtEdit.DataBindings[0].WriteValue();
        }

        /// <summary>
        /// 获取字符编辑器控件的固定高度。
        /// </summary>
        public override int FixedHeight
        {
            get { return txtEdit.Height + 2; }
        }

        /// <summary>
        /// 清除正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        #region 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.txtEdit = new DevExpress.XtraEditors.ButtonEdit();
			((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// txtEdit
			// 
			this.txtEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.txtEdit.Location = new System.Drawing.Point(0, 0);
			this.txtEdit.Name = "txtEdit";
			this.txtEdit.Size = new System.Drawing.Size(233, 20);
			this.txtEdit.TabIndex = 2;
			// 
			// TextEditCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.txtEdit);
			this.Name = "TextEditCtrl";
			this.Size = new System.Drawing.Size(233, 20);
			this.Controls.SetChildIndex(this.picLock, 0);
			this.Controls.SetChildIndex(this.txtEdit, 0);
			((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEdit.Properties)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion
    }
}
