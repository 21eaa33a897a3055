//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//
namespace Zenvidex.Fenvolin.Base
{
    /// <summary>
    /// 数据导出接口
    /// </summary>
    public interface IDataExport
    {
        /// <summary>
        /// 指定的导出格式是否被支持
        /// </summary>
        /// <param name="format">指定的导出格式</param>
        /// <returns></returns>
        bool IsFormatSupported(ExportFormat format);

        /// <summary>
        /// 导出数据到指定的格式
        /// </summary>
        /// <param name="format"></param>
        /// <param name="fileName">指定路径的文件名</param>
        void ExportTo(ExportFormat format, string fileName);
    }
}
