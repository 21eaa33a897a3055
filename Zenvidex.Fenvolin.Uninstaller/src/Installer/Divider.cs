/*
 * Draws an etched separator across the full width of the control: a dark line on the top pixel row
 * with a window-coloured line just below it.
 */
using System.Drawing;
using System.Windows.Forms;
namespace Zenvidex.Fenvolin.Installer
{
    internal class Divider : Control
    {
        public Divider()
        {
            // Repaints on every resize, so the lines always span the current width.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (Pen darkPen = new Pen(SystemColors.ControlDark))
            using (Pen brightPen = new Pen(SystemColors.Window))
            {
                e.Graphics.DrawLine(darkPen, new Point(0, 0),
                    new Point(Width, 0));
                e.Graphics.DrawLine(brightPen, new Point(0, 1),
                    new Point(Width, 1));
            }
        }
    }
}
