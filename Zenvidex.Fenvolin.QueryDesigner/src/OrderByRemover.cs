/*
 * Removes a sort item from its owner's OrderBy collection and returns the collection's Remove
 * result.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using Zenvidex.Fenvolin.QB;
    using System.Collections.Generic;

    /// <summary>
    /// 排序删除器
    /// </summary>
    internal class OrderByRemover : BaseObjectRemover
    {
        public override bool RemoveObject(object obj)
        {
            OrderByItem item = (OrderByItem)obj;
            return item.Owner.OrderBy.Remove(item);
        }
    }
}
