/*
 * Gives macros a read-only view of the plug-in window they run in. The window is fixed at
 * construction. The application, data application, current item and data source are looked up from
 * it on every read. Only FocusedControl can change later, and it starts as null.
 */
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	// 【类】 MacroContext
	// 【说明】 当前运行环境

	public class MacroContext : IMacroContext
	{
		#region 属性

		private IPlugInForm m_objPlugInForm;

		public IPlugInForm PlugInForm
		{
			get { return m_objPlugInForm; }
			private set { m_objPlugInForm = value; }
		}

		private Control m_objFocusedControl;

		public Control FocusedControl
		{
			get { return m_objFocusedControl; }
			set { m_objFocusedControl = value; }
		}

		public IExtensibleApplication ExtApplication
		{
			get { return (PlugInForm == null ? null : PlugInForm.ExtensibleApplication); }
		}

		public Data.Application DataApplication
		{
			get { return (PlugInForm == null ? null : PlugInForm.ExtensibleApplication.Application); }
		}

		public BizObject CurrentItem
		{
			get
			{
				// CurrentItem and DataSource both return null when the window is not an
				// IPlugInDataForm, so a macro must check for null even when a window exists.
				IPlugInDataForm objPlugInDataForm = PlugInForm as IPlugInDataForm;
				return (objPlugInDataForm == null ? null : objPlugInDataForm.CurrentItem);
			}
		}

		public BizObjectList DataSource
		{
			get
			{
				IPlugInDataForm objPlugInDataForm = PlugInForm as IPlugInDataForm;
				return (objPlugInDataForm == null ? null : objPlugInDataForm.DataSource);
			}
		}

		#endregion

		#region 构造函数和方法

		internal MacroContext(IPlugInForm currentForm)
		{
			this.FocusedControl = null;
			this.PlugInForm = currentForm;
		}

		#endregion
	}
}
