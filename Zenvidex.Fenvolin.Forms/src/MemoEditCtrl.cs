/*
 * Edits a long text value: a multi-line editor bound straight to the property's AsString. Every
 * change is pushed to the property as soon as it happens, and UnBind disables and empties the
 * editor until the next Bind.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Resources;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraBars;
using System.ComponentModel;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// MemoEditCtrl 长文本编辑控件,继承BaseEditCtrl,添加了DevExpress.MemoEdit内容编辑控件。
	/// </summary>
	public class MemoEditCtrl : BaseEditCtrl
	{
		private System.ComponentModel.IContainer components = null;

		private MemoEdit memoEdit;

		public MemoEditCtrl(): base()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		protected override Control MainControl
		{
			get
			{
				return this.memoEdit;
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return this.memoEdit.Properties.ReadOnly;
			}
			set
			{
				// Unlike the lookup control, this also sets the base read-only state, not just the
				// inner editor's.
				base.ReadOnly = value;
				this.memoEdit.Properties.ReadOnly = value;
			}
		}

		/// <summary> 
		/// 绑定属性数据。
		/// </summary>
		/// <param name="prop">要绑定的属性。</param>
		public override void Bind(Property prop)
		{
			base.Bind (prop);
			this.memoEdit.DataBindings.Clear();
			// OnPropertyChanged writes each edit to AsString at once instead of waiting for
			// validation.
			this.memoEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
			this.memoEdit.DataBindings.Add("Text",this.Property,"AsString");
			this.memoEdit.Enabled = true;
		}

		/// <summary>
		/// 解除数据绑定。
		/// </summary>
		public override void UnBind()
		{
			base.UnBind();
			this.memoEdit.DataBindings.Clear();
			this.memoEdit.Enabled = false;
			// Empties the text left over from the previously bound record.
			this.memoEdit.EditValue = "";
		}

		public override void ReadValue()
		{
			// Works only on the first binding, and does nothing when unbound.
			if(this.memoEdit.DataBindings.Count > 0)
				this.memoEdit.DataBindings[0].ReadValue();
		}

		public override void WriteValue()
		{
			if(this.memoEdit.DataBindings.Count > 0)
				this.memoEdit.DataBindings[0].WriteValue();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoEditCtrl));
			this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// memoEdit
			// 
			resources.ApplyResources(this.memoEdit, "memoEdit");
			this.memoEdit.Name = "memoEdit";
			// 
			// MemoEditCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.memoEdit);
			this.Name = "MemoEditCtrl";
			this.Controls.SetChildIndex(this.picEdited, 0);
			this.Controls.SetChildIndex(this.memoEdit, 0);
			this.Controls.SetChildIndex(this.picLock, 0);
			((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
