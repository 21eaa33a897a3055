/*
 * Supplies a DevExpress tree list whose column collection is the application's own collection
 * type, so callers get typed column access through Columns. A components container is created on
 * construction and disposed along with the control.
 */
namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// 内部使用的树表控件
	/// </summary>
	public class InternalTreeList : DevExpress.XtraTreeList.TreeList
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 构造内部符号树列表控件
		/// </summary>
		public InternalTreeList() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The base tree list calls this to build its column collection, and returning the custom
		/// type here is what lets the Columns property below cast successfully.
		/// </summary>
		protected override DevExpress.XtraTreeList.Columns.TreeListColumnCollection CreateColumns()
		{
			return new InternalTreeListColumnCollection(this);
		}

		/// <summary>
		/// 获取树列的集合
		/// </summary>
		[DevExpress.Utils.Serializing.XtraSerializableProperty(true, true, true)]
		public new InternalTreeListColumnCollection Columns
		{
			// The 'as' cast gives null if the base collection is of any other type.
			get { return base.Columns as InternalTreeListColumnCollection; }
		}

		/// <summary>
		/// 清理所有正在使用的资源
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region 设计器生成的代码		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
