using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// 操纵二进制编辑的编辑控件。
	/// </summary>
	public class HexEditCtrl: BaseEditCtrl
	{
		protected HexEdit txtEdit;
#if !DESIGNER_VER
		private System.ComponentModel.IContainer components;
#endif

		public HexEditCtrl()
		{
#if !DESIGNER_VER
			InitializeComponent();
#endif
		}

		/// <summary>
		/// 设置或获取 -表达控件是否是只读的，只读的控件不允许修改。
		/// </summary>
		public override bool ReadOnly
		{
			get
			{
				return txtEdit.Properties.ReadOnly;
			}
			set
			{
				base.ReadOnly = value;
				txtEdit.Properties.ReadOnly = value;
			}
		}

		public DevExpress.XtraEditors.Mask.MaskProperties Mask
		{
			get
			{
				return txtEdit.Properties.Mask;
			}
		}

		protected override Control MainControl
		{
			get{return txtEdit;}
		}

		#region 数据绑定
		/// <summary>
		/// 绑定数据属性。
		/// </summary>
		/// <param name="prop">绑定数据属性。</param>
		public override void Bind(Property prop)
		{
			base.Bind(prop);

			this.txtEdit.DataBindings.Clear();

			this.txtEdit.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
			this.txtEdit.DataBindings.Add("EditValue", Property, "Value", true, DataSourceUpdateMode.Never, null, "X");
			this.txtEdit.Enabled = true;
		}

		/// <summary>
		/// 解除数据绑定。
		/// </summary>
		public override void UnBind()
		{
			base.UnBind();
			this.txtEdit.DataBindings.Clear();
			this.txtEdit.Enabled = false;
			this.txtEdit.EditValue = "";
		}

		/// <summary>
		/// 读取只读的控件属性。
		/// </summary>
		public override void ReadValue()
		{
			if (this.txtEdit.DataBindings.Count > 0)
			{	
				this.txtEdit.DataBindings[0].ReadValue();
			}
		}

		/// <summary>
		/// 写只写的控件属性。
		/// </summary>
		public override void WriteValue()
		{
			if (this.txtEdit.DataBindings.Count > 0)
			{	
				this.txtEdit.DataBindings[0].WriteValue();
			}
		}
		#endregion

		#region 资源处理和视图初始化

		/// <summary>
		/// 释放所有使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.txtEdit = new HexEdit();
			((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// txtEdit
			// 
			this.txtEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtEdit.Location = new System.Drawing.Point(0, 0);
			this.txtEdit.Name = "txtEdit";
			this.txtEdit.Properties.DisplayFormat.FormatString = "X";
			this.txtEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtEdit.Properties.EditFormat.FormatString = "X";
			this.txtEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtEdit.Size = new System.Drawing.Size(233, 20);
			this.txtEdit.TabIndex = 2;
			// 
			// HexEditCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.txtEdit);
			this.Name = "HexEditCtrl";
			this.Size = new System.Drawing.Size(233, 20);
			this.Controls.SetChildIndex(this.picLock, 0);
			this.Controls.SetChildIndex(this.txtEdit, 0);
			((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		#endregion

	}
}
