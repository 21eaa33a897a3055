/*
 * Names a condition node "Condition" and visits no child parts.
 */
namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    using Zenvidex.Fenvolin.QB;

    internal class ConditionUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            SetCaption("Condition");
        }
    }
}
