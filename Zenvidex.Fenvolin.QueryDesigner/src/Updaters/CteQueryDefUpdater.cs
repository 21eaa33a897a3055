/*
 * Names a CTE query node and visits its columns, then its From and Where parts, captioned "From"
 * and "Where".
 */
namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    using Zenvidex.Fenvolin.QB;

    internal class CteQueryDefUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var unit = (CteQueryDef)obj;
            SetCaption("CteQueryDef");
            UpdateObject(unit.Columns);
            UpdateObject(unit.From, "From");
            UpdateObject(unit.Where, "Where");
        }
    }
}
