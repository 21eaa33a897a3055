/*
 * Removes a query column from its owner's Columns collection and returns that collection's Remove
 * result.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using Zenvidex.Fenvolin.QB;
    using System.Collections.Generic;

    /// <summary>
    /// 查询列删除器
    /// </summary>
    internal class QueryColumnRemover : BaseObjectRemover
    {
        public override bool RemoveObject(object obj)
        {
            QueryColumn column = (QueryColumn)obj;
            return column.Owner.Columns.Remove(column);
        }
    }
}
