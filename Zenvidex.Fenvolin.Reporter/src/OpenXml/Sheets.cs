/*
 * Exposes the sheets of a workbook as a 1-based list. The indexer and Count read the Sheets
 * element of the workbook part, Add creates a worksheet part and registers it with a new Sheet
 * entry, and Remove deletes sheets from the front. Each member reads the Sheets element afresh, so
 * results reflect earlier Add and Remove calls. Removing a sheet also drops the defined names
 * whose reference starts with that sheet's name.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Spreadsheet = DocumentFormat.OpenXml.Spreadsheet;

namespace Zenvidex.Fenvolin.Reporter.OpenXml
{
    [ComVisible(false)]
    public class Sheets
    {
        /// <summary>
        /// Workbook wrapper whose document gives access to the workbook part; it is also passed
        /// into each returned Worksheet.
        /// </summary>
        private Workbook _workbook;

        public Sheets(Workbook workbook)
        {
            _workbook = workbook;
        }

        public Worksheet this[int index]
        {
            // Index 1 yields the first Sheet in document order. Zero, negative values or values
            // past Count fall through the loop and return null. Each call builds a new Worksheet
            // wrapper from the part that the Sheet's relationship id points to.
            get
            {
                Spreadsheet.Sheets sheets = _workbook.SpreadsheetDocument.WorkbookPart.Workbook.GetFirstChild<Spreadsheet.Sheets>();
                int n = 1;
                foreach (Sheet sheet in sheets.Elements<Sheet>())
                {
                    if (n == index)
                    {
                        WorksheetPart worksheetPart = (WorksheetPart)_workbook.SpreadsheetDocument.WorkbookPart.GetPartById(sheet.Id);
                        return new Worksheet(_workbook, worksheetPart, sheet.Name);
                    }

                    n++;
                }

                return null;
            }
        }

        public int Count
        {
            get
            {
                Spreadsheet.Sheets sheets = _workbook.SpreadsheetDocument.WorkbookPart.Workbook.GetFirstChild<Spreadsheet.Sheets>();
                return sheets.Elements<Sheet>().Count();
            }
        }

        public void Remove(int countSheets)
        {
            Spreadsheet.Sheets sheets = _workbook.SpreadsheetDocument.WorkbookPart.Workbook.GetFirstChild<Spreadsheet.Sheets>();
            // Always takes whichever sheet is currently first, so Remove(2) on sheets A, B, C
            // leaves only C. countSheets must not exceed Count, because GetFirstChild then finds
            // no sheet.
            for (int n = 0; n < countSheets; n++)
            {
                Sheet sheet = sheets.GetFirstChild<Sheet>();
                // The part is deleted through the sheet's relationship id before the element is
                // removed; the detached element still carries its Name for the defined-name
                // cleanup.
                _workbook.SpreadsheetDocument.WorkbookPart.DeletePart(sheet.Id);
                sheet.Remove();
                DeleteDefinedNames(sheet.Name);
            }
        }

        private void DeleteDefinedNames(string sheetName)
        {
            var definedNamesArray = _workbook.SpreadsheetDocument.WorkbookPart.Workbook.Descendants<DefinedNames>();

            if (definedNamesArray.Count() > 0)
            {
                // Only the first DefinedNames element is searched. A name matches when its text
                // begins with the sheet name and '!', quoted or not: for sheet Data both Data!A1
                // and 'Data'!A1 match. ToList copies the matches first, so removing them does not
                // change the sequence being walked.
                definedNamesArray.First().Elements<DefinedName>().Where(name => name.InnerText.StartsWith("'" + sheetName + "'!") || name.InnerText.StartsWith(sheetName + "!")).ToList().ForEach(name => name.Remove());
            }
        }

        public Worksheet Add(string name)
        {
            WorksheetPart worksheetPart = _workbook.SpreadsheetDocument.WorkbookPart.AddNewPart<WorksheetPart>();
            Spreadsheet.Worksheet spreadsheet = new Spreadsheet.Worksheet();
            SheetViews sheetViews = new SheetViews();
            SheetView sheetView = new SheetView();
            // New sheets hide grid lines and row and column headings, and select cell A1.
            sheetView.ShowGridLines = new BooleanValue(false);
            sheetView.ShowRowColHeaders = new BooleanValue(false);
            sheetView.WorkbookViewId = Convert.ToUInt32(0);
            Selection selection = new Selection();
            selection.ActiveCell = new StringValue("A1");
            ListValue<StringValue> sequenceOfReferences = new ListValue<StringValue>();
            sequenceOfReferences.Items.Add(new StringValue("A1"));
            selection.SequenceOfReferences = sequenceOfReferences;
            sheetView.Append(selection);
            sheetViews.Append(sheetView);
            spreadsheet.Append(sheetViews);
            spreadsheet.Append(new SheetData());
            // The worksheet is written into the new part before the part's relationship id is
            // looked up and the Sheet entry is added.
            spreadsheet.Save(worksheetPart);

            string relationshipId = _workbook.SpreadsheetDocument.WorkbookPart.GetIdOfPart(worksheetPart);
            Spreadsheet.Sheets sheets = _workbook.SpreadsheetDocument.WorkbookPart.Workbook.GetFirstChild<Spreadsheet.Sheets>();
            uint sheetId = 1;
            if (sheets.Elements<Sheet>().Count() > 0)
            {
                // The id is the highest existing sheet id plus one: with sheet ids 2, 3 and 5
                // present, the new sheet gets 6.
                sheetId = sheets.Elements<Sheet>().Max(s => s.SheetId.Value) + 1;
            }

            Sheet sheet = new Sheet
            {
                Id = relationshipId,
                SheetId = sheetId,
                Name = name
            };
            sheets.Append(sheet);

            return new Worksheet(_workbook, worksheetPart, sheet.Name);
        }
    }
}
