/*
 * Opens a spreadsheet package for editing and offers report-building operations on it: cloning a
 * whole worksheet part into the workbook, and copying rows, rectangular ranges and single cells
 * between Worksheet wrappers. A sheet name is resolved through the workbook's Sheet entries to a
 * relationship id and then to its worksheet part. Every copy also updates the target's merge list.
 * CopyRows and CopyRange move source merge regions to the new position, and CopyCell drops a
 * target merge region that covers the cell it overwrites. Open must run before any other member,
 * because it sets the document and the Sheets wrapper the rest rely on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using Spreadsheet = DocumentFormat.OpenXml.Spreadsheet;

namespace Zenvidex.Fenvolin.Reporter.OpenXml
{
    /// <summary>
    /// Keeps this class hidden from COM clients even when the assembly exposes other types to COM.
    /// </summary>
    [ComVisible(false)]
    public class Workbook
    {
        private string _workbookFileName;

        /// <summary>
        /// The folder that holds the workbook, exposed through Path; FileInfo resolves a relative
        /// path against the current directory and does not require the file to exist.
        /// </summary>
        private string _directoryName;

        /// <summary>
        /// Stays null until Open runs; Close checks for that, but every other member dereferences
        /// it directly.
        /// </summary>
        private SpreadsheetDocument _spDoc;

        private Sheets _sheets;

        /// <summary>
        /// Counter shared between CopySheet and FixupTableParts. CopySheet sets it to the highest
        /// table id in the workbook, then each cloned table takes the next value, e.g. with highest
        /// id 2 the clone's tables get ids 3 and 4 and names CustomTable3 and CustomTable4.
        /// </summary>
        private int tableId;

        public Workbook(string workbookFileName)
        {
            _workbookFileName = workbookFileName;
            FileInfo finfo = new FileInfo(workbookFileName);
            _directoryName = finfo.DirectoryName;
        }

        public void Open()
        {
            // The true flag opens the package for editing, so changed parts are written back to
            // the file when the package is closed.
            _spDoc = SpreadsheetDocument.Open(_workbookFileName, true);
            // The Sheets wrapper is created only after the document exists, because it is handed
            // this workbook.
            _sheets = new Sheets(this);
        }

        public void Close()
        {
            if (_spDoc != null)
            {
                _spDoc.Close();
            }
        }

        public void Save()
        {
            // Saves only the workbook root element (sheet list, defined names); edits held in
            // other parts are written when the editable package is closed.
            _spDoc.WorkbookPart.Workbook.Save();
        }

        public SpreadsheetDocument SpreadsheetDocument
        {
            get { return _spDoc; }
        }

        public Sheets Sheets
        {
            get { return _sheets; }
        }

        public string Path
        {
            get { return _directoryName; }
        }

        public Worksheet Worksheet(string sheetName)
        {
            // Creates a new wrapper on every call, and throws through GetWorkSheetPart when no
            // sheet has that name.
            return new Worksheet(this, GetWorkSheetPart(sheetName), sheetName);
        }

        public bool ExistRange(string rangeName, string sheetName)
        {
            // True only when a defined name matches exactly and its formula text begins with the
            // given sheet's prefix.
            return GetDefinedName(rangeName, sheetName)!=null;
        }

        private WorksheetPart GetWorkSheetPart(string sheetName)
        {
            // The sheet name is matched exactly and case-sensitively; First throws
            // InvalidOperationException when nothing matches, and Id is the relationship id that
            // leads to the part.
            string relationshipId = _spDoc.WorkbookPart.Workbook.Descendants<Sheet>().Where(s => s.Name.Value.Equals(sheetName)).First().Id;
            return (WorksheetPart)_spDoc.WorkbookPart.GetPartById(relationshipId);
        }

        private void FixupTableParts(WorksheetPart worksheetPart, int numTableDefParts)
        {
            // Gives every table in the cloned part a new id and name from the shared counter, so
            // no table in the copy repeats an id or name from the source.
            foreach (TableDefinitionPart tableDefPart in worksheetPart.TableDefinitionParts)
            {
                tableId++;
                tableDefPart.Table.Id = (UInt32Value)(UInt32)tableId;
                tableDefPart.Table.DisplayName = StringValue.FromString("CustomTable" + tableId.ToString());
                tableDefPart.Table.Name = StringValue.FromString("CustomTable" + tableId.ToString());
                // The new id and names live in the table part itself, so that part is saved rather
                // than the worksheet.
                tableDefPart.Table.Save();
            }
        }

        public void CleanView(WorksheetPart worksheetPart)
        {
            // SheetViews holds the selection, panes and the tab-selected flag; removing it keeps
            // the copy from taking over the source's view state.
            SheetViews sheetViews=worksheetPart.Worksheet.GetFirstChild<SheetViews>();
            if (sheetViews != null)
            {
                sheetViews.Remove();
                worksheetPart.Worksheet.Save();
            }
        }

        public Worksheet CopySheet(Worksheet wSheet, string clonedSheetName)
        {
            WorksheetPart sourceSheetPart = wSheet.WorksheetPart;
            // Both overloads only resolve the source part and then hand it to the part-based
            // overload.
            return CopySheet(sourceSheetPart,clonedSheetName);
        }

        public Worksheet CopySheet(string sheetName, string clonedSheetName)
        {
            WorksheetPart sourceSheetPart = GetWorkSheetPart(sheetName);
            return CopySheet(sourceSheetPart,clonedSheetName);
        }

        public Worksheet CopySheet(WorksheetPart sourceSheetPart, string clonedSheetName)
        {
            WorkbookPart bookPart = _spDoc.WorkbookPart;
            // The temporary in-memory document is never saved. Adding the source part to its
            // workbook part copies the part with its child parts, and adding that copy into this
            // workbook copies it again under a new relationship id.
            SpreadsheetDocument clonedDoc = SpreadsheetDocument.Create(new MemoryStream(), _spDoc.DocumentType);
            WorkbookPart clonedWBPart = clonedDoc.AddWorkbookPart();
            WorksheetPart clonedSheet = clonedWBPart.AddPart(sourceSheetPart);
            WorksheetPart clonedPart = bookPart.AddPart(clonedSheet);

            int numTableDefParts = sourceSheetPart.GetPartsCountOfType<TableDefinitionPart>();
            // The counter starts after the highest table id already in the workbook.
            tableId = bookPart.WorksheetParts.SelectMany(w => w.TableDefinitionParts).Select(t => (int)t.Table.Id.Value).DefaultIfEmpty(0).Max();

            // Fix up table ID and names (since we are using this sheet twice, it is invalid for it to have duplicate IDs or table names.
            if (numTableDefParts != 0)
                FixupTableParts(clonedPart, numTableDefParts);

            CleanView(clonedPart);

            DocumentFormat.OpenXml.Spreadsheet.Sheets sheets = bookPart.Workbook.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.Sheets>();
            Sheet copiedSheet = new Sheet();
            copiedSheet.Name = clonedSheetName;
            copiedSheet.Id = bookPart.GetIdOfPart(clonedPart);

            // The new SheetId is the highest existing SheetId plus one, e.g. with sheets
            // numbered 1 to 3 the copy gets 4.
            copiedSheet.SheetId = (UInt32Value)(sheets.Elements<Sheet>().Select(s => s.SheetId.Value).DefaultIfEmpty(0u).Max() + 1);
            // Appending puts the copy after all existing tabs.
            sheets.Append(copiedSheet);

            bookPart.Workbook.Save();

            return new Worksheet(this, clonedPart, copiedSheet.Name);
        }

        /// <summary>
        /// 在工作表之间复制行
        /// </summary>
        /// <param name="fromWorksheet">源工作表</param>
        /// <param name="fromRow">源工作表的行号</param>
        /// <param name="fromRowsCount">复制几行</param>
        /// <param name="toWorksheet">目标工作表</param>
        /// <param name="toRow">目标工作表的行号</param>
        public void CopyRows(Worksheet fromWorksheet,int fromRow,int fromRowsCount, Worksheet toWorksheet, int toRow)
        {
            // Row i of the copied block lands on target row toRow + i.
            uint curRowIndex = (uint)toRow;

            // The target merge list comes from FindMergeCells, while the source list is read
            // directly and may be null. The count is kept in a local because it grows as merges
            // are appended.
            MergeCells mergeCells = toWorksheet.FindMergeCells();
            MergeCells sourceMergeCells = fromWorksheet.WorksheetPart.Worksheet.GetFirstChild<MergeCells>();
            uint mergeCellCount = System.Convert.ToUInt32(0);
            if (mergeCells.Count!=null)
            {
                mergeCellCount =(uint) mergeCells.Count;
            }
            for(int i=0;i<fromRowsCount;i++)
            {
                // The old target row is removed first so the clone does not end up beside a row
                // with the same index.
                toWorksheet.RemoveRow(toRow + i);
                // A deep clone carries cells, styles and values; FindRow must return an existing
                // source row.
                Row copiedRow = (Row)fromWorksheet.FindRow(fromRow + i).CloneNode(true);
                copiedRow.RowIndex.Value = curRowIndex + (uint)i;

                foreach (Spreadsheet.Cell cell in copiedRow.Elements<Spreadsheet.Cell>())
                {
                    // Each cell keeps its column but takes the new row number, e.g. B7 copied to
                    // row 12 becomes B12.
                    cell.CellReference = Tools.ColumnFromReference(cell.CellReference) + copiedRow.RowIndex.Value.ToString();
                }
                Row existRow = null;
                //找到比copiedRow大的第一个Row
                if (toWorksheet.SheetData.Elements<Row>().Where(r => r.RowIndex.Value > copiedRow.RowIndex.Value).Count() > 0)
                {
                    existRow = toWorksheet.SheetData.Elements<Row>().Where(r => r.RowIndex.Value > copiedRow.RowIndex.Value).First();
                }
                if (existRow == null)
                {
                    toWorksheet.SheetData.Append(copiedRow);
                }
                else
                {
                    toWorksheet.SheetData.InsertBefore(copiedRow, existRow);
                }

                //合并单元格
                if (sourceMergeCells != null)
                {
                    // Only merge regions whose top row is the row just copied are repeated, so a
                    // region spanning several rows is added once and keeps its height. Example:
                    // source B5:D7 with fromRow 5, toRow 20 and i 0 gives B20:D22.
                    foreach (MergeCell mergeCell in sourceMergeCells)
                    {
                        string first = Tools.FirstReferenceFromRange(mergeCell.Reference.Value);
                        uint firstRow = Tools.RowFromReference(first);
                        uint copyRow = (uint)(fromRow + i);
                        if (firstRow == copyRow)
                        {
                            string last = Tools.LastReferenceFromRange(mergeCell.Reference.Value);
                            uint lastRow = Tools.RowFromReference(last);

                            string firstColumn = Tools.ColumnFromReference(first);
                            string firstRowIndex = (curRowIndex + i).ToString();
                            string lastColumn = Tools.ColumnFromReference(last);
                            string lastRowIndex = (curRowIndex + i + lastRow - firstRow).ToString();
                            string newMergeCellRef = string.Format("{0}{1}:{2}{3}", firstColumn, firstRowIndex, lastColumn, lastRowIndex).ToUpper();

                            MergeCell copiedMergeCell = new MergeCell();
                            copiedMergeCell.Reference = newMergeCellRef;
                            mergeCells.AppendChild(copiedMergeCell);

                            mergeCellCount += System.Convert.ToUInt32(1);
                            // Count is rewritten after each append so it stays equal to the number
                            // of mergeCell children.
                            mergeCells.Count = mergeCellCount;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 复制一块区域到目标工作单元
        /// </summary>
        /// <param name="fromWorksheet">源工作单元</param>
        /// <param name="range">范围</param>
        /// <param name="toWorksheet">目标工作单元</param>
        /// <param name="cellReference">开始行列</param>
        public void CopyRange(Worksheet fromWorksheet,string range,Worksheet toWorksheet,string cellReference)
        {
            // The target rectangle has the same size as the source range. Example: range B2:D4
            // copied to F10 gives last row 10+4-2=12 and last column 6+4-2=8, so the target is
            // F10:H12.
            int cellRefColumnIndex = Tools.GetColumnIndex(Tools.ColumnFromReference(cellReference));
            uint cellRefRowIndex = Tools.RowFromReference(cellReference);

            string firstReference = Tools.FirstReferenceFromRange(range);
            string lastReference = Tools.LastReferenceFromRange(range);

            uint fromWorksheetFirstRowIndex = Tools.RowFromReference(firstReference);
            int fromWorksheetFirstColumnIndex = Tools.GetColumnIndex(Tools.ColumnFromReference(firstReference));
            string fromWorksheetFirstColumnName = Tools.ColumnFromReference(firstReference);
            uint fromWorksheetLastRowIndex = Tools.RowFromReference(lastReference);
            int fromWorksheetLastColumnIndex = Tools.GetColumnIndex(Tools.ColumnFromReference(lastReference));

            uint currentRowIndex = cellRefRowIndex;
            int currentColumnIndex = cellRefColumnIndex;
            uint toWorksheetLastRowIndex = cellRefRowIndex + fromWorksheetLastRowIndex - fromWorksheetFirstRowIndex;
            int toWorksheetLastColumnIndex = cellRefColumnIndex + fromWorksheetLastColumnIndex - fromWorksheetFirstColumnIndex;

            //反选目标工作表 单元锁定区域与设置的区域冲突的记录，如果有冲突，则清除。
            uint derivedMergeCellCount = System.Convert.ToUInt32(0);
            // Target merges that touch the target rectangle are dropped before copying, so they do
            // not spread over the cells being replaced.
            MergeCells derivedMergeCells = toWorksheet.FindMergeCells();
            if (derivedMergeCells.Count != null)
            {
                derivedMergeCellCount = (uint)derivedMergeCells.Count;
                foreach (MergeCell mergeCell in derivedMergeCells)
                {
                    firstReference = Tools.FirstReferenceFromRange(mergeCell.Reference.Value);
                    lastReference = Tools.LastReferenceFromRange(mergeCell.Reference.Value);
                    uint mergeFirstRowIndex = Tools.RowFromReference(firstReference);
                    int mergeFirstColumnIndex = Tools.GetColumnIndex(Tools.ColumnFromReference(firstReference));

                    uint mergeLastRowIndex = Tools.RowFromReference(lastReference);
                    int mergeLastColumnIndex = Tools.GetColumnIndex(Tools.ColumnFromReference(lastReference));

                    // A merge matches when its rows overlap the target rows and its columns overlap
                    // the target columns. Example: with target F10:H12, merge G11:J11 matches because row 11
                    // is in 10..12 and column G is in F..H.
                    if ((mergeFirstRowIndex <= toWorksheetLastRowIndex && currentRowIndex <= mergeLastRowIndex &&
                         mergeFirstColumnIndex <= toWorksheetLastColumnIndex && cellRefColumnIndex <= mergeLastColumnIndex) ||
                        (currentRowIndex <= mergeFirstRowIndex && mergeFirstRowIndex <= toWorksheetLastRowIndex &&
                            ((cellRefColumnIndex <= mergeFirstColumnIndex && mergeFirstColumnIndex <= toWorksheetLastColumnIndex) ||
                            (cellRefColumnIndex <= mergeLastColumnIndex && mergeLastColumnIndex <= toWorksheetLastColumnIndex))) ||
                         (currentRowIndex <= mergeLastRowIndex && mergeLastRowIndex <= toWorksheetLastRowIndex &&
                            ((cellRefColumnIndex <= mergeFirstColumnIndex && mergeFirstColumnIndex <= toWorksheetLastColumnIndex) ||
                            (cellRefColumnIndex <= mergeLastColumnIndex && mergeLastColumnIndex <= toWorksheetLastColumnIndex))) ||

                         (mergeFirstRowIndex <= currentRowIndex && currentRowIndex <= mergeLastRowIndex &&
                         (
                          (mergeFirstColumnIndex <= cellRefColumnIndex && cellRefColumnIndex <= mergeLastColumnIndex) ||
                          (mergeFirstColumnIndex <= toWorksheetLastColumnIndex && toWorksheetLastColumnIndex <= mergeLastColumnIndex))
                         )
                         ||
                         (mergeFirstRowIndex <= toWorksheetLastRowIndex && toWorksheetLastRowIndex <= mergeLastRowIndex &&
                         (
                          (mergeFirstColumnIndex <= cellRefColumnIndex && cellRefColumnIndex <= mergeLastColumnIndex) ||
                          (mergeFirstColumnIndex <= toWorksheetLastColumnIndex && toWorksheetLastColumnIndex <= mergeLastColumnIndex))
                         )
                        )
                    {
                        // Matches are given a marker reference instead of being removed inside the
                        // foreach, which would change the collection being enumerated; every
                        // marked entry is removed in one step afterwards.
                        mergeCell.Reference = "ZZ1:ZZ2";
                        derivedMergeCellCount -= System.Convert.ToUInt32(1);
                    }
                }
                derivedMergeCells.Elements<MergeCell>().Where(x => x.Reference.Value == "ZZ1:ZZ2").ToList().ForEach(x => x.Remove());
                // The count now equals the number of merges that remain.
                derivedMergeCells.Count = derivedMergeCellCount;
            }

            //复制源工作表 单元锁定设置

            MergeCells fromMergeCells = fromWorksheet.WorksheetPart.Worksheet.GetFirstChild<MergeCells>();

            currentRowIndex = Tools.RowFromReference(cellReference);
            string currentColumnName = Tools.ColumnFromReference(cellReference);
            // Copies cell by cell, taking column names as offsets from the first column of each
            // side; each CopyCell call also drops any target merge that covers its cell.
            for (uint r = fromWorksheetFirstRowIndex; r <= fromWorksheetLastRowIndex; r++)
            {
                for (int c = fromWorksheetFirstColumnIndex; c <= fromWorksheetLastColumnIndex; c++)
                {
                    string fromColumnName = Tools.GetColumnName(fromWorksheetFirstColumnName, c - fromWorksheetFirstColumnIndex);
                    string toColumnName = Tools.GetColumnName(currentColumnName, c - fromWorksheetFirstColumnIndex);
                    uint toRowIndex = currentRowIndex + r - fromWorksheetFirstRowIndex;
                    CopyCell(fromWorksheet, r, fromColumnName, toWorksheet, toRowIndex, toColumnName);
                }
            }

            //复制源工作表 合并单元格设置
            if (fromMergeCells != null)
            {
                // A second pass repeats each source merge region whose top-left cell lies in the
                // range, anchored at the matching target cell with the same width and height.
                // Example: merge C3:D4 inside B2:D4 copied to F10 starts at G11 and becomes
                // G11:H12.
                for (uint r = fromWorksheetFirstRowIndex; r <= fromWorksheetLastRowIndex; r++)
                {
                    for (int c = fromWorksheetFirstColumnIndex; c <= fromWorksheetLastColumnIndex; c++)
                    {
                        string fromColumnName = Tools.GetColumnName(fromWorksheetFirstColumnName, c - fromWorksheetFirstColumnIndex);
                        string toColumnName = Tools.GetColumnName(currentColumnName, c - fromWorksheetFirstColumnIndex);
                        uint toRowIndex = currentRowIndex + r - fromWorksheetFirstRowIndex;

                        string cellRef = fromColumnName + r.ToString();
                        // Compares the text before the colon with this cell's reference, so only
                        // regions that start exactly at this cell match; every merge reference
                        // must contain a colon.
                        IEnumerable<MergeCell> mergeCells = fromMergeCells.Elements<MergeCell>().Where(x => x.Reference.Value.Substring(0, x.Reference.Value.IndexOf(':')) == cellRef);
                        if (mergeCells.Count() > 0)
                        {
                            string mergeCellRef = mergeCells.First().Reference;
                            firstReference = Tools.FirstReferenceFromRange(mergeCellRef);
                            lastReference = Tools.LastReferenceFromRange(mergeCellRef);
                            uint mergeFirstRowIndex = Tools.RowFromReference(firstReference);
                            int mergeFirstColumnIndex = Tools.GetColumnIndex(Tools.ColumnFromReference(firstReference));
                            uint mergeLastRowIndex = Tools.RowFromReference(lastReference);
                            int mergeLastColumnIndex = Tools.GetColumnIndex(Tools.ColumnFromReference(lastReference));

                            string firstColumnName = toColumnName;
                            string firstRowIndex = toRowIndex.ToString();
                            string lastColumnName = Tools.GetColumnName(toColumnName, mergeLastColumnIndex - mergeFirstColumnIndex);
                            string lastRowIndex = (toRowIndex + mergeLastRowIndex - mergeFirstRowIndex).ToString();
                            string newMergeCellRef = string.Format("{0}{1}:{2}{3}", firstColumnName, firstRowIndex, lastColumnName, lastRowIndex).ToUpper();

                            MergeCell copiedMergeCell = new MergeCell();
                            copiedMergeCell.Reference = newMergeCellRef;
                            derivedMergeCells.AppendChild(copiedMergeCell);

                            derivedMergeCellCount += System.Convert.ToUInt32(1);
                            derivedMergeCells.Count = derivedMergeCellCount;
                        }

                    }
                }
            }

            //反选目标工作表，如果没有锁定区域，删除掉锁定配置
            if (derivedMergeCellCount == 0)
            {
                derivedMergeCells.Remove();
            }
        }

        public Spreadsheet.Cell CopyCell(Worksheet fromWorksheet, string cellReferenceFrom, Worksheet toWorksheet, string cellReferenceTo)
        {
            // Splits both A1-style references into row and column and delegates to the overload
            // below.
            uint fromRowIndex = Tools.RowFromReference(cellReferenceFrom);
            string fromColumnName = Tools.ColumnFromReference(cellReferenceFrom);
            uint toRowIndex = Tools.RowFromReference(cellReferenceTo);
            string toColumnName = Tools.ColumnFromReference(cellReferenceTo);
            return CopyCell(fromWorksheet, fromRowIndex, fromColumnName, toWorksheet, toRowIndex, toColumnName);
        }

        /// <summary>
        /// 在工作表之间复制单元格
        /// </summary>
        /// <param name="fromWorksheet">源工作表</param>
        /// <param name="rowIndexFrom">源工作表的行号</param>
        /// <param name="columnNameFrom">源工作表的列名</param>
        /// <param name="toWorksheet">目标工作表</param>
        /// <param name="rowIndexTo">目标工作表的行号</param>
        /// <param name="columnNameTo">目标工作表的列名</param>
        public Spreadsheet.Cell CopyCell(Worksheet fromWorksheet, uint rowIndexFrom, string columnNameFrom, Worksheet toWorksheet, uint rowIndexTo, string columnNameTo)
        {
            // The source cell must exist; the clone keeps style, data type, value and formula, and
            // a shared-string cell keeps its index into the workbook's string table.
            Spreadsheet.Cell copiedCell = (Spreadsheet.Cell)fromWorksheet.FindCell(columnNameFrom, rowIndexFrom).CloneNode(true);

            string cellReferenceTo = columnNameTo + rowIndexTo.ToString();
            int columnIndexTo = Tools.GetColumnIndex(columnNameTo);

            Row row = toWorksheet.FindRow(rowIndexTo);
            // Any cell already at the target reference is removed, so the row holds one cell per
            // reference.
            if (row.Elements<Spreadsheet.Cell>().Where(c => c.CellReference.Value == cellReferenceTo).Count() > 0)
            {
                row.Elements<Spreadsheet.Cell>().Where(c => c.CellReference.Value == cellReferenceTo).First().Remove();
            }

            Spreadsheet.Cell existCell = null;
            // Cells in a row must be ordered by column, so the loop looks for the first cell with
            // a higher numeric column index (AA comes after Z). When none is found, existCell
            // stays null and InsertBefore appends.
            foreach (Spreadsheet.Cell currentCell in row.Elements<Spreadsheet.Cell>())
            {
                if (Tools.GetColumnIndex(Tools.ColumnFromReference(currentCell.CellReference.Value)) > columnIndexTo)
                {
                    existCell = currentCell;
                    break;
                }
            }

            copiedCell.CellReference = cellReferenceTo;
            row.InsertBefore(copiedCell, existCell);

            // Removes the first target merge region that contains the written cell, and decrements
            // the count read before the loop.
            MergeCells mergeCells = toWorksheet.WorksheetPart.Worksheet.GetFirstChild<MergeCells>();

            if (mergeCells != null)
            {
                if (mergeCells.Count != null)
                {
                    uint cellCount = (uint)mergeCells.Count;
                    foreach (MergeCell mergeCell in mergeCells)
                    {
                        string from = Tools.FirstReferenceFromRange(mergeCell.Reference.Value);
                        uint fromRowIndex = Tools.RowFromReference(from);
                        int fromColumnIndex = Tools.GetColumnIndex(Tools.ColumnFromReference(from));
                        string to = Tools.LastReferenceFromRange(mergeCell.Reference.Value);
                        uint toRowIndex = Tools.RowFromReference(to);
                        int toColumnIndex = Tools.GetColumnIndex(Tools.ColumnFromReference(to));
                        if (fromRowIndex <= rowIndexTo && rowIndexTo <= toRowIndex && fromColumnIndex <= columnIndexTo && columnIndexTo <= toColumnIndex)
                        {
                            mergeCell.Remove();
                            mergeCells.Count = cellCount - System.Convert.ToUInt32(1);
                            // The loop stops right after the removal, so enumeration never
                            // continues over the changed collection.
                            break;
                        }
                    }
                }
            }
            return copiedCell;
        }

        public DefinedName GetDefinedName(string rangeName, string sheetName)
        {
            // Only the first DefinedNames element is searched.
            IEnumerable<DefinedNames> definedNamesList = _spDoc.WorkbookPart.Workbook.Descendants<DefinedNames>();
            if (definedNamesList.Count() > 0)
            {
                DefinedNames definedNames = definedNamesList.First();
                IEnumerable<DefinedName> definedNameRanges = definedNames.Elements<DefinedName>();
                foreach (DefinedName definedName in definedNameRanges)
                {
                    if (definedName.Name == rangeName)
                    {
                        // The formula text must begin with the sheet name, quoted or unquoted,
                        // followed by '!', e.g. a sheet named Q1 Data matches 'Q1 Data'!$A$1:$C$3.
                        // Returns null when nothing matches.
                        if (definedName.InnerText.StartsWith("'" + sheetName + "'!") || definedName.InnerText.StartsWith(sheetName + "!"))
                        {
                            return definedName;
                        }
                    }
                }
            }

            return null;
        }

        public uint GetSharedStringItem(string text)
        {
            // Requires an existing shared string part, because the part is dereferenced without a
            // check.
            SharedStringTablePart sharedStringTablePart = _spDoc.WorkbookPart.SharedStringTablePart;
            uint index = 0;
            foreach (SharedStringItem item in sharedStringTablePart.SharedStringTable.Elements<SharedStringItem>())
            {
                // InnerText joins all rich-text runs, so a formatted entry matches on its plain
                // text.
                if (item.InnerText == text)
                {
                    return index;
                }
                index += Convert.ToUInt32(1);
            }
            // When nothing matches, a new item goes at the end and its index is returned. Example:
            // with 5 items and no match, the result is 5 and Count and UniqueCount become 6.
            sharedStringTablePart.SharedStringTable.AppendChild(new SharedStringItem(new Text(text)));
            sharedStringTablePart.SharedStringTable.Count = Convert.ToUInt32(index + 1);
            sharedStringTablePart.SharedStringTable.UniqueCount = Convert.ToUInt32(index + 1);
            return index;
        }

        /// <summary>
        /// Returns the text at a zero-based index, or an empty string when there is no shared
        /// string part or the index is out of range, negative included.
        /// </summary>
        public string GetSharedStringItem(int stringIndex)
        {
            SharedStringTablePart sharedStringTablePart = _spDoc.WorkbookPart.SharedStringTablePart;
            if (sharedStringTablePart == null)
            {
                return string.Empty;
            }
            int index = 0;
            foreach (SharedStringItem item in sharedStringTablePart.SharedStringTable.Elements<SharedStringItem>())
            {
                if (index == stringIndex)
                {
                    return item.InnerText;
                }
                index++;
            }
            return string.Empty;
        }
    }
}
