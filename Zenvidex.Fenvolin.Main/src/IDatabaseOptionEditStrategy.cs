using System.Collections.Generic;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// 数据库字段编辑策略
    /// </summary>
    public interface IDatabaseOptionEditStrategy
    {
        /// <summary>
        /// 选项标题
        /// </summary>
        string Caption { get;}

        /// <summary>
        /// 选项值
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// 选项值格式
        /// </summary>
        IDictionary<object,ValueText> Values { get; }

        /// <summary>
        /// 是否允许编辑
        /// </summary>
        bool AllowEdit { get; }
    }
}
