/*
 * Propagates ScaleControl to direct child controls implementing IScalingControl; children of other
 * types, and deeper descendants they contain, are not visited.
 */
namespace Zenvidex.Fenvolin.Forms
{
    public sealed class GroupControl : DevExpress.XtraEditors.GroupControl, IScalingControl
    {
        public void ScaleControl()
        {
            foreach (var element in Controls)
            {
                if (element is IScalingControl scalingControl)
                    scalingControl.ScaleControl();
            }
        }
    }
}
