using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Reporter;
using Rule = Zenvidex.Fenvolin.Reporter.Rule;
using RowItem = Zenvidex.Fenvolin.Reporter.RowItem;

namespace Reporter.Tests
{
    public class ReportFillTests
    {
        /// <summary>The host as the shell hands it in; the report below needs no database from it.</summary>
        class HostApp : IExtensibleApplication
        {
            public Zenvidex.Fenvolin.Data.Application Application => null;
            public IApplicationTheme Theme { get; set; }
            public ApplicationStyle Style { get; set; }
            public ApplicationUsage Usage => default;
            public void SetStatusText(string text) { }
            public void SetWaitCursor(bool on) { }
            public IDragEngine DragEngine => null;
            public IPlugInManager PlugIns => null;
            public event EventHandler<ExtensibleApplicationEventArgs> EventHandler { add { } remove { } }
        }

        /// <summary>
        /// The template's definition as the authoring step stores it: form 1 is rows 1-3 (a title row and
        /// a two-row area from row 2), row 5 holds the row template, the heading B1 shows the record count
        /// and the source is the caller's rows (%CURRENTQUERY%).
        /// </summary>
        static string Definition()
        {
            var blank = new BlankItem(new BlankList(new Zenvidex.Fenvolin.Reporter.Reporter()));
            blank.Row_Form1 = 1; blank.RowsCount_Form1 = 3;
            blank.X_MultiRowArea1 = 1; blank.Y_MultiRowArea1 = 1; blank.RowsCount_MultiRowArea1 = 2; blank.ColumnsCount_MultiRowArea = 2;
            blank.ExistRowTemplates = true; blank.RowTemplates_StartRow = 5; blank.RowTemplates_StartColumn = "A"; blank.RowTemplates_EndColumn = "B";
            blank.DataSource.Expression = "#SQL%CURRENTQUERY%"; blank.DataSource.Rule = Rule.Query;
            var heading = new HeadingItem(blank.HeadingF1) { X = 0, Y = 2 };
            heading.Rule = Rule.DataSourceRecordCount;
            var row = new RowItem(blank.Rows) { UnitedRowCount = 1, NumberFirstRow = 0, MaxRowF1 = 2 };
            var name = new ElementItem(row.Elements) { Column = 1, Expression = "+Name" };
            name.Rule = Rule.FieldDS;
            var qty = new ElementItem(row.Elements) { Column = 2, Expression = "+1" };
            qty.Rule = Rule.FieldDS;
            return blank.SaveToXml();
        }

        static Cell TextCell(string reference, string text) =>
            new Cell { CellReference = reference, DataType = CellValues.String, CellValue = new CellValue(text) };

        static void WriteTemplate(string file, params OpenXmlElement[] printSettings)
        {
            using (var doc = SpreadsheetDocument.Create(file, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                var book = doc.AddWorkbookPart();
                var sheet = book.AddNewPart<WorksheetPart>();
                sheet.Worksheet = new Worksheet(
                    new SheetViews(new SheetView { WorkbookViewId = 0 }),
                    new SheetData(
                        new Row(TextCell("A1", "Title"), TextCell("B1", "")) { RowIndex = 1 },
                        new Row(TextCell("A2", ""), TextCell("B2", "")) { RowIndex = 2 },
                        new Row(TextCell("A3", ""), TextCell("B3", "")) { RowIndex = 3 },
                        new Row(TextCell("A5", ""), TextCell("B5", "")) { RowIndex = 5 },
                        new Row(TextCell("A7", "'" + Definition())) { RowIndex = 7 }));
                sheet.Worksheet.Append(printSettings);
                book.Workbook = new Workbook(
                    new Sheets(new Sheet { Name = "Blank", SheetId = 1, Id = book.GetIdOfPart(sheet) }),
                    new DefinedNames(
                        new DefinedName { Name = "xml", Text = "'Blank'!$A$7" },
                        new DefinedName { Name = "xml.DATA", Text = "'Blank'!$A$7" }));
            }
        }

        [Fact]
        public void Report_fills_template_rows_from_handed_in_rows()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            WriteTemplate(file);
            var rows = new DataTable();
            rows.Columns.Add("Name", typeof(string));
            rows.Columns.Add("Qty", typeof(int));
            rows.Rows.Add("alpha", 5);
            rows.Rows.Add("beta", 7);

            // The report runs on its own thread: a failure would end in the (modal) error dialog.
            bool done = false;
            var run = new Thread(() => done = new Zenvidex.Fenvolin.Reporter.Reporter().ExecuteReport(new HostApp(), file, rows)) { IsBackground = true };
            run.SetApartmentState(ApartmentState.STA);
            run.Start();
            Assert.True(run.Join(TimeSpan.FromMinutes(2)), "the report did not finish");
            Assert.True(done);

            using (var doc = SpreadsheetDocument.Open(file, false))
            {
                var book = doc.WorkbookPart;
                var result = book.Workbook.Descendants<Sheet>().Single();
                Assert.Equal("rep", result.Name.Value);
                var cells = ((WorksheetPart)book.GetPartById(result.Id)).Worksheet.Descendants<Cell>()
                    .ToDictionary(c => c.CellReference.Value, c => c.CellValue?.Text);
                Assert.Equal("Title", cells["A1"]);
                Assert.Equal("2", cells["B1"]);
                Assert.Equal(new[] { "alpha", "5", "beta", "7" }, new[] { cells["A2"], cells["B2"], cells["A3"], cells["B3"] });
            }
        }

        /// <summary>Runs the report on its own thread, as the test above does, and reads back the result sheet's cells.</summary>
        static System.Collections.Generic.Dictionary<string, string> Fill(Zenvidex.Fenvolin.Reporter.Reporter reporter, string file, DataTable rows)
        {
            bool done = false;
            var run = new Thread(() => done = reporter.ExecuteReport(new HostApp(), file, rows)) { IsBackground = true };
            run.SetApartmentState(ApartmentState.STA);
            run.Start();
            Assert.True(run.Join(TimeSpan.FromMinutes(2)), "the report did not finish");
            Assert.True(done);
            using (var doc = SpreadsheetDocument.Open(file, false))
            {
                Assert.Empty(new OpenXmlValidator().Validate(doc));
                var book = doc.WorkbookPart;
                var result = book.Workbook.Descendants<Sheet>().Single(s => s.Name == "rep");
                return ((WorksheetPart)book.GetPartById(result.Id)).Worksheet.Descendants<Cell>()
                    .ToDictionary(c => c.CellReference.Value, c => c.CellValue?.Text);
            }
        }

        static DataTable Rows(Type qtyType, params object[] nameAndQty)
        {
            var rows = new DataTable();
            rows.Columns.Add("Name", typeof(string));
            rows.Columns.Add("Qty", qtyType);
            for (int i = 0; i < nameAndQty.Length; i += 2)
                rows.Rows.Add(nameAndQty[i], nameAndQty[i + 1]);
            return rows;
        }

        [Fact]
        public void Report_run_again_by_the_same_reporter_fills_only_the_new_template()
        {
            var reporter = new Zenvidex.Fenvolin.Reporter.Reporter();
            string first = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            string second = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            WriteTemplate(first);
            WriteTemplate(second);

            Fill(reporter, first, Rows(typeof(int), "alpha", 5, "beta", 7));
            var cells = Fill(reporter, second, Rows(typeof(int), "gamma", 3, "delta", 4));

            Assert.Equal(new[] { "2", "gamma", "3", "delta", "4" }, new[] { cells["B1"], cells["A2"], cells["B2"], cells["A3"], cells["B3"] });
        }

        /// <summary>
        /// Writes the worksheet as the one sheet "Blank" of a new file and opens the file through the
        /// report's workbook.
        /// </summary>
        static Zenvidex.Fenvolin.Reporter.OpenXml.Workbook OpenSheet(string file, Worksheet worksheet)
        {
            using (var doc = SpreadsheetDocument.Create(file, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                var book = doc.AddWorkbookPart();
                var sheet = book.AddNewPart<WorksheetPart>();
                sheet.Worksheet = worksheet;
                book.Workbook = new Workbook(new Sheets(new Sheet { Name = "Blank", SheetId = 1, Id = book.GetIdOfPart(sheet) }));
            }
            var workbook = new Zenvidex.Fenvolin.Reporter.OpenXml.Workbook(file);
            workbook.Open();
            return workbook;
        }

        /// <summary>
        /// Puts a 200 by 10 pixel picture at native size into the one-cell block A1 of a sheet with a
        /// 15-point default row height and the given columns, and waits for it on its own thread.
        /// </summary>
        static void InsertWidePicture(params OpenXmlElement[] columns)
        {
            string picture = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (var bitmap = new System.Drawing.Bitmap(200, 10))
                bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            var worksheet = new Worksheet(new SheetFormatProperties { DefaultRowHeight = 15 });
            worksheet.Append(columns);
            worksheet.Append(new SheetData(new Row(TextCell("A1", "")) { RowIndex = 1 }));
            var workbook = OpenSheet(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx"), worksheet);
            Exception error = null;
            var run = new Thread(() =>
            {
                try { workbook.Worksheet("Blank").InsertPicture(picture, "A1", 1, 1, Rule.Picture); }
                catch (Exception e) { error = e; }
            }) { IsBackground = true };
            run.Start();
            Assert.True(run.Join(TimeSpan.FromSeconds(30)), "the picture was not placed");
            Assert.Null(error);
            workbook.Close();
        }

        [Fact]
        public void Picture_wider_than_its_block_is_placed_on_a_sheet_without_column_widths()
        {
            InsertWidePicture();
        }

        [Fact]
        public void Picture_is_placed_in_a_column_left_at_the_default_width()
        {
            // Only column A is given a width; the picture reaches into column B, and the sheet
            // format names no default column width, as a spreadsheet program saves it.
            InsertWidePicture(new Columns(new Column { Min = 1, Max = 1, Width = 20, CustomWidth = true }));
        }

        /// <summary>
        /// Writes a sheet with rows 1 and 2 and the print settings a spreadsheet program saves, followed
        /// by the given elements, makes the edit through the report's worksheet and validates the file.
        /// </summary>
        static void EditAndValidate(Action<Zenvidex.Fenvolin.Reporter.OpenXml.Worksheet> edit, params OpenXmlElement[] trailing)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            var worksheet = new Worksheet(
                new SheetData(new Row(TextCell("A1", "a")) { RowIndex = 1 }, new Row(TextCell("A2", "b")) { RowIndex = 2 }),
                new PageMargins { Left = 0.7, Right = 0.7, Top = 0.75, Bottom = 0.75, Header = 0.3, Footer = 0.3 },
                new PageSetup { PaperSize = 9U });
            worksheet.Append(trailing);
            var workbook = OpenSheet(file, worksheet);
            edit(workbook.Worksheet("Blank"));
            workbook.Close();
            using (var doc = SpreadsheetDocument.Open(file, false))
                Assert.Empty(new OpenXmlValidator().Validate(doc));
        }

        [Fact]
        public void Removing_a_row_of_a_sheet_without_merged_cells_keeps_it_valid()
        {
            EditAndValidate(sheet => sheet.RemoveRow(2));
        }

        [Fact]
        public void Row_break_goes_before_a_column_break_already_on_the_sheet()
        {
            EditAndValidate(sheet => sheet.AddRowBreak(1),
                new ColumnBreaks(new Break { Id = 1, Max = 1048575, ManualPageBreak = true }) { Count = 1, ManualBreakCount = 1 });
        }

        [Fact]
        public void Report_on_a_template_with_print_settings_writes_numbers_and_dates_as_numbers()
        {
            // Margins and a page setup without orientation, as a spreadsheet program saves them.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            WriteTemplate(file,
                new PageMargins { Left = 0.7, Right = 0.7, Top = 0.75, Bottom = 0.75, Header = 0.3, Footer = 0.3 },
                new PageSetup { PaperSize = 9U });

            var cells = Fill(new Zenvidex.Fenvolin.Reporter.Reporter(), file, Rows(typeof(DateTime), "1,234", new DateTime(2024, 1, 2), "5", new DateTime(2024, 1, 3)));

            // 2 January 2024 is day 45293 of the spreadsheet calendar.
            Assert.Equal(new[] { "1234", "45293" }, new[] { cells["A2"], cells["B2"] });
        }
    }
}
