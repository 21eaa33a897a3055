// Stands in for DevExpress XtraExport / XtraGrid.Export / XtraGrid.FilterEditor: the export providers and links that
// write a view's shown rows to the file they name (plain CSV, tab text, HTML, MHT, RTF, XML Spreadsheet 2003 for .xls,
// a minimal SpreadsheetML package for .xlsx, a one-font PDF, a PNG image), the filter editor's columns of a view,
// and the evaluator that decides whether a row fits a criteria tree.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DevExpress.XtraTreeList")]

namespace DevExpress.XtraExport
{
    /// <summary>Receives a table (a caption row, then the rows) and writes it.</summary>
    public interface IExportProvider : IDisposable
    {
        void WriteTable(IList<string[]> rows);
    }

    /// <summary>Writes the table as XML: a Row element per row, a cell element per column named from its caption.</summary>
    public class ExportXmlProvider : IExportProvider
    {
        public ExportXmlProvider(string fileName) { FileName = fileName; }
        public string FileName { get; }
        public void WriteTable(IList<string[]> rows)
        {
            var names = rows.Count == 0 ? new string[0] : rows[0].Select((c, i) => XmlName(c, i)).ToArray();
            new XDocument(new XElement("Rows", rows.Skip(1).Select(r => new XElement("Row", r.Select((t, i) => new XElement(names[i], t)))))).Save(FileName);
        }
        static string XmlName(string caption, int i)
        {
            var s = Regex.Replace(caption ?? "", @"[^\w\-.]", "_");
            return s.Length == 0 || !(char.IsLetter(s[0]) || s[0] == '_') ? "Column" + i + s : s;
        }
        public void Dispose() { }
    }

    public abstract class BaseExportLink
    {
        public bool ExpandAll { get; set; } = true;
        public abstract void ExportTo(bool closeProvider);
    }
}

namespace DevExpress.XtraExport.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Export { internal static class NamespaceMarker { } }

namespace DevExpress.XtraGrid.Export
{
    /// <summary>Hands a view's shown rows to an export provider.</summary>
    public class GridViewExportLink : DevExpress.XtraExport.BaseExportLink
    {
        readonly BaseView _view;
        readonly DevExpress.XtraExport.IExportProvider _provider;
        public GridViewExportLink(BaseView view, DevExpress.XtraExport.IExportProvider provider) { _view = view; _provider = provider; }
        public override void ExportTo(bool closeProvider)
        {
            _provider.WriteTable(_view.ExportRows());
            if (closeProvider) _provider.Dispose();
        }
    }
}

namespace DevExpress.XtraGrid.FilterEditor
{
    /// <summary>The filter editor's columns of a view: each column that has a field and allows filtering.</summary>
    public class ViewFilterColumnCollection : FilterColumnCollection
    {
        public ViewFilterColumnCollection(BaseView view)
        {
            foreach (var c in view.Columns.Where(c => !string.IsNullOrEmpty(c.FieldName) && c.OptionsFilter.AllowFilter)) Add(new GridFilterColumn(c));
        }
    }

    public class GridFilterColumn : FilterColumn
    {
        readonly GridColumn _column;
        RepositoryItem _editor;
        string _caption;
        public GridFilterColumn(GridColumn column) { _column = column; }
        public override string FieldName => _column.FieldName;
        public override string ColumnCaption => _caption ?? _column.GetCaption();
        public override Type ColumnType => _column.ColumnType;
        public override RepositoryItem ColumnEditor => _editor ?? _column.ColumnEdit;
        public override Image Image => null;
        public override void SetColumnEditor(RepositoryItem item) => _editor = item;
        public override void SetColumnCaption(string caption) => _caption = caption;
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>Writes a table of texts (the caption row first) to a file in an export target's format.</summary>
    internal static class TableExport
    {
        public static void Write(ExportTarget target, string path, IList<string[]> rows)
        {
            if (string.IsNullOrEmpty(path)) throw new ArgumentException("A file name is needed.", nameof(path));
            switch (target)
            {
                case ExportTarget.Csv: File.WriteAllLines(path, rows.Select(r => string.Join(",", r.Select(Csv))), Encoding.UTF8); break;
                case ExportTarget.Text: File.WriteAllLines(path, rows.Select(r => string.Join("\t", r)), Encoding.UTF8); break;
                case ExportTarget.Html: File.WriteAllText(path, Html(rows), Encoding.UTF8); break;
                case ExportTarget.Mht:
                    File.WriteAllText(path, "MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"NEXT.PART\"\r\n\r\n--NEXT.PART\r\nContent-Type: text/html; charset=\"utf-8\"\r\n" +
                        "Content-Transfer-Encoding: base64\r\nContent-Location: file:///index.html\r\n\r\n" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Html(rows)), Base64FormattingOptions.InsertLineBreaks) + "\r\n--NEXT.PART--\r\n", Encoding.ASCII);
                    break;
                case ExportTarget.Rtf:
                    File.WriteAllText(path, "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\fs18\n" + string.Concat(rows.Select((r, i) => (i == 0 ? "\\b " : "") + string.Join("\\tab ", r.Select(Rtf)) + (i == 0 ? "\\b0" : "") + "\\par\n")) + "}", Encoding.ASCII);
                    break;
                case ExportTarget.Xls:
                    File.WriteAllText(path, "<?xml version=\"1.0\"?>\n<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet ss:Name=\"Sheet1\"><Table>\n" +
                        string.Concat(rows.Select(r => "<Row>" + string.Concat(r.Select(t => "<Cell><Data ss:Type=\"String\">" + SecurityElement.Escape(t) + "</Data></Cell>")) + "</Row>\n")) + "</Table></Worksheet></Workbook>\n", Encoding.UTF8);
                    break;
                case ExportTarget.Xlsx: Xlsx(path, rows); break;
                case ExportTarget.Pdf: Pdf(path, rows); break;
                case ExportTarget.Image: Image(path, rows); break;
                default: throw new NotSupportedException(target + " export is not supported.");
            }
        }

        static string Csv(string s) => s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        static string Rtf(string s) => string.Concat(s.Select(ch => ch == '\\' || ch == '{' || ch == '}' ? "\\" + ch : ch > 127 ? $"\\u{(short)ch}?" : ch.ToString()));
        static string Html(IList<string[]> rows) => "<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\" cellspacing=\"0\">\n" +
            string.Concat(rows.Select((r, i) => "<tr>" + string.Concat(r.Select(t => (i == 0 ? "<th>" : "<td>") + SecurityElement.Escape(t) + (i == 0 ? "</th>" : "</td>"))) + "</tr>\n")) + "</table></body></html>\n";

        static void Xlsx(string path, IList<string[]> rows)
        {
            const string ns = "http://schemas.openxmlformats.org/";
            var parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = $"<Types xmlns=\"{ns}package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                ["_rels/.rels"] = $"<Relationships xmlns=\"{ns}package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"{ns}officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = $"<workbook xmlns=\"{ns}spreadsheetml/2006/main\" xmlns:r=\"{ns}officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = $"<Relationships xmlns=\"{ns}package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"{ns}officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                ["xl/worksheets/sheet1.xml"] = $"<worksheet xmlns=\"{ns}spreadsheetml/2006/main\"><sheetData>" + string.Concat(rows.Select(r =>
                    "<row>" + string.Concat(r.Select(t => "<c t=\"inlineStr\"><is><t xml:space=\"preserve\">" + SecurityElement.Escape(t) + "</t></is></c>")) + "</row>")) + "</sheetData></worksheet>"
            };
            if (File.Exists(path)) File.Delete(path);
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
                foreach (var part in parts)
                    using (var writer = new StreamWriter(zip.CreateEntry(part.Key).Open(), new UTF8Encoding(false)))
                        writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + part.Value);
        }

        static void Pdf(string path, IList<string[]> rows)
        {
            string Esc(string s) => string.Concat(s.Select(ch => ch == '(' || ch == ')' || ch == '\\' ? "\\" + ch : ch > 255 ? "?" : ch.ToString()));
            var lines = rows.Select(r => string.Join("    ", r)).ToList();
            var pages = Enumerable.Range(0, Math.Max(1, (lines.Count + 59) / 60)).Select(p => lines.Skip(p * 60).Take(60).ToList()).ToList();
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var kids = new List<string>();
            var latin = Encoding.GetEncoding(28591);
            foreach (var page in pages)
            {
                var content = "BT /F1 9 Tf 36 806 Td 12 TL " + string.Concat(page.Select(l => "(" + Esc(l) + ") Tj T* ")) + "ET";
                objects.Add($"<< /Length {latin.GetByteCount(content)} >>\nstream\n{content}\nendstream");
                objects.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {objects.Count} 0 R >>");
                kids.Add($"{objects.Count} 0 R");
            }
            objects[1] = $"<< /Type /Pages /Kids [{string.Join(" ", kids)}] /Count {kids.Count} >>";
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Count; i++) { offsets.Add(latin.GetByteCount(pdf.ToString())); pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n"); }
            var xref = latin.GetByteCount(pdf.ToString());
            pdf.Append($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n").Append(string.Concat(offsets.Select(o => o.ToString("D10") + " 00000 n \n")));
            pdf.Append($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            File.WriteAllBytes(path, latin.GetBytes(pdf.ToString()));
        }

        static void Image(string path, IList<string[]> rows)
        {
            using (var font = new Font(FontFamily.GenericSansSerif, 9f))
            using (var measure = new Bitmap(1, 1))
            using (var mg = Graphics.FromImage(measure))
            {
                var cols = rows.Count == 0 ? 0 : rows.Max(r => r.Length);
                var widths = Enumerable.Range(0, cols).Select(i => (int)rows.Max(r => i < r.Length ? mg.MeasureString(r[i], font).Width : 0) + 8).ToArray();
                const int h = 18;
                using (var bmp = new Bitmap(Math.Max(1, widths.Sum()), Math.Max(1, rows.Count * h)))
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    for (var r = 0; r < rows.Count; r++)
                        for (int c = 0, x = 0; c < rows[r].Length; x += widths[c], c++)
                        {
                            g.DrawRectangle(Pens.Gray, x, r * h, widths[c] - 1, h - 1);
                            g.DrawString(rows[r][c], font, Brushes.Black, x + 4, r * h + 2);
                        }
                    bmp.Save(path, ImageFormat.Png);
                }
            }
        }
    }

    /// <summary>Decides whether a row fits a criteria tree; fieldValue gives a field's value in the row.</summary>
    internal static class CriteriaEvaluator
    {
        public static bool Fit(CriteriaOperator criteria, Func<string, object> fieldValue) => ToBool(Eval(criteria, fieldValue));

        static bool ToBool(object v) => v is bool b ? b : v != null && !(v is DBNull) && Convert.ToBoolean(v, CultureInfo.InvariantCulture);
        static string Str(object v) => v == null ? null : Convert.ToString(v, CultureInfo.CurrentCulture);

        static object Eval(CriteriaOperator c, Func<string, object> get)
        {
            object E(CriteriaOperator o) => Eval(o, get);
            switch (c)
            {
                case null: return true;
                case OperandProperty p: { var v = get(p.PropertyName); return v is DBNull ? null : v; }
                case OperandValue v: return v.Value is DBNull ? null : v.Value;
                case GroupOperator g: return g.OperatorType == GroupOperatorType.And ? g.Operands.All(o => ToBool(E(o))) : g.Operands.Any(o => ToBool(E(o)));
                case InOperator i: { var l = E(i.LeftOperand); return i.Operands.Any(o => Compare(l, E(o)) == 0); }
                case BetweenOperator b: { var t = E(b.TestExpression); return t != null && Compare(t, E(b.BeginExpression)) >= 0 && Compare(t, E(b.EndExpression)) <= 0; }
                case UnaryOperator u:
                    {
                        var x = E(u.Operand);
                        switch (u.OperatorType)
                        {
                            case UnaryOperatorType.Not: return !ToBool(x);
                            case UnaryOperatorType.IsNull: return x == null;
                            case UnaryOperatorType.Minus: return x == null ? null : (object)(-Convert.ToDecimal(x));
                            case UnaryOperatorType.BitwiseNot: return x == null ? null : (object)~Convert.ToInt64(x);
                            default: return x;
                        }
                    }
                case BinaryOperator b:
                    {
                        object l = E(b.LeftOperand), r = E(b.RightOperand);
                        switch (b.OperatorType)
                        {
                            case BinaryOperatorType.Equal: return Compare(l, r) == 0;
                            case BinaryOperatorType.NotEqual: return Compare(l, r) != 0;
                            case BinaryOperatorType.Greater: return l != null && r != null && Compare(l, r) > 0;
                            case BinaryOperatorType.Less: return l != null && r != null && Compare(l, r) < 0;
                            case BinaryOperatorType.GreaterOrEqual: return l != null && r != null && Compare(l, r) >= 0;
                            case BinaryOperatorType.LessOrEqual: return l != null && r != null && Compare(l, r) <= 0;
                            case BinaryOperatorType.Like: return l != null && r != null && Like(Str(l), Str(r));
                        }
                        if (l == null || r == null) return null;
                        if (b.OperatorType == BinaryOperatorType.Plus && (l is string || r is string)) return Str(l) + Str(r);
                        decimal a = Convert.ToDecimal(l), d = Convert.ToDecimal(r);
                        switch (b.OperatorType)
                        {
                            case BinaryOperatorType.Plus: return a + d;
                            case BinaryOperatorType.Minus: return a - d;
                            case BinaryOperatorType.Multiply: return a * d;
                            case BinaryOperatorType.Divide: return a / d;
                            case BinaryOperatorType.Modulo: return a % d;
                            case BinaryOperatorType.BitwiseAnd: return (long)a & (long)d;
                            case BinaryOperatorType.BitwiseOr: return (long)a | (long)d;
                            default: return (long)a ^ (long)d;
                        }
                    }
                case FunctionOperator f: return Function(f, f.Operands.Select(E).ToArray());
                default: throw new NotSupportedException("The filter cannot evaluate " + c.GetType().Name + ".");
            }
        }

        static object Function(FunctionOperator f, object[] a)
        {
            string S(int i) => Str(a[i]) ?? "";
            switch (f.OperatorType)
            {
                case FunctionOperatorType.Contains: return a[0] != null && S(0).IndexOf(S(1), StringComparison.CurrentCultureIgnoreCase) >= 0;
                case FunctionOperatorType.StartsWith: return a[0] != null && S(0).StartsWith(S(1), StringComparison.CurrentCultureIgnoreCase);
                case FunctionOperatorType.EndsWith: return a[0] != null && S(0).EndsWith(S(1), StringComparison.CurrentCultureIgnoreCase);
                case FunctionOperatorType.IsNullOrEmpty: return string.IsNullOrEmpty(Str(a[0]));
                case FunctionOperatorType.IsNull: return a.Length == 1 ? (object)(a[0] == null) : a[0] ?? a[1];
                case FunctionOperatorType.Iif:
                    for (var i = 0; i + 1 < a.Length; i += 2) if (ToBool(a[i])) return a[i + 1];
                    return a.Length % 2 == 1 ? a[a.Length - 1] : null;
                case FunctionOperatorType.Upper: return Str(a[0])?.ToUpper();
                case FunctionOperatorType.Lower: return Str(a[0])?.ToLower();
                case FunctionOperatorType.Trim: return Str(a[0])?.Trim();
                case FunctionOperatorType.Len: return Str(a[0])?.Length;
                case FunctionOperatorType.Concat: return string.Concat(a.Select(Str));
                case FunctionOperatorType.ToStr: return Str(a[0]);
                case FunctionOperatorType.Substring: return a.Length > 2 ? S(0).Substring(Convert.ToInt32(a[1]), Convert.ToInt32(a[2])) : S(0).Substring(Convert.ToInt32(a[1]));
                case FunctionOperatorType.Now: case FunctionOperatorType.LocalDateTimeNow: case FunctionOperatorType.GetDate: return DateTime.Now;
                case FunctionOperatorType.Today: case FunctionOperatorType.LocalDateTimeToday: return DateTime.Today;
                case FunctionOperatorType.GetYear: return a[0] == null ? null : (object)Convert.ToDateTime(a[0]).Year;
                case FunctionOperatorType.GetMonth: return a[0] == null ? null : (object)Convert.ToDateTime(a[0]).Month;
                case FunctionOperatorType.GetDay: return a[0] == null ? null : (object)Convert.ToDateTime(a[0]).Day;
                case FunctionOperatorType.AddDays: return a[0] == null ? null : (object)Convert.ToDateTime(a[0]).AddDays(Convert.ToDouble(a[1]));
                case FunctionOperatorType.Abs: return a[0] == null ? null : (object)Math.Abs(Convert.ToDecimal(a[0]));
                default: throw new NotSupportedException("The filter cannot evaluate the function " + f.OperatorType + ".");
            }
        }

        /// <summary>Orders two values: nulls first, numbers by value, enums against their names or numbers, else by the left value's type.</summary>
        internal static int Compare(object l, object r)
        {
            if (l == null || r == null) return l == null ? (r == null ? 0 : -1) : 1;
            if (IsNumber(l) && IsNumber(r)) return Convert.ToDecimal(l).CompareTo(Convert.ToDecimal(r));
            if (l is Enum && r is string || r is Enum && l is string) return string.Compare(l.ToString(), r.ToString(), StringComparison.OrdinalIgnoreCase);
            if (l is Enum || r is Enum) return Convert.ToInt64(l).CompareTo(Convert.ToInt64(r));
            if (l is string ls && r is string rs) return string.Compare(ls, rs, StringComparison.CurrentCulture);
            if (l.GetType() != r.GetType())
                try { r = r is Guid || l is Guid ? (object)new Guid(r.ToString()) : Convert.ChangeType(r, l.GetType(), CultureInfo.InvariantCulture); }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { return string.Compare(l.ToString(), r.ToString(), StringComparison.CurrentCulture); }
            return l is IComparable cl ? cl.CompareTo(r) : l.Equals(r) ? 0 : string.Compare(l.ToString(), r.ToString(), StringComparison.CurrentCulture);
        }
        static bool IsNumber(object v) => v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is double || v is decimal;
        static bool Like(string value, string pattern) =>
            Regex.IsMatch(value, "^" + string.Concat(pattern.Select(ch => ch == '%' ? ".*" : ch == '_' ? "." : Regex.Escape(ch.ToString()))) + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    }
}
