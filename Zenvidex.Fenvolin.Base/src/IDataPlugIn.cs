//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//
using Zenvidex.Fenvolin.Base.Common;

namespace Zenvidex.Fenvolin.Base
{
	/// <summary>
	/// 数据库插件
	/// </summary>
	[Extension]
	public interface IDataPlugIn : IPlugIn
	{
		/// <summary>
		/// 数据库应用程序上下文
		/// </summary>
        Zenvidex.Fenvolin.Data.Application DataApplicaton { get; }
	}
}
