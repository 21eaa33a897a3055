/*
 * Sets a ribbon command's icon from one of three resources, chosen by the theme's caption icon
 * draw mode. In every case one of SvgImage and IconGlyph is set and the other is cleared, so the
 * command never keeps the image from the theme it had before.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Controls;
using System;

namespace Zenvidex.Fenvolin.Forms
{
    internal static class PlugInCommandExtensions
    {
        
        public static void UpdateIcon(this IPlugInRibbonCommand command, IconDrawMode iconDrawMode, string monoIconResourceName, string whiteIconResourceName, string iconResourceName)
        {
            switch (iconDrawMode)
            {
                case IconDrawMode.Svg:
                    command.SvgImage = CommonResources.Resources[monoIconResourceName].ToISvgImage();
                    command.IconGlyph = null;
                    break;
                case IconDrawMode.Bitmap:
                    // In white mode the SVG is cleared and the white resource is drawn as a bitmap
                    // glyph 16 units wide, scaled by Display.ScaleToDpi.
                    command.SvgImage = null;
#pragma warning disable CS0618 // Type or member is obsolete
                    command.IconGlyph = CommonResources.Resources[whiteIconResourceName].ToSvgImage().ToImage(Display.ScaleToDpi(16));
#pragma warning restore CS0618 // Type or member is obsolete
                    break;
                // Every mode other than the two above, including any mode added later, uses the
                // default resource as an SVG.
                default:
                    command.SvgImage = CommonResources.Resources[iconResourceName].ToISvgImage();
                    command.IconGlyph = null;
                    break;
            }
        }
    }
}
