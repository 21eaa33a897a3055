// Stand-in for DevExpress XtraPrinting and the XtraReports print tool: a report is laid out into pages (its
// detail band once per row of its data source) and shown in a plain WinForms preview that can print it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.DataAccess.Sql;
using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting
{
    public enum ExportTarget { Csv, Html, Image, Mht, Pdf, Rtf, Text, Xls, Xlsx, Docx }

    public enum CommandVisibility { None, Toolbar, Menu, All }

    public enum PrintingSystemCommand { None, Open, Save, PageSetup, Print, PrintDirect, ExportDocx, SendDocx }

    public class MhtExportOptions
    {
        public string Title { get; set; }
    }

    /// <summary>Holds which preview commands are shown.</summary>
    public class PrintingSystem : Component
    {
        readonly Dictionary<PrintingSystemCommand, CommandVisibility> _visibility = new Dictionary<PrintingSystemCommand, CommandVisibility>();

        public void SetCommandVisibility(PrintingSystemCommand command, CommandVisibility visibility) => _visibility[command] = visibility;

        public void SetCommandVisibility(PrintingSystemCommand[] commands, CommandVisibility visibility)
        {
            foreach (var command in commands) SetCommandVisibility(command, visibility);
        }

        public CommandVisibility GetCommandVisibility(PrintingSystemCommand command) =>
            _visibility.TryGetValue(command, out var v) ? v : CommandVisibility.All;
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>Shows the pages of its DocumentSource (an XtraReport) one under another.</summary>
    public class DocumentViewer : UserControl
    {
        object _documentSource;
        internal ReportDocument Document { get; private set; }

        public DocumentViewer()
        {
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            DoubleBuffered = true;
        }

        public bool IsMetric { get; set; }

        public object DocumentSource
        {
            get => _documentSource;
            set { _documentSource = value; Document = value is XtraReport r ? ReportDocument.Create(r) : null; UpdateScroll(); }
        }

        internal void Refresh(XtraReport report) => DocumentSource = report;

        const int Gap = 16;

        SizeF Scale()
        {
            using var g = CreateGraphics();
            return new SizeF(g.DpiX / 100f, g.DpiY / 100f);
        }

        void UpdateScroll()
        {
            if (Document == null) { AutoScrollMinSize = Size.Empty; Invalidate(); return; }
            var s = Scale();
            var page = Document.Report.PageSize;
            AutoScrollMinSize = new Size((int)(page.Width * s.Width) + 2 * Gap, (int)((page.Height * s.Height + Gap) * Document.Pages.Count) + Gap);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Document == null) return;
            var s = new SizeF(e.Graphics.DpiX / 100f, e.Graphics.DpiY / 100f);
            var page = Document.Report.PageSize;
            for (var i = 0; i < Document.Pages.Count; i++)
            {
                var state = e.Graphics.Save();
                e.Graphics.TranslateTransform(AutoScrollPosition.X + Gap, AutoScrollPosition.Y + Gap + i * (page.Height * s.Height + Gap));
                e.Graphics.ScaleTransform(s.Width, s.Height);
                e.Graphics.FillRectangle(Brushes.White, 0, 0, page.Width, page.Height);
                e.Graphics.DrawRectangle(Pens.Gray, 0, 0, page.Width, page.Height);
                Document.DrawPage(e.Graphics, i);
                e.Graphics.Restore(state);
            }
        }
    }

    /// <summary>A report laid out into pages: which band prints where, for which data row.</summary>
    internal sealed class ReportDocument
    {
        internal sealed class Item { public Band Band; public float Y; public object Row; }

        public XtraReport Report { get; private set; }
        public List<List<Item>> Pages { get; } = new List<List<Item>>();
        PropertyDescriptorCollection _fields;

        public static ReportDocument Create(XtraReport report)
        {
            var doc = new ReportDocument { Report = report };
            IList rows = null;
            object source = report.DataSource;
            var member = report.DataMember;
            if (source is SqlDataSource sql) { source = sql.GetResult(member); member = null; }
            if (source is DataSet set) source = string.IsNullOrEmpty(member) ? set.Tables[0] : set.Tables[member];
            if (source is IListSource listSource) source = listSource.GetList();
            if (source != null)
            {
                rows = source as IList ?? (source is IEnumerable items ? items.Cast<object>().ToArray() : new[] { source });
                doc._fields = rows is ITypedList typed ? typed.GetItemProperties(null) : rows.Count > 0 ? TypeDescriptor.GetProperties(rows[0]) : null;
            }
            var top = (float)report.Margins.Top;
            var bottom = report.PageSize.Height - report.Margins.Bottom;
            var page = new List<Item>();
            doc.Pages.Add(page);
            var y = top;
            foreach (var band in report.Bands)
            {
                var bandRows = band is DetailBand && rows != null ? rows.Cast<object>() : new object[] { null };
                foreach (var row in bandRows)
                {
                    if (y + band.HeightF > bottom && page.Count > 0)
                    {
                        page = new List<Item>();
                        doc.Pages.Add(page);
                        y = top;
                    }
                    page.Add(new Item { Band = band, Y = y, Row = row });
                    y += band.HeightF;
                }
            }
            return doc;
        }

        /// <summary>Draws one page; the graphics measure in hundredths of an inch.</summary>
        public void DrawPage(Graphics g, int index)
        {
            foreach (var item in Pages[index])
                foreach (var control in item.Band.Controls)
                {
                    var r = control.BoundsF;
                    r.Offset(Report.Margins.Left, item.Y);
                    using var brush = new SolidBrush(control.ForeColor);
                    var font = control.Font ?? SystemFonts.DefaultFont;
                    using var scaled = new Font(font.FontFamily, font.SizeInPoints * 100f / 72f, font.Style, GraphicsUnit.World);
                    g.DrawString(Resolve(control.Text, item.Row), scaled, brush, r, new StringFormat(StringFormatFlags.LineLimit));
                }
        }

        string Resolve(string text, object row) => text == null ? "" : Regex.Replace(text, @"\[(\?)?([^\[\]]+)\]", m =>
        {
            var name = m.Groups[2].Value;
            if (m.Groups[1].Success)
                return Report.Parameters.FirstOrDefault(p => p.Name == name) is { } p ? Convert.ToString(p.Value) : m.Value;
            var field = row == null ? null : _fields?.Find(name, true);
            return field == null ? m.Value : Convert.ToString(field.GetValue(row));
        });

        public PrintDocument CreatePrintDocument()
        {
            var print = new PrintDocument { DocumentName = Report.DisplayName ?? Report.Name ?? "Report" };
            print.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            try { print.DefaultPageSettings.PaperSize = print.PrinterSettings.PaperSizes.Cast<PaperSize>().FirstOrDefault(p => p.Kind == Report.PaperKind) ?? print.DefaultPageSettings.PaperSize; }
            catch (InvalidPrinterException) { }
            var next = 0;
            print.BeginPrint += (s, e) => next = 0;
            print.PrintPage += (s, e) =>
            {
                e.Graphics.PageUnit = GraphicsUnit.Display;
                DrawPage(e.Graphics, next++);
                e.HasMorePages = next < Pages.Count;
            };
            return print;
        }
    }

    /// <summary>The preview window: a toolbar with the visible commands over a DocumentViewer.</summary>
    public class PrintPreviewRibbonForm : Form
    {
        readonly ToolStrip _toolbar = new ToolStrip();

        public PrintPreviewRibbonForm()
        {
            Size = new Size(1000, 760);
            StartPosition = FormStartPosition.CenterScreen;
            Viewer = new DocumentViewer { Dock = DockStyle.Fill };
            Controls.Add(Viewer);
            Controls.Add(_toolbar);
        }

        public DocumentViewer Viewer { get; }

        internal void Bind(XtraReport report, PrintingSystem printingSystem)
        {
            _toolbar.Items.Clear();
            void Add(PrintingSystemCommand command, string text, Action action)
            {
                if (printingSystem.GetCommandVisibility(command) != XtraPrinting.CommandVisibility.None)
                    _toolbar.Items.Add(text, null, (s, e) => action());
            }
            Add(PrintingSystemCommand.Print, "Print...", () =>
            {
                using var print = Viewer.Document.CreatePrintDocument();
                using var dialog = new PrintDialog { Document = print, UseEXDialog = true };
                if (dialog.ShowDialog(this) == DialogResult.OK) print.Print();
            });
            Add(PrintingSystemCommand.PageSetup, "Page Setup...", () =>
            {
                var settings = new PageSettings { Margins = report.Margins };
                using var dialog = new PageSetupDialog { PageSettings = settings, AllowPrinter = false };
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                report.Margins = settings.Margins;
                report.PaperKind = settings.PaperSize.Kind;
                Viewer.Refresh(report);
            });
            Viewer.DocumentSource = report;
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.XtraPrinting;

    /// <summary>Shows a report in the preview window.</summary>
    public class ReportPrintTool : Component
    {
        PrintPreviewRibbonForm _form;

        public ReportPrintTool(XtraReport report) : this(report, true) { }

        public ReportPrintTool(XtraReport report, bool createDocument)
        {
            Report = report;
        }

        public XtraReport Report { get; }
        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();
        public PrintPreviewRibbonForm PreviewRibbonForm => _form ??= new PrintPreviewRibbonForm { Text = Report.DisplayName };

        public void ShowRibbonPreviewDialog(UserLookAndFeel lookAndFeel)
        {
            PreviewRibbonForm.Bind(Report, PrintingSystem);
            PreviewRibbonForm.ShowDialog();
        }

        public void Print()
        {
            using var print = ReportDocument.Create(Report).CreatePrintDocument();
            print.Print();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _form?.Dispose();
            base.Dispose(disposing);
        }
    }
}
