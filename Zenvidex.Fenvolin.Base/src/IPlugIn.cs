/*
 * Declares the contract every plug-in implements: a Guid id, descriptive strings, and Connect and
 * Disconnect. Connect receives the IExtensibleApplication, through which the plug-in reaches
 * forms, the drag engine and the plug-in manager.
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
	[Extension]
	public interface IPlugIn
	{
		/// <summary>
		/// 插件的ID
		/// </summary>
		Guid Id { get; }

		/// <summary>
		/// 连接插件
		/// </summary>
		/// <param name="application"></param>
		void Connect(IExtensibleApplication application);

		/// <summary>
		/// 断开插件
		/// </summary>
		void Disconnect();

		/// <summary>
		/// Takes another plug-in's Guid, the same kind of value that Id exposes, and answers with a
		/// bool.
		/// </summary>
		bool ConnectAfter(Guid plugInId);

		/// <summary>
		/// 插件的标题
		/// </summary>
		string Title { get; }

		/// <summary>
		/// 插件的描述
		/// </summary>
		string Description { get; }

		/// <summary>
		/// 版本号
		/// </summary>
		string Version { get; }

		/// <summary>
		/// 提供者
		/// </summary>
		string Provider { get; }

		/// <summary>
		/// 版权
		/// </summary>
		string Copyright { get; }

		/// <summary>
		/// 注册商标
		/// </summary>
		string Trademark { get; }

		/// <summary>
		/// 程序集
		/// </summary>
		string Assembly { get; }
	}
}
