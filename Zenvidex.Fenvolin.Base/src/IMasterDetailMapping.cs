//
// 注意：
//
//     改变这里的命名空间名称可能影响到它们在独立版本中的更新。改变这个文件
//     的路径和文件名的影响会更少。
//
namespace Zenvidex.Fenvolin.Base
{
    /// <summary>
    /// 主从单据的连接方式
    /// </summary>
    public interface IMasterDetailMapping
    {
        /// <summary>
        /// One mapping pairs a single master field with a single detail field. A master-detail link
        /// can hold several mappings, collected in IMasterDetailMappings.
        /// </summary>
        string MasterFieldName { get; }
        string DetailFieldName { get; }
    }

    /// <summary>
    /// Master-Detail Bill 
    /// </summary>
    public interface IMasterDetailMappings
    {
        /// <summary>
        /// Add returns the new mapping. Remove works by position, not by field name, so an index
        /// has to be found through Count and the indexer first.
        /// </summary>
        IMasterDetailMapping Add(string masterFieldName, string detailFieldName);
        void Remove(int index);
        void Clear();

        int Count { get; }
        IMasterDetailMapping this[int index] { get; }
    }
}
