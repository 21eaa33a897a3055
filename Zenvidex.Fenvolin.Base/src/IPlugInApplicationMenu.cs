using System;

//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//
namespace Zenvidex.Fenvolin.Base
{
	/// <summary>
	/// 主菜单
	/// </summary>
	public interface IPlugInApplicationMenu
	{
		/// <summary>
		/// 添加命令
		/// </summary>
		/// <param name="itemId"></param>
		/// <param name="beforeItemId"></param>
		/// <param name="beginGroup"></param>
		void AddCommand(Guid itemId, Guid beforeItemId, bool beginGroup);

		/// <summary>
		/// 添加命令
		/// </summary>
		/// <param name="itemId"></param>
		/// <param name="beforeItemId"></param>
		/// <param name="beginGroup"></param>
		void AddCommand(Guid itemId, string beforeItemId, bool beginGroup);

		/// <summary>
		/// 添加命令
		/// </summary>
		/// <param name="itemId"></param>
		/// <param name="beforeItemId"></param>
		/// <param name="beginGroup"></param>
		void AddCommand(string itemId, Guid beforeItemId, bool beginGroup);

		/// <summary>
		/// 添加命令
		/// </summary>
		/// <param name="itemId"></param>
		/// <param name="beforeItemId"></param>
		/// <param name="beginGroup"></param>
		void AddCommand(string itemId, string beforeItemId, bool beginGroup);

		/// <summary>
		/// 删除命令
		/// </summary>
		/// <param name="itemId"></param>
		void RemoveCommand(Guid itemId);

		/// <summary>
		/// 删除命令
		/// </summary>
		/// <param name="itemId"></param>
		void RemoveCommand(string itemId);

		/// <summary>
		/// 得到命令
		/// </summary>
		IPlugInRibbonCommand this[Guid itemId] { get; }

		/// <summary>
		/// 得到命令
		/// </summary>
		IPlugInRibbonCommand this[int index] { get; }

		/// <summary>
		/// 得到命令
		/// </summary>
		IPlugInRibbonCommand this[string itemId] { get; }

		/// <summary>
		/// 命令总数
		/// </summary>
		int Count { get; }
	}
}
