using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// 图象列表编辑控件。
	/// </summary>
	public class ImageComboBoxEditCtrl: BaseEditCtrl
	{
		private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBox;
#if !DESIGNER_VER
		private System.ComponentModel.IContainer components;
#endif

		public ImageComboBoxEditCtrl()
		{
#if !DESIGNER_VER
			InitializeComponent();
#endif
			imageComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			imageComboBox.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(null, null, -1));
		}

		public object ImageList
		{
			get{return imageComboBox.Properties.SmallImages;}
			set{imageComboBox.Properties.SmallImages = value;}
		}

		protected override Control MainControl
		{
			get{return imageComboBox;}
		}

		/// <summary>
		/// 设置或获取 -表达控件是否是只读的，只读的控件不允许修改。
		/// </summary>
		public override bool ReadOnly
		{
			get
			{
				return imageComboBox.Properties.ReadOnly;
			}
			set
			{
				base.ReadOnly = value;
				imageComboBox.Properties.ReadOnly = value;
			}
		}

	
		#region 视图操作
		public void AddItem(string description, object value, int imageIndex)
		{
			imageComboBox.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(description, value, imageIndex));
		}
		#endregion

		#region 数据绑定
		/// <summary>
		/// 绑定数据属性。
		/// </summary>
		/// <param name="prop">绑定数据属性。</param>
		public override void Bind(Property prop)
		{
			base.Bind(prop);

			this.imageComboBox.DataBindings.Clear();

			this.imageComboBox.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
			this.imageComboBox.DataBindings.Add("EditValue", Property, "Value");
			this.imageComboBox.Enabled = true;
		
		}

		/// <summary>
		/// 解除数据绑定。
		/// </summary>
		public override void UnBind()
		{
			base.UnBind();
			this.imageComboBox.DataBindings.Clear();
			this.imageComboBox.EditValue = "";
			
		}

		/// <summary>
		/// 读取只读的控件属性。
		/// </summary>
		public override void ReadValue()
		{
			if (this.imageComboBox.DataBindings.Count > 0)
			{	
				this.imageComboBox.DataBindings[0].ReadValue();
			}
		}

		/// <summary>
		/// 写只写的控件属性。
		/// </summary>
		public override void WriteValue()
		{
			if (this.imageComboBox.DataBindings.Count > 0)
			{	
				this.imageComboBox.DataBindings[0].WriteValue();
			}
		}
		#endregion

		#region 资源处理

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
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.imageComboBox = new DevExpress.XtraEditors.ImageComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imageComboBox
            // 
            this.imageComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.imageComboBox.Location = new System.Drawing.Point(0, 0);
            this.imageComboBox.Name = "imageComboBox";
            this.imageComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.imageComboBox.Size = new System.Drawing.Size(233, 20);
            this.imageComboBox.TabIndex = 4;
            // 
            // ImageComboBoxEditCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.imageComboBox);
            this.Name = "ImageComboBoxEditCtrl";
            this.Size = new System.Drawing.Size(233, 22);
            this.Controls.SetChildIndex(this.imageComboBox, 0);
            this.Controls.SetChildIndex(this.picLock, 0);
            this.Controls.SetChildIndex(this.picEdited, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBox.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


		#endregion

	
	}
}
