using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// 直接操纵文本编辑的编辑控件。
	/// </summary>
	public class HotKeyEditCtrl: BaseEditCtrl
	{
		private HotKeyEditBox hotKeyEditBox;
#if !DESIGNER_VER    
        private System.ComponentModel.IContainer components;
#endif

		public HotKeyEditCtrl()
		{
#if !DESIGNER_VER
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.hotKeyEditBox.ShortcutIntChanged += new EventHandler(hotKeyEditBox_ShortcutIntChanged);
#endif
		}

		protected override Control MainControl
		{
			get{return hotKeyEditBox;}
		}

		/// <summary>
		/// 设置或获取 -表达控件是否是只读的，只读的控件不允许修改。
		/// </summary>
		public override bool ReadOnly
		{
			get
			{
				return hotKeyEditBox.Properties.ReadOnly;
			}
			set
			{
				base.ReadOnly = value;
				hotKeyEditBox.Properties.ReadOnly = value;
			}
		}

		private void hotKeyEditBox_ShortcutIntChanged(object sender, EventArgs e)
		{
			WriteValue();
		}


		#region 数据绑定
		/// <summary>
		/// 绑定数据属性。
		/// </summary>
		/// <param name="prop">绑定数据属性。</param>
		public override void Bind(Property prop)
		{
			base.Bind(prop);

			this.hotKeyEditBox.DataBindings.Clear();

			this.hotKeyEditBox.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.Never;
			this.hotKeyEditBox.DataBindings.Add("ShortcutInt", Property, "Value");
			this.hotKeyEditBox.Enabled = true;
		}

		/// <summary>
		/// 解除数据绑定。
		/// </summary>
		public override void UnBind()
		{
			base.UnBind();
			this.hotKeyEditBox.DataBindings.Clear();
			this.hotKeyEditBox.Enabled = false;
			this.hotKeyEditBox.ShortcutInt = 0;
		}

		/// <summary>
		/// 读取只读的控件属性。
		/// </summary>
		public override void ReadValue()
		{
			if (this.hotKeyEditBox.DataBindings.Count > 0)
			{	
				this.hotKeyEditBox.DataBindings[0].ReadValue();
			}
		}

		/// <summary>
		/// 写只写的控件属性。
		/// </summary>
		public override void WriteValue()
		{
			if (this.hotKeyEditBox.DataBindings.Count > 0)
			{	
				this.hotKeyEditBox.DataBindings[0].WriteValue();
			}
		}
		#endregion

		#region 资源处理和视图初始化
		public override void UpdateView()
		{
			base.UpdateView ();

			MinimumSize = Display.Scale(new System.Drawing.Size(100, 25));
			hotKeyEditBox.MinimumSize = MinimumSize;
			hotKeyEditBox.SetBounds(0,0,hotKeyEditBox.MinimumSize.Width, hotKeyEditBox.MinimumSize.Height);
		}

		public override int FixedHeight
		{
			get { return this.hotKeyEditBox.Height + 2; }
		}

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
			this.hotKeyEditBox = new HotKeyEditBox();
			((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
			this.SuspendLayout();
			// 
			// hotKeyEditBox
			// 
			this.hotKeyEditBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.hotKeyEditBox.Location = new System.Drawing.Point(0, 0);
			this.hotKeyEditBox.Name = "hotKeyEditBox";
			this.hotKeyEditBox.Size = new System.Drawing.Size(170, 20);
			this.hotKeyEditBox.TabIndex = 4;
			// 
			// HotKeyEditCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.hotKeyEditBox);
			this.Name = "HotKeyEditCtrl";
			this.Size = new System.Drawing.Size(170, 20);
			this.Controls.SetChildIndex(this.hotKeyEditBox, 0);
			this.Controls.SetChildIndex(this.picLock, 0);
			this.Controls.SetChildIndex(this.picEdited, 0);
			((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		#endregion

		
		
	}
}
