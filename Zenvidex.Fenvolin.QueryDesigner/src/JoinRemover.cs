/*
 * Removes a join from its owner's Joins collection and returns the collection's Remove result.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using Zenvidex.Fenvolin.QB;
    using System.Collections.Generic;

    /// <summary>
    /// 连接(Join)删除器
    /// </summary>
    internal class JoinRemover : BaseObjectRemover
    {
        public override bool RemoveObject(object obj)
        {
            Join j = (Join)obj;
            return j.Owner.Joins.Remove(j);
        }
    }
}
