/*
 * Shows one join as a node captioned with the name of its join type, then passes its two sides and
 * its condition on as children.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class JoinUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            var join = (Join) obj;
            SetCaption(join.JoinType.ToString());

            // Second is passed before First. The condition goes last, together with the text ON.
            UpdateObject(join.Second);
            UpdateObject(join.First);
            UpdateObject(join.Condition, "ON");
        }
    }
}
