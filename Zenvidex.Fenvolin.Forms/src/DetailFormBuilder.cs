/*
 * Abstract base with no state: subclasses build the detail windows of an IPlugInMultiForm in
 * CreateDetailForms, given a master field name.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	// 【类】 DetailFormBuilder
	// 【说明】 用于创建明细窗体(Detail
	// Form)
	// 以 IPlugInMultiForm 为基础
	// 动态创建窗体之间的主子从关系

	public abstract class DetailFormBuilder
	{
		protected DetailFormBuilder() { }

		public abstract void CreateDetailForms(IPlugInMultiForm multiForm, string masterFieldName);
	}
}
