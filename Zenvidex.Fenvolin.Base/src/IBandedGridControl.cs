//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//
namespace Zenvidex.Fenvolin.Base
{
	/// <summary>
	/// 带Band的表格控件
	/// </summary>
	public interface IBandedGridControl : IGridControl
	{
		/// <summary>
		/// Bands that IGridColumn.Band refers to. Bands can nest through IGridBand.ParentBand, and
		/// BandLevel reports the depth.
		/// </summary>
		IGridBands Bands { get; }
	}
}
