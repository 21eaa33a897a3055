/*
 * Shows a union source as a node captioned with its bracketed name, and passes its columns on as a
 * child.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class UnionSourceUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var union = (UnionSource) obj;
            SetCaption(union.BracketedName);

            UpdateObject(union.Columns);
        }
    }
}
