/*
 * Sizes and places controls in logical units scaled by the current display scale percent, so
 * layout code can work in 100% coordinates. SetBoundsWithScale multiplies up and
 * GetClientSizeWithScale divides back down. SetHeightWithScale defers to Display.ScaleToDpi.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms {
    public static class ControlExtensions {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetBoundsWithScale(this Control ctrl, int x, int y, int width, int height) {
            int scaleFactorPercent = Controls.Display.GetDisplayScaleFactorPercent();
            if (scaleFactorPercent == 100) {
                ctrl.SetBounds(x, y, width, height);
            } else {
                // Integer arithmetic truncates: at 150%, x = 15 gives 15 * 150 / 100 = 22, not
                // 22.5. Multiplying before dividing keeps small values from collapsing to zero.
                int newX = x * scaleFactorPercent / 100;
                int newY = y * scaleFactorPercent / 100;
                int newWidth = width * scaleFactorPercent / 100;
                int newHeight = height * scaleFactorPercent / 100;
                ctrl.SetBounds(newX, newY, newWidth, newHeight);
            }
            // After the bounds change, controls that implement IScalingControl get a chance to
            // rescale their own contents.
            IScalingControl attachScalingControl = ctrl as IScalingControl;
            if (attachScalingControl != null) {
                attachScalingControl.ScaleControl();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Drawing.Size GetClientSizeWithScale(this Control ctrl) {
            int scaleFactorPercent = Controls.Display.GetDisplayScaleFactorPercent();
            // This is the inverse of the scaling above. A 300-pixel client width at 150% reports
            // 300 * 100 / 150 = 200.
            int width = ctrl.ClientSize.Width * 100 / scaleFactorPercent;
            int height = ctrl.ClientSize.Height * 100 / scaleFactorPercent;
            return new Size(width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetHeightWithScale(this Control ctrl, int height) {
            if (ctrl == null) {
                return;
            }
            int newHeight = Controls.Display.ScaleToDpi(height);
            if (ctrl.Height != newHeight)
                ctrl.Height = newHeight;
        }
    }
}
