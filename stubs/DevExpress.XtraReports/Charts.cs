// Stand-in for DevExpress XtraCharts (Gantt chart): a plain WinForms control that draws its series points as
// Gantt bars - arguments down the left, dates along the bottom - with the task links between them, constant
// lines and a legend, answers hit tests and exports its points to an Excel (SpreadsheetML) file.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Gantt }
    public enum ScaleType { Auto, Qualitative, Numerical, DateTime }
    public enum ConstantLineTitleAlignment { Near, Far }
    public enum LegendDirection { TopToBottom, LeftToRight }
    public enum TaskLinkType { FinishToStart, StartToStart, FinishToFinish, StartToFinish }
    public enum DateTimeFormat { ShortDate, LongDate, ShortTime, LongTime, General }

    public abstract class SeriesViewBase { }

    public class TaskLinkOptions
    {
        public Color Color { get; set; } = Color.Black;
        public int Thickness { get; set; } = 1;
    }

    public class GanttSeriesView : SeriesViewBase
    {
        /// <summary>Bar height as a share of a row.</summary>
        public double BarWidth { get; set; } = 0.6;
        public TaskLinkOptions LinkOptions { get; } = new TaskLinkOptions();
    }

    public class TaskLink
    {
        public TaskLink(SeriesPoint childPoint, TaskLinkType linkType) { ChildPoint = childPoint; LinkType = linkType; }
        public SeriesPoint ChildPoint { get; }
        public TaskLinkType LinkType { get; }
    }

    /// <summary>The links from a point to the points that follow it.</summary>
    public class SeriesPointRelationCollection : Collection<TaskLink>
    {
        readonly SeriesPoint _owner;
        internal SeriesPointRelationCollection(SeriesPoint owner) { _owner = owner; }

        public bool Contains(SeriesPoint childPoint) => this.Any(l => l.ChildPoint == childPoint);

        public TaskLink Add(SeriesPoint childPoint, TaskLinkType linkType)
        {
            if (childPoint == null || childPoint == _owner || Contains(childPoint))
                throw new ArgumentException("A point cannot be linked to itself or twice to the same point.", nameof(childPoint));
            var link = new TaskLink(childPoint, linkType);
            Add(link);
            return link;
        }
    }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, params DateTime[] dateTimeValues)
        {
            Argument = Convert.ToString(argument, CultureInfo.CurrentCulture);
            DateTimeValues = dateTimeValues ?? new DateTime[0];
            Relations = new SeriesPointRelationCollection(this);
        }

        public string Argument { get; set; }
        public DateTime[] DateTimeValues { get; set; }
        public object Tag { get; set; }
        public SeriesPointRelationCollection Relations { get; }
        internal DateTime Start => DateTimeValues.Length > 0 ? DateTimeValues[0] : DateTime.MinValue;
        internal DateTime Finish => DateTimeValues.Length > 1 ? DateTimeValues[1] : Start;
    }

    public class SeriesPointCollection : Collection<SeriesPoint> { }

    public class Series
    {
        public Series(string name, ViewType viewType) { Name = name; View = new GanttSeriesView(); }
        public string Name { get; set; }
        public SeriesViewBase View { get; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public DefaultBoolean LabelsVisibility { get; set; } = DefaultBoolean.Default;
        public ScaleType ArgumentScaleType { get; set; }
        public ScaleType ValueScaleType { get; set; }
        public Color Color { get; set; } = Color.SteelBlue;
    }

    public class SeriesCollection : Collection<Series> { }

    public class AxisTitle
    {
        public string Text { get; set; }
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }

    public class ConstantLineTitle
    {
        public string Text { get; set; }
        public ConstantLineTitleAlignment Alignment { get; set; }
    }

    public class ConstantLine
    {
        public ConstantLine(string name, object axisValue) { Name = name; AxisValue = axisValue; Title.Text = name; }
        public string Name { get; set; }
        public object AxisValue { get; set; }
        public bool ShowInLegend { get; set; } = true;
        public ConstantLineTitle Title { get; } = new ConstantLineTitle();
        public Color Color { get; set; } = Color.Black;
    }

    public class ConstantLineCollection : Collection<ConstantLine> { }

    public class DateTimeOptions
    {
        public DateTimeFormat Format { get; set; } = DateTimeFormat.ShortDate;
        internal string Apply(DateTime d) => Format switch
        {
            DateTimeFormat.LongDate => d.ToLongDateString(),
            DateTimeFormat.ShortTime => d.ToShortTimeString(),
            DateTimeFormat.LongTime => d.ToLongTimeString(),
            DateTimeFormat.General => d.ToString(CultureInfo.CurrentCulture),
            _ => d.ToShortDateString()
        };
    }

    public class AxisLabel
    {
        public int Angle { get; set; }
        public DefaultBoolean EnableAntialiasing { get; set; }
        public DateTimeOptions DateTimeOptions { get; } = new DateTimeOptions();
    }

    /// <summary>The date range shown; until SetMinMaxValues it follows the points (widened when SideMarginsEnabled).</summary>
    public class AxisRange
    {
        readonly GanttDiagram _diagram;
        object _min, _max;
        internal AxisRange(GanttDiagram diagram) { _diagram = diagram; }

        public bool SideMarginsEnabled { get; set; } = true;
        public bool AlwaysShowZeroLevel { get; set; }
        public object MinValue { get => _min ?? Auto().Min; set => _min = value; }
        public object MaxValue { get => _max ?? Auto().Max; set => _max = value; }

        public void SetMinMaxValues(object minValue, object maxValue) { _min = minValue; _max = maxValue; }

        (DateTime Min, DateTime Max) Auto()
        {
            var points = _diagram.Chart.Series.SelectMany(s => s.Points).ToList();
            if (points.Count == 0) return (DateTime.Today, DateTime.Today.AddDays(1));
            var min = points.Min(p => p.Start);
            var max = points.Max(p => p.Finish);
            if (max <= min) max = min.AddDays(1);
            if (!SideMarginsEnabled) return (min, max);
            var margin = TimeSpan.FromTicks((max - min).Ticks / 20);
            return (min - margin, max + margin);
        }
    }

    public class AxisX
    {
        public AxisTitle Title { get; } = new AxisTitle();
    }

    public class AxisY
    {
        internal AxisY(GanttDiagram diagram) { Range = new AxisRange(diagram); }
        public AxisRange Range { get; }
        public AxisLabel Label { get; } = new AxisLabel();
        public ConstantLineCollection ConstantLines { get; } = new ConstantLineCollection();
        public bool Interlaced { get; set; }
        /// <summary>Days between grid lines.</summary>
        public double GridSpacing { get; set; } = 1d;
    }

    public class ScrollingOptions { public bool UseScrollBars { get; set; } }
    public class ZoomingOptions { public bool UseKeyboardWithMouse { get; set; } }

    public abstract class Diagram { }

    public class GanttDiagram : Diagram
    {
        internal GanttDiagram(ChartControl chart) { Chart = chart; AxisY = new AxisY(this); }
        internal ChartControl Chart { get; }
        public AxisX AxisX { get; } = new AxisX();
        public AxisY AxisY { get; }
        public ScrollingOptions ScrollingOptions { get; } = new ScrollingOptions();
        public ZoomingOptions ZoomingOptions { get; } = new ZoomingOptions();
    }

    public class Legend
    {
        public LegendDirection Direction { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class ChartHitInfo
    {
        internal ChartHitInfo(Point hitPoint, Series series, SeriesPoint point, bool inLegend)
        {
            HitPoint = hitPoint; Series = series; SeriesPoint = point; InLegend = inLegend;
        }

        public Point HitPoint { get; }
        public Series Series { get; }
        public SeriesPoint SeriesPoint { get; }
        public bool InSeries => Series != null;
        public bool InLegend { get; }
    }

    public class ChartControl : Control
    {
        GanttDiagram _diagram;
        readonly List<(RectangleF Bounds, Series Series, SeriesPoint Point)> _bars = new List<(RectangleF, Series, SeriesPoint)>();
        readonly List<(RectangleF Bounds, Series Series)> _legendItems = new List<(RectangleF, Series)>();

        public ChartControl()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public SeriesCollection Series { get; } = new SeriesCollection();
        public Diagram Diagram => _diagram ??= new GanttDiagram(this);
        public Legend Legend { get; } = new Legend();

        public ChartHitInfo CalcHitInfo(Point point, bool useCache)
        {
            var legend = _legendItems.FirstOrDefault(i => i.Bounds.Contains(point));
            if (legend.Series != null) return new ChartHitInfo(point, legend.Series, null, true);
            var bar = _bars.LastOrDefault(b => b.Bounds.Contains(point));
            return new ChartHitInfo(point, bar.Series, bar.Point, false);
        }

        public ChartHitInfo CalcHitInfo(Point point) => CalcHitInfo(point, true);

        /// <summary>Writes every series point (series, argument, start, finish) as a worksheet Excel opens.</summary>
        public void ExportToXls(string filePath)
        {
            string Cell(string type, string value) => $"<Cell><Data ss:Type=\"{type}\">{SecurityElement.Escape(value)}</Data></Cell>";
            var xml = new StringBuilder("<?xml version=\"1.0\"?>\n<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" " +
                "xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\n<Worksheet ss:Name=\"Chart\"><Table>\n");
            xml.Append("<Row>").Append(Cell("String", "Series")).Append(Cell("String", "Argument"))
                .Append(Cell("String", "Start")).Append(Cell("String", "Finish")).Append("</Row>\n");
            foreach (var series in Series)
                foreach (var p in series.Points)
                    xml.Append("<Row>").Append(Cell("String", series.Name)).Append(Cell("String", p.Argument))
                        .Append(Cell("String", p.Start.ToString("yyyy-MM-dd HH:mm"))).Append(Cell("String", p.Finish.ToString("yyyy-MM-dd HH:mm"))).Append("</Row>\n");
            xml.Append("</Table></Worksheet>\n</Workbook>\n");
            System.IO.File.WriteAllText(filePath, xml.ToString(), Encoding.UTF8);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _bars.Clear();
            _legendItems.Clear();
            var g = e.Graphics;
            var diagram = (GanttDiagram)Diagram;
            var axis = diagram.AxisY;
            g.TextRenderingHint = axis.Label.EnableAntialiasing == DefaultBoolean.False
                ? System.Drawing.Text.TextRenderingHint.SystemDefault : System.Drawing.Text.TextRenderingHint.AntiAlias;
            var font = Font;
            var top = 8f;
            // legend
            if (Legend.Visible && Series.Count > 0)
            {
                var x = 8f;
                foreach (var series in Series)
                {
                    var size = g.MeasureString(series.Name ?? "", font);
                    var item = new RectangleF(x, top, size.Width + 20, size.Height);
                    using (var b = new SolidBrush(series.Color)) g.FillRectangle(b, x, top + 3, 12, size.Height - 6);
                    g.DrawString(series.Name ?? "", font, Brushes.Black, x + 16, top);
                    _legendItems.Add((item, series));
                    if (Legend.Direction == LegendDirection.LeftToRight) x += item.Width + 12; else top += size.Height;
                }
                top += font.Height + 8;
            }
            var arguments = Series.SelectMany(s => s.Points).Select(p => p.Argument).Distinct().ToList();
            var titleWidth = diagram.AxisX.Title.Visibility == DefaultBoolean.True ? font.Height + 8 : 0;
            var labelWidth = arguments.Select(a => g.MeasureString(a ?? "", font).Width).DefaultIfEmpty(0).Max() + 8;
            var min = ToDate(axis.Range.MinValue);
            var max = ToDate(axis.Range.MaxValue);
            if (max <= min) max = min.AddDays(1);
            var dateLabelHeight = 2f * font.Height + (float)Math.Abs(Math.Sin(axis.Label.Angle * Math.PI / 180)) * 120f;
            var plot = new RectangleF(8 + titleWidth + labelWidth, top, Math.Max(10, Width - 24 - titleWidth - labelWidth), Math.Max(10, Height - top - dateLabelHeight - 8));
            float X(DateTime d) => plot.Left + (float)((d - min).TotalSeconds / (max - min).TotalSeconds) * plot.Width;
            // date grid, interlaced stripes and labels
            var step = Math.Max(axis.GridSpacing, 1d / 24);
            while ((max - min).TotalDays / step > 40) step *= 2;
            var tick = min.Date;
            var odd = false;
            for (; tick <= max; tick = tick.AddDays(step), odd = !odd)
            {
                var x = X(tick);
                var next = Math.Min(plot.Right, X(tick.AddDays(step)));
                if (axis.Interlaced && odd && next > plot.Left)
                    using (var stripe = new SolidBrush(Color.FromArgb(24, Color.SteelBlue))) g.FillRectangle(stripe, Math.Max(x, plot.Left), plot.Top, next - Math.Max(x, plot.Left), plot.Height);
                if (x < plot.Left) continue;
                g.DrawLine(Pens.Gainsboro, x, plot.Top, x, plot.Bottom);
                var state = g.Save();
                g.TranslateTransform(x, plot.Bottom + 4);
                g.RotateTransform(axis.Label.Angle);
                var text = axis.Label.DateTimeOptions.Apply(tick);
                g.DrawString(text, font, Brushes.Black, axis.Label.Angle < 0 ? -g.MeasureString(text, font).Width : 0, 0);
                g.Restore(state);
            }
            g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);
            // arguments and their title
            var rowHeight = arguments.Count == 0 ? plot.Height : plot.Height / arguments.Count;
            for (var i = 0; i < arguments.Count; i++)
                g.DrawString(arguments[i], font, Brushes.Black, new RectangleF(8 + titleWidth, plot.Top + i * rowHeight, labelWidth, rowHeight),
                    new StringFormat { LineAlignment = StringAlignment.Center });
            if (titleWidth > 0)
            {
                var state = g.Save();
                g.TranslateTransform(8, plot.Top + plot.Height / 2);
                g.RotateTransform(-90);
                var title = diagram.AxisX.Title.Text ?? "";
                g.DrawString(title, font, Brushes.Black, -g.MeasureString(title, font).Width / 2, 0);
                g.Restore(state);
            }
            // bars
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.SetClip(plot);
            foreach (var series in Series)
            {
                var view = series.View as GanttSeriesView ?? new GanttSeriesView();
                var barHeight = rowHeight * (float)Math.Min(1, Math.Max(0.05, view.BarWidth));
                foreach (var p in series.Points)
                {
                    var row = arguments.IndexOf(p.Argument);
                    var bar = new RectangleF(X(p.Start), plot.Top + row * rowHeight + (rowHeight - barHeight) / 2, Math.Max(2, X(p.Finish) - X(p.Start)), barHeight);
                    using (var b = new SolidBrush(series.Color)) g.FillRectangle(b, bar);
                    if (series.LabelsVisibility == DefaultBoolean.True)
                        g.DrawString(p.Argument, font, Brushes.Black, bar.Right + 4, bar.Top + (bar.Height - font.Height) / 2);
                    _bars.Add((bar, series, p));
                }
                using var link = new Pen(view.LinkOptions.Color, view.LinkOptions.Thickness) { CustomEndCap = new AdjustableArrowCap(4, 4) };
                foreach (var parent in _bars.Where(b => b.Series == series).ToList())
                    foreach (var relation in parent.Point.Relations)
                    {
                        var child = _bars.FirstOrDefault(b => b.Point == relation.ChildPoint);
                        if (child.Point == null) continue;
                        var fromEnd = relation.LinkType == TaskLinkType.FinishToStart || relation.LinkType == TaskLinkType.FinishToFinish;
                        var toEnd = relation.LinkType == TaskLinkType.FinishToFinish || relation.LinkType == TaskLinkType.StartToFinish;
                        var from = new PointF(fromEnd ? parent.Bounds.Right : parent.Bounds.Left, parent.Bounds.Top + parent.Bounds.Height / 2);
                        var to = new PointF(toEnd ? child.Bounds.Right : child.Bounds.Left, child.Bounds.Top + (child.Bounds.Top > from.Y ? 0 : child.Bounds.Height));
                        g.DrawLines(link, new[] { from, new PointF(to.X, from.Y), to });
                    }
            }
            // constant lines
            foreach (var line in axis.ConstantLines)
            {
                var x = X(ToDate(line.AxisValue));
                using var pen = new Pen(line.Color, 2);
                g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
                using var brush = new SolidBrush(line.Color);
                var y = line.Title.Alignment == ConstantLineTitleAlignment.Far ? plot.Top + 2 : plot.Bottom - font.Height - 2;
                g.DrawString(line.Title.Text ?? line.Name ?? "", font, brush, x + 3, y);
            }
            g.ResetClip();
        }

        static DateTime ToDate(object value) => value is DateTime d ? d : Convert.ToDateTime(value, CultureInfo.CurrentCulture);
    }
}

namespace DevExpress.XtraCharts.UI
{
    /// <summary>Marks the namespace the project imports; the chart's designer UI is not used.</summary>
    public static class NamespaceStandIn { }
}
