/*
 * Exposes a read-only DevExpress SVG image for controls to draw.
 */
using DevExpress.Utils.Svg;

namespace Zenvidex.Fenvolin.Forms.Controls
{
    internal interface ISvgImageCore
    {
        SvgImage Image
        {
            get;
        }
    }
}
