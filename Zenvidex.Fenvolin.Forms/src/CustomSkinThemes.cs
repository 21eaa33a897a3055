/*
 * Declares three selectable skin themes that share one base. No theme class has code of its own.
 * Each one is described entirely by attributes giving its skin name, caption, description, a fixed
 * ID and a name.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms {
    /// <summary>
    /// Declared once on the shared base so the three themes below do not repeat it.
    /// </summary>
    [MissesStatusSectionSeparator(true)]
    public abstract class VisualStudio2013SkinThemeBase : ClassicSkinThemeBase {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected VisualStudio2013SkinThemeBase() {
        }
    }

    /// <summary>
    /// Name and SkinName hold the same readable text here. Caption and Description take
    /// identifier-style strings instead.
    /// </summary>
    [Caption("Fenvolin_Forms_BonusSkinThemes_VisualStudio2013Blue")]
    [SkinName("Visual Studio 2013 Blue")]
    [Zenvidex.Fenvolin.Data.Description("Fenvolin_Forms_BonusSkinThemes_VisualStudio2013BlueTheme")]
    [Zenvidex.Fenvolin.Data.Name("Visual Studio 2013 Blue")]
    [ID("{F3F68111-2962-43B1-8AD8-A8F16BB79C1B}")]
    public sealed class VisualStudio2013BlueSkinTheme : VisualStudio2013SkinThemeBase {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VisualStudio2013BlueSkinTheme() {
        }
    }

    /// <summary>
    /// Only the dark variant carries RequiresWhiteCaptionIcons with IconDrawMode.Bitmap. The blue
    /// and light variants have no such attribute.
    /// </summary>
    [Zenvidex.Fenvolin.Data.Description("Fenvolin_Forms_BonusSkinThemes_VisualStudio2013DarkTheme")]
    [SkinName("Visual Studio 2013 Dark")]
    [RequiresWhiteCaptionIcons(IconDrawMode.Bitmap)]
    [Caption("Fenvolin_Forms_BonusSkinThemes_VisualStudio2013Dark")]
    [ID("{401D1690-338B-4E89-9C2A-41A5ACF0A26F}")]
    [Zenvidex.Fenvolin.Data.Name("Visual Studio 2013 Dark")]
    public sealed class VisualStudio2013DarkSkinTheme : VisualStudio2013SkinThemeBase {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VisualStudio2013DarkSkinTheme() {
        }
    }

    [Zenvidex.Fenvolin.Data.Description("Fenvolin_Forms_BonusSkinThemes_VisualStudio2013LightTheme")]
    [SkinName("Visual Studio 2013 Light")]
    [Caption("Fenvolin_Forms_BonusSkinThemes_VisualStudio2013Light")]
    [ID("{B18A3DD4-137E-4D1B-BF60-5759D7BC50E5}")]
    [Zenvidex.Fenvolin.Data.Name("Visual Studio 2013 Light")]
    public sealed class VisualStudio2013LightSkinTheme : VisualStudio2013SkinThemeBase {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VisualStudio2013LightSkinTheme() {
        }
    }

}
