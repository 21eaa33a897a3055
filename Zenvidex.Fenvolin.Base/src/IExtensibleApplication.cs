/*
 * Declares the host-side contracts a plug-in works with: the application object (data application,
 * theme, style, drag engine, plug-in manager, status text and wait cursor), the form manager,
 * image lists, resources, the ribbon manager and a tree of settings nodes. Settings flow as
 * follows: IExtensibleCustomSettings.GetNode yields a node, and IExtensibleFormSettings.Save and
 * Restore write and read one form's values through the node's StoreValue and RestoreValue. Forms
 * are requested from IExtensibleForms by a form-type string, and the Ex overloads also pass
 * IPlugInFormParams.
 */
using System;
using Zenvidex.Fenvolin.Base.Common;

//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//

namespace Zenvidex.Fenvolin.Base
{
	/// <summary>
	/// Central host object. Every plug-in receives it in IPlugIn.Connect, and
	/// IDragContext.ExtApplication points back to it during drag and drop.
	/// </summary>
	[Extension(true)]
	public interface IExtensibleApplication
	{
		/// <summary>
		/// 得到数据库应用程序
		/// </summary>
        Zenvidex.Fenvolin.Data.Application Application { get; }

		/// <summary>
		/// 主题
		/// </summary>
		IApplicationTheme Theme { get; set; }

		/// <summary>
		/// 样式
		/// </summary>
		ApplicationStyle Style { get; set; }

		/// <summary>
		/// 程序是否为第一次使用
		/// </summary>
		ApplicationUsage Usage { get; }

		/// <summary>
		/// 扩展应用程序的状态栏显示文本
		/// </summary>
		/// <param name="text"></param>
		void SetStatusText(string text);

		/// <summary>
		/// 等待光标
		/// </summary>
		/// <param name="on"></param>
		void SetWaitCursor(bool on);

		/// <summary>
		/// 拖动引擎
		/// </summary>
		IDragEngine DragEngine { get; }

		/// <summary>
		/// 插件管理器
		/// </summary>
		IPlugInManager PlugIns { get; }

		/// <summary>
		/// 执行事件
		/// </summary>
		event EventHandler<ExtensibleApplicationEventArgs> EventHandler;
	}

	/// <summary>
	/// 自定义设置
	/// </summary>
	public interface IExtensibleCustomSettings
	{
		/// <summary>
		/// Returns the settings node for an id. The node is the IExtensibleSettingsNode tree that
		/// form settings are saved into and restored from.
		/// </summary>
		IExtensibleSettingsNode GetNode(string nodeId);

		void ResetToDefaults();
	}

	/// <summary>
	/// 窗体设置接口
	/// </summary>
	public interface IExtensibleFormSettings
	{
		/// <summary>
		/// Writes this form's values into the given node. Restore reads them back from a node, so
		/// both must use the same value ids.
		/// </summary>
		void Save(IExtensibleSettingsNode formNode);

		/// <summary>
		/// 从结点恢复设置
		/// </summary>
		/// <param name="formNode"></param>
		void Restore(IExtensibleSettingsNode formNode);

		/// <summary>
		/// Takes no node, unlike Save and Restore, so it acts on the form's own settings.
		/// </summary>
		void Reset();

		/// <summary>
		/// String id for this form's settings, the same kind of key that settings nodes are looked
		/// up by.
		/// </summary>
		string SettingsId { get; }

		/// <summary>
		/// The node this form currently reads and writes.
		/// </summary>
		IExtensibleSettingsNode CurrentSettingsNode { get; }
	}

	/// <summary>
	/// 窗体管理者
	/// </summary>
    public interface IExtensibleForms
	{
		/// <summary>
		/// 显示窗体
		/// </summary>
		/// <param name="formType"></param>
		/// <param name="hidden"></param>
		/// <returns></returns>
		IPlugInForm GetForm(string formType, bool hidden);

		/// <summary>
		/// Form-type lookup like GetForm, but without the hidden flag.
		/// </summary>
		IPlugInForm GetNewForm(string formType);

		/// <summary>
		/// Like GetForm, but it also hands IPlugInFormParams to the form.
		/// </summary>
		IPlugInForm GetFormEx(string formType, IPlugInFormParams formParams, bool hidden);

		IPlugInForm GetNewFormEx(string formType, IPlugInFormParams formParams);


		/// <summary>
		/// 窗体是否已经被显示
		/// </summary>
		/// <param name="formType"></param>
		/// <param name="hidden"></param>
		/// <returns></returns>
		IPlugInForm FindForm(string formType, bool hidden);


		/// <summary>
		/// Takes the form object itself rather than a type string, so the caller must hold a
		/// reference obtained from one of the Get or Find methods.
		/// </summary>
		void RemoveForm(IPlugInForm form);


		void ClearForms();

		/// <summary>
		/// Shows a form that was obtained or created earlier. The overload below also sets its
		/// DockStyle.
		/// </summary>
		void ShowForm(IPlugInForm form);


		void ShowForm(IPlugInForm form, System.Windows.Forms.DockStyle dock);


		/// <summary>
		/// The form that currently has focus among the managed forms.
		/// </summary>
		IPlugInForm ActiveForm { get; }


		int Count { get; }


		/// <summary>
		/// Together with Count, gives positional access to all managed forms.
		/// </summary>
		IPlugInForm this[int index] { get; }


		System.Windows.Forms.Form MainForm { get; }

		/// <summary>
		/// Raised with ExtensibleFormsEventArgs. ExtensibleFormsEventType lists Custom, NewForm,
		/// CloseForm and HideForm.
		/// </summary>
		event EventHandler<ExtensibleFormsEventArgs> EventHandler;

		/// <summary>
		/// Returned as an array, separate from the indexer over all forms.
		/// </summary>
		IPlugInForm[] TopForms { get; }
	}

	/// <summary>
	/// 图片列表
	/// </summary>
	public interface IExtensibleImageList
	{
		/// <summary>
		/// 图片列表
		/// </summary>
		System.Drawing.Image this[int index] { get; }

		/// <summary>
		/// 图片的个数
		/// </summary>
		int Count { get; }

		/// <summary>
		/// 重排图片
		/// </summary>
		void Refresh();
	}

	/// <summary>
	/// Holds two image lists of fixed sizes, 16x16 and 32x32, each indexed by position.
	/// </summary>
	public interface IExtensibleImageLists
	{
		IExtensibleImageList Images16x16 { get; }

		IExtensibleImageList Images32x32 { get; }
	}

	/// <summary>
	/// Resources are keyed by plug-in id and resource name together, so two plug-ins can use the
	/// same resource name without clashing.
	/// </summary>
	public interface IExtensibleResources
	{
		/// <summary>
		/// 获取资源对象
		/// </summary>
		/// <param name="plugInId"></param>
		/// <param name="resourceName"></param>
		/// <returns></returns>
		object this[Guid plugInId, string resourceName] { get; }
	}

	/// <summary>
	/// Ribbon管理器
	/// </summary>
	public interface IExtensibleRibbonManager
	{
		/// <summary>
		/// Ribbon commands, pages, application menu, quick-access toolbar and status bar, all
		/// reached from one manager.
		/// </summary>
		IPlugInRibbonCommands Commands { get; }

		IPlugInRibbonPages Pages { get; }

		IPlugInApplicationMenu MainMenu { get; }

		IRibbonQuickAccessToolBar QuickAccessToolBar { get; }

		IStatusBar StatusBar { get; }

	}

	#region IExtensibleSettings

	/// <summary>
	/// Node in the settings tree. Each node holds named values (StoreValue, RestoreValue,
	/// RemoveValue) and named child nodes (AddNode, RemoveNode, the indexers). IsDifferentVersion
	/// compares a stored id against an assembly.
	/// </summary>
	public interface IExtensibleSettingsNode
	{
		/// <summary>
		/// 存值
		/// </summary>
		/// <param name="id"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		bool StoreValue(string id, object value);

		/// <summary>
		/// 提取值
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		object RestoreValue(string id);

		/// <summary>
		/// 重建值
		/// </summary>
		/// <param name="id"></param>
		/// <param name="binder"></param>
		/// <returns></returns>
		object RestoreValue(string id,
			System.Runtime.Serialization.SerializationBinder binder);

		/// <summary>
		/// 名字
		/// </summary>
		string Name { get; }

		/// <summary>
		/// 结点数量
		/// </summary>
		int Count { get; }

		/// <summary>
		/// 通过索引得到结点
		/// </summary>
		IExtensibleSettingsNode this[int index] { get; }

		/// <summary>
		/// 通过名字得到结点
		/// </summary>
		IExtensibleSettingsNode this[string name] { get; }

		/// <summary>
		/// 添加结点
		/// </summary>
		/// <param name="name"></param>
		IExtensibleSettingsNode AddNode(string name);

		/// <summary>
		/// 删除结点
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		bool RemoveNode(string name);

		/// <summary>
		/// 得到父结点
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		IExtensibleSettingsNode GetRootNode(string name);

		/// <summary>
		/// 是否是不同的版本
		/// </summary>
		/// <param name="id"></param>
		/// <param name="executingAssembly"></param>
		/// <returns></returns>
		bool IsDifferentVersion(string id, System.Reflection.Assembly executingAssembly);

		/// <summary>
		/// Names of the values stored on this node. Combined with RestoreValue, they let a caller
		/// read every value without knowing the ids in advance.
		/// </summary>
		IExtensibleSettingsValueNames ValueNames { get; }

		/// <summary>
		/// Removes one stored value by id, leaving child nodes untouched.
		/// </summary>
		void RemoveValue(string id);
	}

	/// <summary>
	/// Read-only list of value names, walked by index from 0 to Count - 1.
	/// </summary>
	public interface IExtensibleSettingsValueNames
	{
		int Count { get; }

		string this[int index] { get; }
	}

	#endregion

	#region 预留接口

	public interface IExtensibleStatusBar
	{
		/// <summary>
		/// Adds a status section identified by a Guid at a position with a width. RemoveSection
		/// takes the same Guid.
		/// </summary>
		void AddSection(Guid sectionId, int position, int width);

		void RemoveSection(Guid sectionId);
	}

	/// <summary>
	/// 工具条接口
	/// </summary>
	public interface IExtensibleToolBar
	{
		/// <summary>
		/// 添加工具条
		/// </summary>
		/// <param name="toolBarId"></param>
		/// <param name="position"></param>
		/// <param name="name"></param>
		void AddToolBar(Guid toolBarId, Guid position, string name);

		/// <summary>
		/// 删除工具条
		/// </summary>
		/// <param name="toolBarId"></param>
		void RemoveToolBar(Guid toolBarId);

		/// <summary>
		/// Places a button on the toolbar given by toolBarId at a position and ties it to a command
		/// through commandId. The button gets its own Guid for RemoveToolButton.
		/// </summary>
		void AddToolButton(Guid toolBarId, Guid toolButtonId, int position, Guid commandId);

		void RemoveToolButton(Guid toolButtonId);
	}

	/// <summary>
	/// Registry of IPlugInViewer objects. GetNewInstance creates a viewer form from a registered
	/// viewer's Guid.
	/// </summary>
	public interface IExtensibleViewers
	{
		/// <summary>
		/// 注册插件
		/// </summary>
		/// <param name="viewer"></param>
		void RegisterViewer(IPlugInViewer viewer);

		void UnregisterViewer(IPlugInViewer viewer);


		/// <summary>
		/// Returns a new IPlugInViewerForm for the viewer registered under that Guid.
		/// </summary>
		IPlugInViewerForm GetNewInstance(Guid id);


		int Count { get; }


		IPlugInViewer this[int index] { get; }


		IPlugInViewer this[Guid guid] { get; }

	}

	#endregion
}
