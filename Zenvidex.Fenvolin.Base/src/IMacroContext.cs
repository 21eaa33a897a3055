//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//
namespace Zenvidex.Fenvolin.Base
{
	/// <summary>
	/// Read-only counterpart of IDragContext. It has the same data application, extensible
	/// application, current item, data source, plug-in form and focused control, but no setters,
	/// Clear or Clone.
	/// </summary>
	public interface IMacroContext
	{
        Zenvidex.Fenvolin.Data.Application DataApplication { get; }

		IExtensibleApplication ExtApplication { get; }

		/// <summary>
		/// 当前指针的对象
		/// </summary>
        Zenvidex.Fenvolin.Data.BizObject CurrentItem { get; }

		/// <summary>
		/// 对象列表
		/// </summary>
        Zenvidex.Fenvolin.Data.BizObjectList DataSource { get; }

		IPlugInForm PlugInForm { get; }

		/// <summary>
		/// 当前焦点控件
		/// </summary>
		System.Windows.Forms.Control FocusedControl { get; }
	}
}
