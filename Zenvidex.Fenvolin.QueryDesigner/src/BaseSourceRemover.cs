/*
 * Removes a data source from its owner's From collection and returns whether the collection
 * reported a removal.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using Zenvidex.Fenvolin.QB;
    using System.Collections.Generic;

    /// <summary>
    /// 数据来源项删除器
    /// </summary>
    internal class BaseSourceRemover : BaseObjectRemover
    {
        public override bool RemoveObject(object obj)
        {
            SourceBase sourceBase = (SourceBase)obj;
            return sourceBase.Owner.From.Remove(sourceBase);
        }
    }
}
