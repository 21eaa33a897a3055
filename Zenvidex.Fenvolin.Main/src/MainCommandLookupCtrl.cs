/*
 * Looks up menu commands through RibbonCommandsGridForm. Its only extra state is the designer
 * container, which Dispose releases when disposing and when the container was created.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
    public class MainCommandLookupCtrl : LookupEditCtrl
	{
		#region  设计器支持成员
		private System.ComponentModel.IContainer components = null;
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		#endregion

		public MainCommandLookupCtrl()
			: base()
		{
			InitializeComponent();
		}

		protected override void InitializeLookup()
		{
			base.InitializeLookup();

			// Assigned after the base initialization, so this form type replaces any value the
			// base sets.
			LookupFormType = typeof(RibbonCommandsGridForm).ToString();
		}
	}
}
