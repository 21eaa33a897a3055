/*
 * Shows a CTE source as a node captioned with its bracketed name, and passes its column collection
 * on to UpdateObject as a child.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class CteSourceUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var cteSource = (CteSource) obj;
            SetCaption(cteSource.BracketedName);

            UpdateObject(cteSource.Columns);
        }
    }
}
