using System;
using System.ComponentModel;
using System.Runtime;
using System.Security.Permissions;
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
	/// 拖动上下文
	/// </summary>
	public interface IDragContext
	{
        /// <summary>
		/// 数据库应用程序上下文
		/// </summary>
        Zenvidex.Fenvolin.Data.Application DataApplication { get; set; }

        /// <summary>
		/// 扩展应用程序上下文
		/// </summary>        
        IExtensibleApplication ExtApplication { get; set; }

        /// <summary>
		/// 当前选中的对象
		/// </summary>
        Zenvidex.Fenvolin.Data.BizObject CurrentItem { get; set; }

        /// <summary>
		/// 对象们
		/// </summary>
        Zenvidex.Fenvolin.Data.BizObjectList DataSource { get; set; }

		/// <summary>
		/// 窗体对应的插件
		/// </summary>
		IPlugInForm PlugInForm { get; set; }

		/// <summary>
		/// 当前选中的窗体
		/// </summary>
		System.Windows.Forms.Control FocusedControl { get; set; }

		/// <summary>
		/// 所有方法都可以接受
		/// </summary>
		bool AcceptAllMethods { get; set; }

		/// <summary>
		/// 清除信息
		/// </summary>
		void Clear();

		/// <summary>
		/// 复制自己
		/// </summary>
		/// <returns></returns>
		IDragContext Clone();
	}

	/// <summary>
	/// 拖动引擎
	/// </summary>
	public interface IDragEngine
	{
        /// <summary>
		/// 在拖动方法信息中找到优先级最高的方法
		/// </summary>
		/// <param name="dragContext"></param>
		/// <param name="dragObject"></param>
		/// <returns></returns>
		bool Accept(IDragContext dragContext, IDragObject dragObject);

        /// <summary>
		/// 得到所有拖动方法
		/// </summary>
		/// <param name="dragContext"></param>
		/// <param name="dragObject"></param>
		/// <returns></returns>
		IDragMethod[] GetAcceptMethods(IDragContext dragContext, IDragObject dragObject);

        /// <summary>
		/// 从剪切板需求拖动对象
		/// </summary>
		/// <param name="cached"></param>
		/// <returns></returns>
        IDragObject DragObjectFromClipboard(bool cached);

        /// <summary>
		/// 需求串行化拖动对象
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		IDragObject DragObjectFromSerializedObject(object obj);

        /// <summary>
		/// 创建拖动对象
		/// </summary>
		/// <param name="dataSource"></param>
		/// <param name="selectedItems"></param>
		/// <param name="dragActions"></param>
		/// <param name="formId"></param>
		/// <returns></returns>
        IDragObject CreateDragObject(Zenvidex.Fenvolin.Data.BizObjectList dataSource, Zenvidex.Fenvolin.Data.BizObject[] selectedItems, DragAction dragActions, Guid formId);

		/// <summary>
		/// 拖动方法信息
		/// </summary>
		IDragMethodInfo[] Items { get; }
	}

	/// <summary>
	/// 拖动方法信息
	/// </summary>
	public interface IDragMethodInfo
	{
        /// <summary>
		/// 激活
		/// </summary>
		bool Enabled { get; set; }

        /// <summary>
		/// 优先级
		/// </summary>
		int Priority { get; set; }

        /// <summary>
		/// 拖动方法
		/// </summary>
		IDragMethod DragMethod { get; }
	}

	/// <summary>
	/// 拖动信息
	/// </summary>
	public interface IDragInfo
	{
         /// <summary>
		/// 数据源服务器名称
		/// </summary>
		string ServerName { get; }

        /// <summary>
        /// 数据源数据库名称
        /// </summary>
        string DatabaseName { get; }

        /// <summary>
		/// 产品版本
		/// </summary>
		string ProductVersion { get; }

        /// <summary>
		/// 拖动对象的ID
		/// </summary>
		Guid ID { get; }

        /// <summary>
		/// 拖动对象的表单ID
		/// </summary>
		Guid FormID { get; }

        /// <summary>
		/// 拖动对象的类名
		/// </summary>
		string ClassName { get; }

        /// <summary>
		/// 拖动对象的数量
		/// </summary>
		long Count { get; }

        /// <summary>
		/// 拖动对象的拖动类型
		/// </summary>
		DragAction Action { get; }

        /// <summary>
		/// 数据源的哈希索引，调用对象集的GetHashCode方法得到
		/// </summary>
		int DataSourceHashCode { get; }

        /// <summary>
		/// 拖动的时间
		/// </summary>
		DateTime CreateTime { get; }
	}

	/// <summary>
	/// 拖动方法
	/// </summary>
	[Extension]
	public interface IDragMethod
	{
        /// <summary>
		/// 拖动方法的ID
		/// </summary>
		Guid Id { get; }

        /// <summary>
		/// 标题
		/// </summary>
		string Caption { get; }

        /// <summary>
		/// 描述
		/// </summary>
		string Description { get; }

        /// <summary>
		/// 拖动方法是否可以接受拖动对象
		/// </summary>
		bool Accept(IDragContext dragContext, IDragObject dragObject);

        /// <summary>
		/// 行使
		/// </summary>
		bool Execute(IDragContext dragContext, IDragObject dragObject);
	}

	/// <summary>
	/// 拖动对象
	/// </summary>
	public interface IDragObject
	{
         /// <summary>
		/// 拖动对象的拖动信息
		/// </summary>
		IDragInfo Info { get; }

        /// <summary>
		/// 属性对象集
		/// </summary>
        Zenvidex.Fenvolin.Data.BizObjectList DataSource { get; }

        /// <summary>
		/// 将拖动对象的信息保存到剪贴板
		/// </summary>
		void SaveToClipboard();

        /// <summary>
		/// 将拖动对象的信息保存在串行化对象中
		/// </summary>
		/// <returns></returns>
		object SaveToSerializableObject();

        /// <summary>
		/// 改变拖动操作
		/// </summary>
		/// <param name="action"></param>
		void ChangeAction(DragAction action);
	}
}
