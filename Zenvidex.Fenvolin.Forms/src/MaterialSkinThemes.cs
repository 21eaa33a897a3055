/*
 * Defines four Windows 11 style themes on the DevExpress WXI Compact skin that differ only in the
 * SVG palette they return. The shared base carries three attributes for all of them: rounded
 * window corners, caption icons always drawn white, and no status section separator. Each concrete
 * class adds its own caption, description, ID and name through attributes. It also overrides
 * SkinStyle to pick one palette from SkinSvgPalette.WXICompact.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using DevExpress.LookAndFeel;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms {
    /// <summary>
    /// Declared once on the base so the four themes below do not repeat them.
    /// </summary>
    [RoundedWindowsCorners(true)]
    [RequiresWhiteCaptionIcons(IconDrawMode.Bitmap)]
    [MissesStatusSectionSeparator(true)]
    public abstract class Windows11SkinThemeBase : ModernSkinThemeBase {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Windows11SkinThemeBase() {
        }
    }

    /// <summary>
    /// Light takes the WXI Compact palette named Default. The other three map to Darkness,
    /// Sharpness and Clearness.
    /// </summary>
    [Caption("Fenvolin_Forms_Windows11SkinThemes_Light")]
    [Zenvidex.Fenvolin.Data.Description("Fenvolin_Forms_Windows11SkinThemes_LightDescription")]
    [ID("{06733F7B-C909-4777-9CA1-4BD50E7B8E27}")]
    [Zenvidex.Fenvolin.Data.Name("WXI Compact Light")]
    public class Windows11LightSkinTheme : Windows11SkinThemeBase {
        protected override SkinSvgPalette SkinStyle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SkinSvgPalette.WXICompact.Default; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Windows11LightSkinTheme() {
        }
    }

    [Caption("Fenvolin_Forms_Windows11SkinThemes_Black")]
    [Zenvidex.Fenvolin.Data.Description("Fenvolin_Forms_Windows11SkinThemes_BlackDescription")]
    [ID("{D177AD31-4AA5-40BB-96B5-41478098C5A6}")]
    [Zenvidex.Fenvolin.Data.Name("WXI Compact Black")]
    public class Windows11BlackSkinTheme : Windows11SkinThemeBase {
        /// <summary>
        /// The mapping does not follow the names: Black returns Darkness, while Dark below returns
        /// Sharpness.
        /// </summary>
        protected override SkinSvgPalette SkinStyle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SkinSvgPalette.WXICompact.Darkness; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Windows11BlackSkinTheme() {
        }
    }

    [ID("{73E7D865-C86F-461B-90D2-B16A8B275657}")]
    [Zenvidex.Fenvolin.Data.Name("WXI Compact Dark")]
    [Caption("Fenvolin_Forms_Windows11SkinThemes_Dark")]
    [Zenvidex.Fenvolin.Data.Description("Fenvolin_Forms_Windows11SkinThemes_DarkDescription")]
    public class Windows11DarkSkinTheme : Windows11SkinThemeBase {
        protected override SkinSvgPalette SkinStyle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SkinSvgPalette.WXICompact.Sharpness; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Windows11DarkSkinTheme() {
        }
    }

    [Zenvidex.Fenvolin.Data.Description("Fenvolin_Forms_Windows11SkinThemes_GrayDescription")]
    [Caption("Fenvolin_Forms_Windows11SkinThemes_Gray")]
    [Zenvidex.Fenvolin.Data.Name("WXI Compact Gray")]
    [ID("{B423F44A-50AA-4354-9C18-28B991F1CBA2}")]
    public class Windows11GraySkinTheme : Windows11SkinThemeBase {
        /// <summary>
        /// Gray maps to Clearness. Unlike the sealed Visual Studio themes, these classes are not
        /// sealed, so a subclass could override SkinStyle again.
        /// </summary>
        protected override SkinSvgPalette SkinStyle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SkinSvgPalette.WXICompact.Clearness; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Windows11GraySkinTheme() {
        }
    }
}
