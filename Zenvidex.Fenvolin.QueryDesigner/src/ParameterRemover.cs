/*
 * Removes a parameter from its owner's Parameters collection and returns that collection's Remove
 * result.
 */
namespace Zenvidex.Fenvolin.QueryDesigner
{
    using Zenvidex.Fenvolin.QB;
    using System.Collections.Generic;

    /// <summary>
    /// 参数删除器
    /// </summary>
    internal class ParameterRemover : BaseObjectRemover
    {
        public override bool RemoveObject(object obj)
        {
            QueryParameter par = (QueryParameter)obj;
            return par.Owner.Parameters.Remove(par);
        }
    }
}
