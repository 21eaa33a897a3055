/*
 * Shows a temp table source as a node captioned with its bracketed name, then passes its column
 * collection on to UpdateObject as a child.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class TempTableSourceUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var tempTableSource = (TempTableSource) obj;
            SetCaption(tempTableSource.BracketedName);

            UpdateObject(tempTableSource.Columns);
        }
    }
}
