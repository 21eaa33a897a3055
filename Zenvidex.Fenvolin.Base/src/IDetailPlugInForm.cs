/*
 * Describes the named, typed parameters that a detail plug-in form accepts. They can be read by
 * index or by name, and Contains checks a name before the string indexer is used.
 */
using Zenvidex.Fenvolin.Data;

//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//
namespace Zenvidex.Fenvolin.Base
{
	/// <summary>
	/// A single parameter: its name and its ParamType.
	/// </summary>
	public interface IDetailPlugInFormParameter
	{
		string Name { get; }

		/// <summary>
		/// 参数的类型
		/// </summary>
		ParamType ParamType { get; }
	}

	public interface IDetailPlugInFormParameters
	{
		/// <summary>
		/// 参数的数量
		/// </summary>
		int Count { get; }

		/// <summary>
		/// 通过索引得到参数
		/// </summary>
		IDetailPlugInFormParameter this[int index] { get; }

		/// <summary>
		/// 通过参数名得到参数
		/// </summary>
		IDetailPlugInFormParameter this[string paramName] { get; }

		/// <summary>
		/// 是否包括参数名
		/// </summary>
		/// <param name="paramName"></param>
		/// <returns></returns>
		bool Contains(string paramName);
	}
}
