/*
 * Shows the query parameters under a node captioned Params. Each parameter becomes its own node,
 * captioned with the parameter's name and with no children.
 */
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner.Updaters
{
    internal class ParamsUpdater : BaseUpdater
    {
        public override void UpdateStructure(object obj)
        {
            SetCaption("Params");

            foreach (var prm in (ParameterCollection) obj)
            {
                UpdateObject(prm);
            }
        }
    }


    internal class ParameterUpdater : BaseUpdater
    {
        /// <summary>
        /// A parameter has no sub-parts, so this updater only sets the caption.
        /// </summary>
        public override void UpdateStructure(object obj)
        {
            var param = (QueryParameter) obj;
            SetCaption(param.Name);
        }
    }
}
