/*
 * Removes a temporary table from its owner's TempTables collection and returns whether it was
 * removed.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using Zenvidex.Fenvolin.QB;
    using System.Collections.Generic;

    /// <summary>
    /// 临时表删除器
    /// </summary>
    internal class TempTableRemover : BaseObjectRemover
    {
        public override bool RemoveObject(object obj)
        {
            TempTable item = (TempTable)obj;
            return item.Owner.TempTables.Remove(item);
        }
    }
}
