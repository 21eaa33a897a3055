// Stands in for DevExpress (DevExpress.Utils.Drawing, .Svg, .Design): a Graphics wrapper with cached brushes, SVG image holders.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    /// <summary>Wraps a Graphics and caches the brushes and pens drawn with it.</summary>
    public class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, SolidBrush> _brushes = new Dictionary<Color, SolidBrush>();
        private readonly Dictionary<(Color, int), Pen> _pens = new Dictionary<(Color, int), Pen>();
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(PaintEventArgs e) : this(e.Graphics) { }
        public Graphics Graphics { get; }
        public Brush GetSolidBrush(Color color)
        {
            if (!_brushes.TryGetValue(color, out var b)) _brushes[color] = b = new SolidBrush(color);
            return b;
        }
        public Pen GetPen(Color color) => GetPen(color, 1);
        public Pen GetPen(Color color, int width)
        {
            if (!_pens.TryGetValue((color, width), out var p)) _pens[(color, width)] = p = new Pen(color, width);
            return p;
        }
        public void FillRectangle(Brush brush, Rectangle r) => Graphics.FillRectangle(brush, r);
        public void FillRectangle(Color color, Rectangle r) => Graphics.FillRectangle(GetSolidBrush(color), r);
        public void DrawRectangle(Pen pen, Rectangle r) => Graphics.DrawRectangle(pen, r);
        public void DrawString(string text, Font font, Brush brush, Rectangle r, StringFormat format) => Graphics.DrawString(text, font, brush, r, format);
        public void DrawImage(Image image, Rectangle r) => Graphics.DrawImage(image, r);
        public void DrawImage(Image image, Point p) => Graphics.DrawImage(image, p);
        public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth) => Graphics.MeasureString(text, font, maxWidth, format);
        public void Dispose()
        {
            foreach (var b in _brushes.Values) b.Dispose();
            foreach (var p in _pens.Values) p.Dispose();
            _brushes.Clear(); _pens.Clear();
        }
    }

    /// <summary>What a painter draws into: the graphics cache, the bounds and the view info.</summary>
    public class ObjectInfoArgs
    {
        public ObjectInfoArgs() { }
        public ObjectInfoArgs(GraphicsCache cache) { Cache = cache; }
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics => Cache?.Graphics;
        public Rectangle Bounds { get; set; }
    }
}

namespace DevExpress.Utils.Design
{
    public interface ISvgPaletteProvider { }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG document kept as its text; the width and height come from the root element.</summary>
    public class SvgImage
    {
        public SvgImage() { }
        public SvgImage(Stream stream)
        {
            using (var r = new StreamReader(stream)) Text = r.ReadToEnd();
            Width = Attr("width"); Height = Attr("height");
            if (Width == 0 || Height == 0)
            {
                var vb = AttrText("viewBox")?.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (vb != null && vb.Length == 4) { Width = Parse(vb[2]); Height = Parse(vb[3]); }
            }
        }
        public string Text { get; private set; }
        public double Width { get; private set; }
        public double Height { get; private set; }
        public static SvgImage FromStream(Stream stream) => new SvgImage(stream);
        public static SvgImage FromFile(string path) { using (var s = File.OpenRead(path)) return new SvgImage(s); }
        private string AttrText(string name)
        {
            int svg = Text.IndexOf("<svg", StringComparison.OrdinalIgnoreCase);
            if (svg < 0) return null;
            int end = Text.IndexOf('>', svg);
            int i = Text.IndexOf(" " + name + "=", svg, StringComparison.Ordinal);
            if (i < 0 || i > end) return null;
            i += name.Length + 2;
            char q = Text[i];
            int j = Text.IndexOf(q, i + 1);
            return j < 0 ? null : Text.Substring(i + 1, j - i - 1);
        }
        private double Attr(string name) => Parse(AttrText(name));
        private static double Parse(string s)
        {
            if (string.IsNullOrEmpty(s)) return 0;
            s = s.Trim().Replace("px", "");
            return double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : 0;
        }
    }

    /// <summary>Renders an SvgImage to a bitmap of its scaled size (no vector painter here: a blank bitmap of that size).</summary>
    public class SvgBitmap
    {
        public SvgBitmap(SvgImage image) { Image = image; }
        public SvgImage Image { get; }
        public Image Render(Design.ISvgPaletteProvider palette, double scale, DefaultBoolean useDefaultPalette = DefaultBoolean.Default, DefaultBoolean useSkinPalette = DefaultBoolean.Default)
        {
            int w = Math.Max(1, (int)Math.Round(Image.Width * scale)), h = Math.Max(1, (int)Math.Round(Image.Height * scale));
            return new Bitmap(w, h);
        }
    }
}
