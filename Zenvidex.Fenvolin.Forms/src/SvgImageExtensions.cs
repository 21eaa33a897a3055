/*
 * Turns resources into DevExpress SVG images, or into bitmaps of a requested size. Raw bytes are
 * parsed as SVG, objects carrying an SVG image hand it over, and ready bitmaps pass through. Any
 * other type throws NotSupportedException.
 */
using System.IO;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using Zenvidex.Fenvolin.Forms.Controls;
using SysImg = System.Drawing.Image;

namespace Zenvidex.Fenvolin.Forms
{
    public static class SvgImageExtensions
    {
        public static SvgImage ToSvgImage(this object resource)
        {
            // A null resource yields null here, whereas ToImage throws for null because null falls
            // to its default case.
            if (resource == null)
                return null;
            var bytes = resource as byte[];
            // With a byte array argument this call binds to the private byte[] overload, not back
            // to this method.
            if (bytes != null)
                return ToSvgImage(bytes);
            var resourceSvgCore = resource as ISvgImageCore;
            if (resourceSvgCore != null)
                return resourceSvgCore.Image;
            throw new System.NotSupportedException($"GetSvgImage slot for {resource?.GetType()} type is not supported");
        }

        /// <summary>
        /// Wraps an SVG resource (bytes, an SvgImage or an ISvgImageCore) for plug-ins; null stays null.
        /// </summary>
        public static Zenvidex.Fenvolin.Base.Common.ISvgImage ToISvgImage(this object resource)
        {
            var svgImage = resource as SvgImage ?? ToSvgImage(resource);
            return svgImage == null ? null : new SvgImageHolder(svgImage);
        }

        private sealed class SvgImageHolder : Zenvidex.Fenvolin.Base.Common.ISvgImage, ISvgImageCore
        {
            public SvgImageHolder(SvgImage image) => Image = image;

            public SvgImage Image { get; }
        }

        private static SvgImage ToSvgImage(this byte[] resource)
        {
            using (var stream = new MemoryStream(resource))
                return SvgImage.FromStream(stream);
        }

        public static SysImg ToImage(this byte[] bytes, int size)
            => ToImage(ToSvgImage(bytes), size);

        /// <summary>
        /// The scale is the requested size over the image height: for an image 24 high, size 32
        /// gives about 1.33 and size 24 gives 1.
        /// </summary>
        public static SysImg ToImage(this SvgImage svgImage, int size)
            => new SvgBitmap(svgImage).Render((DevExpress.Utils.Design.ISvgPaletteProvider)null, (double)size / svgImage.Height, DefaultBoolean.Default, DefaultBoolean.False);

        public static SysImg ToImage(this object resource, int size)
        {
            switch (resource)
            {
                // An existing bitmap is returned unchanged, and the requested size is ignored for
                // it.
                case SysImg image:
                    return image;
                case byte[] bytes:
                    return ToImage(bytes, size);
                case SvgImage svgImage:
                    return ToImage(svgImage, size);
                default:
                    throw new System.NotSupportedException($"GetSvgImage slot for {resource?.GetType()} type is not supported");
            }
        }
    }
}
