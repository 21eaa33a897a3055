/*
 * Holds four fixed appearance flags for one theme: whether the status section separator is
 * missing, whether window corners are rounded, when caption icons are drawn white, and whether the
 * caption is taller. The constructor sets all four values once, and the properties only read them
 * back.
 */
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms {
    /// <summary>
    /// Every field is readonly and there are no setters, so a caller that needs different flags
    /// must build a new instance.
    /// </summary>
    internal sealed class ApplicationThemeFeatures : IApplicationThemeFeatures {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ApplicationThemeFeatures(bool missesStatusSectionSeparator, bool roundedWindowCorners, IconDrawMode whiteCaptionIconDrawMode, bool increaseCaptionHeight) {
            _missesStatusSectionSeparator = missesStatusSectionSeparator;
            _roundedWindowCorners = roundedWindowCorners;
            _whiteCaptionIconDrawMode = whiteCaptionIconDrawMode;
            _increaseCaptionHeight = increaseCaptionHeight;
        }

        public bool MissesStatusSectionSeparator {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _missesStatusSectionSeparator; }
        }
        public bool RoundedWindowCorners {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _roundedWindowCorners; }
        }
        public IconDrawMode WhiteCaptionIconDrawMode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _whiteCaptionIconDrawMode; }
        }
        public bool IncreaseCaptionHeight {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _increaseCaptionHeight; }
        }

        private readonly bool _missesStatusSectionSeparator;
        private readonly bool _roundedWindowCorners;
        private readonly IconDrawMode _whiteCaptionIconDrawMode;
        private readonly bool _increaseCaptionHeight;
    }
}
