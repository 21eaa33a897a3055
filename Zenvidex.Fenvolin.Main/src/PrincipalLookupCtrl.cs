/*
 * A lookup edit control whose lookup, once initialized, opens the arranged components list form
 * for picking. It names that form by its type name string rather than a Type. The designer
 * container made in InitializeComponent is released with the control.
 */
using System.ComponentModel;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// PrincipalLookupCtrl 是弹出 ArrangedComponentsListForArrangementForm 的查找控件。
	/// </summary>
	public class PrincipalLookupCtrl : LookupEditCtrl
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 默认的构造函数。
		/// </summary>
		public PrincipalLookupCtrl()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 初始化详细内容
		/// </summary>
		protected override void InitializeLookup()
		{
			base.InitializeLookup();
			// The base setup runs first, then this choice of form replaces whatever lookup form
			// the base may have set.
			this.LookupFormType = typeof(Main.ArrangedComponentsForm).ToString();
		}
		
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base dispose always runs, after the own container is released, even when
			// disposing is false.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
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
