/*
 * Wraps one Open XML worksheet part for a report generator: it locates or creates rows and cells
 * in the sheet data, writes typed or shared-string values, and reads column widths and row heights
 * with fallbacks to the sheet defaults. Row shifts and row deletions also rewrite the merge-cell
 * list, moving merges that lie below the change and dropping those that touch or straddle it.
 * Pictures are stored as image parts of a drawings part and placed with a two-cell anchor whose
 * markers are computed from row heights and column widths, either scaled to fit a block of cells
 * or kept at native size and centred. Row and cell lookups rely on rows being in ascending index
 * order and cells in column order, which FindRow and FindCell keep when they create elements.
 * Save, CleanView and InsertPicture write the worksheet tree back to its part, while the other
 * methods only change the in-memory tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;

namespace Zenvidex.Fenvolin.Reporter.OpenXml
{
    /// <summary>
    /// Hoja de un cuaderno de trabajo (Excel).
    /// </summary>
    [ComVisible(false)]
    public class Worksheet
    {
        /// <summary>
        /// Cuaderno padre donde está contenida esta hoja
        /// </summary>
        private Workbook _workbook;
        /// <summary>
        /// Contenedor de la hoja del cuaderno dentro del documento cerrado
        /// </summary>
        private WorksheetPart _worksheetPart;
        /// <summary>
        /// Datos de la hoja del cuaderno
        /// </summary>
        private SheetData _sheetData;
        /// <summary>
        /// Nombre de la hoja
        /// </summary>
        private String _sheetName;
        /// <summary>
        /// Configuración para imprimir la hoja.
        /// </summary>
        private PageSetup _pageSetup;

        /// <summary>
        /// Puntero que indica en que fila está ubicado el puntero para insertar los registros del Datareader
        /// </summary>
        public int SPointer;
        /// <summary>
        /// Puntero que indica la siguiente fila a pegar si es que ocurrió un "break"
        /// </summary>
        public int NextSPointer;

        /// <summary>
        /// Inicializa un nuevo objeto Worksheet.
        /// </summary>
        /// <param name="workbook">Cuaderno padre donde está contenida esta hoja</param>
        /// <param name="worksheetPart">Contenedor de la hoja del cuaderno dentro del documento cerrado</param>
        /// <param name="sheetName">Nombre de la hoja</param>
        public Worksheet(Workbook workbook, WorksheetPart worksheetPart, String sheetName)
        {
            // The parent workbook supplies the shared string table, the defined names and the
            // sheet collection used by PasteValue, PasteValueNamingRange, ExistRange and NewSheet.
            _workbook = workbook;
            _worksheetPart = worksheetPart;
            // SheetData is cached once, and every row lookup and insertion in this class goes
            // through this reference, so it must stay the same element the worksheet holds; if the
            // worksheet has no SheetData child this is null.
            _sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();
            _sheetName = sheetName;
            // The PageSetup wrapper is built over the worksheet element, which lets NewSheet copy
            // print settings property by property.
            _pageSetup = new PageSetup(_worksheetPart.Worksheet);
            // Both pointers start at row 1, the first spreadsheet row; this class only initialises
            // them.
            SPointer = 1;
            NextSPointer = 1;
        }

        /// <summary>
        /// Cuaderno de trabajo (Excel) que contiene esta hoja.
        /// </summary>
        public Workbook Workbook
        {
            get { return _workbook; }
        }

        /// <summary>
        /// Nombre de esta hoja.
        /// </summary>
        public String Name
        {
            get { return _sheetName; }
        }

        /// <summary>
        /// Propiedades de configuración para la impresión de la hoja.
        /// </summary>
        public PageSetup PageSetup
        {
            get { return _pageSetup; }
        }

        /// <summary>
        /// Guarda los cambios realizados a la hoja.
        /// </summary>
        public void Save()
        {
            // Writes the in-memory worksheet tree back to its part, including row, cell, merge and
            // break changes made by the other methods.
            _worksheetPart.Worksheet.Save();
        }

        /// <summary>
        /// Contenedor de la hoja del cuaderno dentro del documento.
        /// </summary>
        public WorksheetPart WorksheetPart
        {
            get { return _worksheetPart; }
        }

        /// <summary>
        /// Data de la hoja
        /// </summary>
        public SheetData SheetData
        {
            get { return _sheetData; }
        }

        /// <summary>
        /// Cantidad de imágenes que tiene la hoja
        /// </summary>
        public int ImagesCount
        {
            get
            {
                // A sheet that never received a picture has no drawings part, so the count is zero
                // in that case.
                if (_worksheetPart.DrawingsPart == null) return 0;
                // One image part is added per picture by InsertPicture and DeletePicture deletes
                // it again, so this follows the number of pictures placed through this class.
                return _worksheetPart.DrawingsPart.GetPartsCountOfType<ImagePart>();
            }
        }

        /// <summary>
        /// Devuelve el objeto de tipo "range" para el nombre especificado.
        /// </summary>
        /// <param name="rangeName">Nombre del range / celda</param>
        /// <returns></returns>
        public Range Range(String rangeName)
        {
            // A new Range wrapper is created on every call; nothing is cached here.
            return new Range(this, rangeName);
        }

        /// <summary>
        /// Devuelve el objeto "Cell" para una fila y columna (no comienza de cero)
        /// </summary>
        /// <param name="row">Fila de la celda</param>
        /// <param name="column">Columna de la celda</param>
        public Cell Cells(int row, int column)
        {
            // The 1-based column number is turned into a letter name by Tools.GetColumnName, and
            // Convert.ToUInt32 throws OverflowException for a negative row. FindCell creates a
            // missing row and cell, so even reading a cell this way adds it to the sheet.
            return new Cell(FindCell(Tools.GetColumnName(column), Convert.ToUInt32(row)), this);
        }


        /// <summary>
        /// Devuelve el objeto "Cell" para una fila y columna (no comienza de cero)
        /// </summary>
        /// <param name="row">Fila de la celda</param>
        /// <param name="column">Columna de la celda</param>
        public Cell Cells(UInt32 row, int column)
        {
            // Same as the int overload without the conversion; the row and cell are created when
            // missing.
            return new Cell(FindCell(Tools.GetColumnName(column), row), this);
        }

        /// <summary>
        /// Devuelve el objeto "Cell" para la referencia dada
        /// </summary>
        /// <param name="reference">Referencia de celda</param>
        /// <returns></returns>
        public DocumentFormat.OpenXml.Spreadsheet.Cell FindCell(String reference)
        {
            // The reference is split into column letters and row number, so "C10" becomes column
            // "C" and row 10 before the lookup.
            return FindCell(Tools.ColumnFromReference(reference), Tools.RowFromReference(reference));
        }

        /// <summary>
        /// Devuelve el objeto "Cell" que representa la columna-fila específica
        /// </summary>
        /// <param name="columnName">Nombre de la columna</param>
        /// <param name="rowIndex">Índice de la fila</param>
        /// <returns></returns>
        public DocumentFormat.OpenXml.Spreadsheet.Cell FindCell(String columnName, UInt32 rowIndex)
        {
            //Obtiene la referencia de la celda
            string cellReference = columnName + rowIndex;
            // Se obtiene el índice de la columna
            int columnIndex = Tools.GetColumnIndex(columnName);

            //Se obtiene la celda para la referencia, si no existe crea una
            Row row = FindRow(rowIndex);
            // Cells are matched by an exact string comparison against their CellReference, the
            // column name joined to the row number.
            var cells = row.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>().Where(c => c.CellReference.Value == cellReference);
            // An existing cell is returned unchanged, keeping its value, data type and style.
            if (cells.Count() > 0) return cells.First();
            else
            {
                // refCell stays null when no cell lies to the right of the requested column, which
                // makes InsertBefore below append the new cell at the end of the row.
                DocumentFormat.OpenXml.Spreadsheet.Cell refCell = null;
                foreach (DocumentFormat.OpenXml.Spreadsheet.Cell cell in row.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>())
                {
                    // Columns are compared by their numeric index from Tools.GetColumnIndex, not
                    // by the letter text, so a two-letter column is not placed before a one-letter
                    // one.
                    if (Tools.GetColumnIndex(Tools.ColumnFromReference(cell.CellReference.Value)) > columnIndex)
                    {
                        refCell = cell;
                        break;
                    }
                }

                // A new cell starts with an empty string value typed as String, so the PasteValue
                // overload without a type writes plain text into it.
                DocumentFormat.OpenXml.Spreadsheet.Cell newCell = new DocumentFormat.OpenXml.Spreadsheet.Cell();
                newCell.CellReference = cellReference;
                newCell.CellValue = new CellValue(string.Empty);
                newCell.DataType = CellValues.String;
                // Inserting before the first cell with a greater column keeps the row's cells in
                // column order; with a null reference element the SDK appends the new cell.
                row.InsertBefore(newCell, refCell);
                return newCell;
            }
        }

        /// <summary>
        /// Indica si existe una celda para la fila y columna especificados (no comienza de cero)
        /// </summary>
        /// <param name="row">Fila de la celda</param>
        /// <param name="column">Columna de la celda</param>
        /// <returns></returns>
        public bool ExistCell(int row, int column)
        {
            // Unlike Cells, this check never creates the row or the cell.
            return ExistCell(Tools.GetColumnName(column), Convert.ToUInt32(row));
        }

        /// <summary>
        /// Indica si existe una celda para la columna-fila especificados
        /// </summary>
        /// <param name="columnName">Columna de la celda</param>
        /// <param name="rowIndex">Fila de la celda</param>
        /// <returns></returns>
        public Boolean ExistCell(String columnName, UInt32 rowIndex)
        {
            //Obtiene la referencia de la celda
            string cellReference = columnName + rowIndex.ToString();
            //Se obtiene el row, si no existe indica que no existe celda e termina la rutina
            Row row;
            // A missing row means no cell, so the method returns false before looking at cells;
            // when the row exists the filter runs twice, once to count and once to take the first
            // match.
            if (_sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).Count() != 0)
                row = _sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).First();
            else
                return false;

            // A cell counts as existing only when its CellReference equals the joined column name
            // and row number, for example "B" and 7 give "B7".
            if (row.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>().Where(c => c.CellReference.Value == cellReference).Count() > 0)
                return true;
            else return false;
        }

        /// <summary>
        /// Devuelve el objeto "Cell" para el nombre de columna y fila especificados.
        /// </summary>
        /// <param name="columnName">Nombre de la columna</param>
        /// <param name="rowIndex">Índice de la fila</param>
        /// <returns></returns>
        public DocumentFormat.OpenXml.Spreadsheet.Cell GetCell(String columnName, UInt32 rowIndex)
        {
            //Obtiene la referencia de la celda
            string cellReference = columnName + rowIndex.ToString();
            //Se obtiene el row, si no existe indica que no existe celda e termina la rutina
            Row row;
            // Same lookup as ExistCell, but the cell is returned, and null stands for both a
            // missing row and a missing cell; nothing is created.
            if (_sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).Count() != 0)
                row = _sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).First();
            else
                return null;
            //Se obtiene el cell, si no existe termina la rutina
            var cells = row.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>().Where(c => c.CellReference.Value == cellReference);
            if (cells.Count() > 0)
                return cells.First();
            return null;
        }

        /// <summary>
        /// Devuelve el objeto "Row" para el índice dado
        /// </summary>
        /// <param name="rowIndex">Índice de la fila buscada (Comienza en 1)</param>
        /// <returns></returns>
        public Row GetRow(UInt32 rowIndex)
        {
            // Read-only lookup: null is returned for a missing row and nothing is added to the
            // sheet data, unlike FindRow.
            if (_sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).Count() != 0)
                return _sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).First();
            return null;
        }

        /// <summary>
        /// <inheritdoc cref="GetRow(UInt32)"/>
        /// </summary>
        /// <param name="rowIndex">Índice de la fila buscada (Comienza en 1)</param>
        /// <returns></returns>
        public Row GetRow(int rowIndex)
        {
            // The int is cast to UInt32 before the lookup.
            return GetRow((UInt32)rowIndex);
        }

        /// <summary>
        /// Devuelve el objeto "Row" para el índice dado, si no existe lo crea.
        /// </summary>
        /// <param name="rowIndex">Índice de la fila buscada (Comienza en 1)</param>
        /// <returns></returns>
        public Row FindRow(UInt32 rowIndex)
        {
            Row row = null;
            // An existing row with this index is reused as it is.
            if (_sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).Count() != 0)
                row = _sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).First();
            else
            {
                // The new row carries only its index; cells are added to it later by FindCell.
                row = new Row();
                row.RowIndex = rowIndex;
                int count = 0;
                // Walks the rows in document order and inserts the new row before the first one
                // with a larger index, which keeps the rows ascending as long as they already
                // were. For existing rows 2, 5 and 9 and a request for row 7, count reaches 2 at
                // row 9 and the new row goes in at position 2.
                foreach (Row r in _sheetData.Elements<Row>())
                {
                    if (r.RowIndex > rowIndex)
                    {
                        _sheetData.InsertAt(row, count);
                        return row;
                    }
                    count++;
                }
                // No row has a larger index, so the new row becomes the last child of the sheet
                // data.
                _sheetData.Append(row);
            }
            return row;
        }

        /// <summary>
        /// <inheritdoc cref="FindRow(UInt32)"/>
        /// </summary>
        /// <param name="rowIndex">Índice de la fila buscada (Comienza en 1)</param>
        /// <returns></returns>
        public Row FindRow(int rowIndex)
        {
            // The int is cast to UInt32, then the row is found or created.
            return FindRow((UInt32)rowIndex);
        }

        /// <summary>
        /// Elimina el contenido de la hoja
        /// </summary>
        public void ClearSheetData()
        {
            // Merged ranges are dropped along with the rows, since they would otherwise still
            // point at cells that no longer exist.
            MergeCells mc = _worksheetPart.Worksheet.GetFirstChild<MergeCells>();
            if (mc != null)
                mc.Remove();

            // Only the rows and their cells are cleared; columns, views, page setup, breaks and
            // drawings stay in place.
            _sheetData.RemoveAllChildren();
        }

        /// <summary>
        /// Limpia la configuración de visualización de hoja de ésta
        /// </summary>
        public void CleanView()
        {
            // Removing SheetViews drops zoom, selection, pane and other view settings of the
            // sheet; the worksheet is saved right away, but only when there was something to
            // remove.
            SheetViews views = _worksheetPart.Worksheet.GetFirstChild<SheetViews>();
            if (views != null)
            {
                views.Remove();
                _worksheetPart.Worksheet.Save();
            }

        }

        /// <summary>
        /// Inserta filas al final de las filas dadas
        /// </summary>
        /// <param name="rowIndex">Última fila dada</param>
        /// <param name="count">Cantidad de filas</param>
        public void InsertRows(UInt32 rowIndex, UInt32 count)
        {
            //Mover las filas
            foreach (var row in _sheetData.Elements<Row>().Where(r => r.RowIndex >= rowIndex))
            {
                // Every row at or below rowIndex moves down by count, which leaves count free row
                // numbers starting at rowIndex; FindRow creates those rows when they are next
                // written. For rowIndex 5 and count 2, row 5 becomes row 7 and rows 5 and 6 are
                // left free.
                row.RowIndex += count;
                // Each cell reference is rebuilt with the new row number so it matches its row
                // again, for example C5 in that case becomes C7.
                foreach (var cell in row.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>())
                {
                    cell.CellReference = Tools.ColumnFromReference(cell.CellReference) + row.RowIndex;
                }
            }
            //Remover los merge
            var m = _worksheetPart.Worksheet.GetFirstChild<MergeCells>();
            // Without a MergeCells element there are no merges to move.
            if (m != null)
            {
                // realCount starts from the Count attribute and drops by one for every merge
                // discarded below, so it is written back as the number of merges left.
                UInt32 realCount = (UInt32)m.Count;
                foreach (var c in m.Elements<MergeCell>())
                {
                    var sRef = Tools.FirstReferenceFromRange(c.Reference.Value);
                    var sRow = Tools.RowFromReference(sRef);
                    var eRef = Tools.LastReferenceFromRange(c.Reference.Value);
                    var eRow = Tools.RowFromReference(eRef);
                    // A merge that starts at or below rowIndex moves down as a whole: with
                    // rowIndex 5 and count 2, B6:C7 becomes B8:C9, while A1:A3 is left alone.
                    if (sRow >= rowIndex)
                    {
                        var sCol = Tools.ColumnFromReference(sRef);
                        var sR = (sRow + count).ToString();
                        var eCol = Tools.ColumnFromReference(eRef);
                        var eR = (eRow + count).ToString();
                        // Column letters are kept and only the row numbers change; the new
                        // reference is upper-cased.
                        var reference = string.Format("{0}{1}:{2}{3}", sCol, sR, eCol, eR).ToUpper();
                        c.Reference = reference;
                    }
                    else if (sRow < rowIndex && eRow >= rowIndex)
                    {
                        // A merge that starts above rowIndex but ends at or below it would be
                        // split by the gap, so it is marked with the placeholder reference "A1:A1"
                        // and removed after the loop; with rowIndex 5, A4:A6 is discarded this
                        // way.
                        c.Reference = "A1:A1";
                        realCount -= Convert.ToUInt32(1);
                    }

                }
                // The marked merges are collected into a list first and removed afterwards, so
                // nothing is detached while the merge elements are still being enumerated; every
                // merge whose reference is "A1:A1" is removed here.
                m.Elements<MergeCell>().Where(x => x.Reference.Value == "A1:A1").ToList().ForEach(x => x.Remove());
                // Count is rewritten to the number of merges kept.
                m.Count = realCount;
            }
        }

        /// <summary>
        /// <inheritdoc cref="InsertRows(UInt32, UInt32)"/>
        /// </summary>
        /// <param name="rowIndex">Última fila dada</param>
        /// <param name="count">Cantidad de filas</param>
        public void InsertRows(int rowIndex, int count)
        {
            // Both ints are cast to UInt32 before delegating.
            InsertRows((UInt32)rowIndex, (UInt32)count);
        }

        /// <summary>
        /// Obtiene el objeto "MergeCells" para esta hoja.
        /// </summary>
        /// <returns></returns>
        public MergeCells FindMergeCells()
        {
            // An existing MergeCells element is returned as is, so repeated calls share one merge
            // list.
            MergeCells mergeCells = _worksheetPart.Worksheet.GetFirstChild<MergeCells>();

            if (mergeCells == null)
            {
                // The new element is empty and has no Count attribute until a caller sets one.
                mergeCells = new MergeCells();

                // The worksheet schema fixes the order of child elements, so the new list is
                // placed right after the first present element of this chain, tried from the
                // latest allowed predecessor back to SheetData.
                if (_worksheetPart.Worksheet.Elements<CustomSheetView>().Count() > 0)
                    _worksheetPart.Worksheet.InsertAfter(mergeCells, _worksheetPart.Worksheet.Elements<CustomSheetView>().First());
                else if (_worksheetPart.Worksheet.Elements<DataConsolidate>().Count() > 0)
                    _worksheetPart.Worksheet.InsertAfter(mergeCells, _worksheetPart.Worksheet.Elements<DataConsolidate>().First());
                else if (_worksheetPart.Worksheet.Elements<SortState>().Count() > 0)
                    _worksheetPart.Worksheet.InsertAfter(mergeCells, _worksheetPart.Worksheet.Elements<SortState>().First());
                else if (_worksheetPart.Worksheet.Elements<AutoFilter>().Count() > 0)
                    _worksheetPart.Worksheet.InsertAfter(mergeCells, _worksheetPart.Worksheet.Elements<AutoFilter>().First());
                else if (_worksheetPart.Worksheet.Elements<Scenarios>().Count() > 0)
                    _worksheetPart.Worksheet.InsertAfter(mergeCells, _worksheetPart.Worksheet.Elements<Scenarios>().First());
                else if (_worksheetPart.Worksheet.Elements<ProtectedRanges>().Count() > 0)
                    _worksheetPart.Worksheet.InsertAfter(mergeCells, _worksheetPart.Worksheet.Elements<ProtectedRanges>().First());
                else if (_worksheetPart.Worksheet.Elements<SheetProtection>().Count() > 0)
                    _worksheetPart.Worksheet.InsertAfter(mergeCells, _worksheetPart.Worksheet.Elements<SheetProtection>().First());
                else if (_worksheetPart.Worksheet.Elements<SheetCalculationProperties>().Count() > 0)
                    _worksheetPart.Worksheet.InsertAfter(mergeCells, _worksheetPart.Worksheet.Elements<SheetCalculationProperties>().First());
                else
                    _worksheetPart.Worksheet.InsertAfter(mergeCells, _worksheetPart.Worksheet.Elements<SheetData>().First());
            }
            return mergeCells;
        }

        /// <summary>
        /// Obtiene el ancho indicado en la columna dada
        /// </summary>
        /// <param name="columnIndex">Índice de la columna dada (comienza de uno)</param>
        /// <returns></returns>
        public double GetColumnWidth(uint columnIndex)
        {
            // Widths come from the first Columns element; a sheet without one reports 0 even when
            // it has a default column width.
            Columns columns;
            if (_worksheetPart.Worksheet.Elements<Columns>().Count() > 0)
                columns = _worksheetPart.Worksheet.Elements<Columns>().First();
            else
                return 0;

            Column c;
            // Each Column covers the inclusive span Min to Max, so a Column with Min 2 and Max 4
            // answers for columns 2, 3 and 4; an uncovered column falls back to
            // DefaultColumnWidth, then to 0.
            if (columns.Elements<Column>().Where(co => co.Min <= columnIndex && co.Max >= columnIndex).Count() != 0)
                c = columns.Elements<Column>().Where(co => co.Min <= columnIndex && co.Max >= columnIndex).First();
            else if (_worksheetPart.Worksheet.Elements<SheetFormatProperties>().Count() != 0)
                return _worksheetPart.Worksheet.Elements<SheetFormatProperties>().First().DefaultColumnWidth?.Value ?? 0;
            else
                return 0;

            // The Width attribute is returned as stored, without any conversion.
            return c.Width.Value;
        }

        /// <summary>
        /// Obtiene el alto que tiene la fila dada
        /// </summary>
        /// <param name="rowIndex">Índice de la fila buscada</param>
        /// <returns></returns>
        public double GetRowHeight(uint rowIndex)
        {
            // FindRow creates the row when it is missing, so asking for a height also adds an
            // empty row to the sheet data. The row's own Height is used first, then
            // DefaultRowHeight, then 0.
            Row r = FindRow(rowIndex);
            if (r.Height != null)
                return r.Height.Value;
            else if (_worksheetPart.Worksheet.Elements<SheetFormatProperties>().Count() != 0)
                return _worksheetPart.Worksheet.Elements<SheetFormatProperties>().First().DefaultRowHeight.Value;
            else
                return 0;
        }

        /// <summary>
        /// Pega el valor indicado en la celda designada
        /// </summary>
        /// <param name="reference">Cadena con referencia de la celda (A1, C10, etc)</param>
        /// <param name="value">Valor a insertar</param>
        /// <param name="type">Tipo del valor de la celda</param>
        /// <returns>Devuelve la celda editada</returns>
        public DocumentFormat.OpenXml.Spreadsheet.Cell PasteValue(String reference, String value, CellValues type)
        {
            // The reference is split into column letters and row number, then written with the
            // given data type.
            return PasteValue(Tools.ColumnFromReference(reference), Tools.RowFromReference(reference), value, type);
        }

        /// <summary>
        /// Pega el valor deseado en la posición del rangeName
        /// </summary>
        /// <param name="namingRange">Nombre del rango</param>
        /// <param name="value">Valor a insertar</param>
        /// <param name="type">Tipo del valor de la celda</param>
        /// <returns>Devuelve la celda editada</returns>
        public DocumentFormat.OpenXml.Spreadsheet.Cell PasteValueNamingRange(string namingRange, string value, CellValues type)
        {
            // The defined name is looked up for this sheet and its text taken as the target; only
            // the first cell of a range receives the value.
            string reference = _workbook.GetDefinedName(namingRange, _sheetName).InnerText;
            return PasteValue(Tools.FirstReferenceFromRange(reference), value, type);
        }

        /// <summary>
        /// Pega el valor indicado en la celda designada
        /// </summary>
        /// <param name="column">Columa de la celda</param>
        /// <param name="row">Fila de la celda</param>
        /// <param name="value">Valor a insertar</param>
        /// <param name="type">Tipo del valor de la celda</param>
        /// <returns>Devuelve la celda editada</returns>
        public DocumentFormat.OpenXml.Spreadsheet.Cell PasteValue(String column, UInt32 row, String value, CellValues type)
        {
            // The cell is found or created, then both its value and its data type are replaced.
            DocumentFormat.OpenXml.Spreadsheet.Cell cell = FindCell(column, row);
            if (type == CellValues.SharedString)
            {
                // For shared strings the cell holds the index returned by the workbook's shared
                // string table rather than the text, so an index of 3 is stored as "3".
                uint i = _workbook.GetSharedStringItem(value);
                cell.CellValue = new CellValue(i.ToString());
                cell.DataType = new EnumValue<CellValues>(CellValues.SharedString);
            }
            else
            {
                // Any other type stores the text unchanged, so a Number cell receives exactly the
                // characters passed in.
                cell.CellValue = new CellValue(value);
                cell.DataType = new EnumValue<CellValues>(type);
            }
            return cell;
        }

        /// <summary>
        /// Pega el valor indicado en la celda designada
        /// </summary>
        /// <param name="reference">Cadena con referencia de la celda (A1, C10, etc)</param>
        /// <param name="value">Valor a insertar</param>
        /// <returns>Devuelve la celda editada</returns>
        public DocumentFormat.OpenXml.Spreadsheet.Cell PasteValue(String reference, String value)
        {
            // Delegates with the reference split into column and row; the cell's data type is left
            // as it is.
            return PasteValue(Tools.ColumnFromReference(reference), Tools.RowFromReference(reference), value);
        }

        /// <summary>
        /// Pega el valor deseado en la posición del rangeName
        /// </summary>
        /// <param name="namingRange">Nombre del rango</param>
        /// <param name="value">Valor a insertar</param>
        /// <returns>Devuelve la celda editada</returns>
        public DocumentFormat.OpenXml.Spreadsheet.Cell PasteValueNamingRange(string namingRange, string value)
        {
            // Same defined-name lookup as the typed overload, writing to the first cell of the
            // range.
            string reference = _workbook.GetDefinedName(namingRange, _sheetName).InnerText;
            return PasteValue(Tools.FirstReferenceFromRange(reference), value);
        }

        /// <summary>
        /// Pega el valor indicado en la celda designada
        /// </summary>
        /// <param name="column">Columa de la celda</param>
        /// <param name="row">Fila de la celda</param>
        /// <param name="value">Valor a insertar</param>
        /// <returns>Devuelve la celda editada</returns>
        public DocumentFormat.OpenXml.Spreadsheet.Cell PasteValue(String column, UInt32 row, String value)
        {
            // Only the value is replaced: a newly created cell keeps its String type, while an
            // existing cell keeps the type and style it already had.
            DocumentFormat.OpenXml.Spreadsheet.Cell cell = FindCell(column, row);
            cell.CellValue = new CellValue(value);
            return cell;
        }

        /// <summary>
        /// Indica si existe un elemento en el workbook con este nombre en esta hoja.
        /// </summary>
        /// <param name="rangeName">Nombre del rango</param>
        /// <returns></returns>
        public bool ExistRange(string rangeName)
        {
            // The workbook lookup is scoped to this sheet's name, and a null result means no such
            // name exists.
            if (_workbook.GetDefinedName(rangeName, _sheetName) == null) return false;
            else return true;
        }

        /// <summary>
        /// Obtiene el objeto "DefinedName" con el nombre dado
        /// </summary>
        /// <param name="rangeName">Nombre del rango</param>
        /// <returns></returns>
        public DefinedName GetDefinedName(String rangeName)
        {
            // The lookup is scoped to this sheet's name; null comes back when the name is missing.
            return _workbook.GetDefinedName(rangeName, _sheetName);
        }

        /// <summary>
        /// Agrega un separador de página en la fila dada
        /// </summary>
        /// <param name="rowIndex">Índice de la fila</param>
        public void AddRowBreak(UInt32 rowIndex)
        {
            // The RowBreaks element is created on first use and placed where the schema order
            // wants it: right after the header and footer, else after the page setup, which the
            // PageSetup wrapper built in the constructor always leaves in the worksheet.
            RowBreaks rowBreaks = _worksheetPart.Worksheet.GetFirstChild<RowBreaks>();
            if (rowBreaks == null)
            {
                rowBreaks = new RowBreaks();
                if (_worksheetPart.Worksheet.Elements<HeaderFooter>().Count() > 0)
                    _worksheetPart.Worksheet.InsertAfter(rowBreaks, _worksheetPart.Worksheet.Elements<HeaderFooter>().First());
                else
                    _worksheetPart.Worksheet.InsertAfter(rowBreaks, _worksheetPart.Worksheet.Elements<DocumentFormat.OpenXml.Spreadsheet.PageSetup>().First());
            }

            // The break Id is the row index passed in, unchanged.
            Break b = new Break();
            b.Id = rowIndex;
            rowBreaks.Append(b);

            // Count and ManualBreakCount start at 1 on the first break and each rise by one with
            // every later call.
            if (rowBreaks.Count == null)
                rowBreaks.Count = Convert.ToUInt32(1);
            else
                rowBreaks.Count += Convert.ToUInt32(1);

            if (rowBreaks.ManualBreakCount == null)
                rowBreaks.ManualBreakCount = Convert.ToUInt32(1);
            else
                rowBreaks.ManualBreakCount += Convert.ToUInt32(1);
        }

        /// <summary>
        /// Elimina la fila dada
        /// </summary>
        /// <param name="rowIndex">Índice de la fila a eliminar</param>
        public void RemoveRow(int rowIndex)
        {
            // Nothing happens when the row does not exist, and in that case its merges are left
            // untouched too.
            Row r = GetRow(rowIndex);
            if (r != null)
            {
                // Only the row element is removed; rows below keep their indexes, so this leaves
                // an empty row number instead of moving the sheet up.
                r.Remove();

                //Remover los merge
                MergeCells m = _worksheetPart.Worksheet.GetFirstChild<MergeCells>();
                // Without a MergeCells element there are no merges to drop, and merges are only
                // scanned when Count is set.
                if (m != null && m.Count != null)
                {
                    // start and end are the same single row, while the overlap test below is
                    // written for a span of rows.
                    uint start = Convert.ToUInt32(rowIndex);
                    uint end = start;
                    uint realCount = (uint)m.Count;
                    foreach (var c in m.Elements<MergeCell>())
                    {
                        var sRef = Tools.FirstReferenceFromRange(c.Reference.Value);
                        var eRef = Tools.LastReferenceFromRange(c.Reference.Value);
                        var sRow = Tools.RowFromReference(sRef);
                        var eRow = Tools.RowFromReference(eRef);
                        // A merge is dropped when it touches the removed row in any way: for row
                        // 5, A5:B5, A3:A5, A5:A8 and A4:A6 are all dropped, while A6:A8 keeps its
                        // old reference.
                        if ((start <= sRow && sRow <= end) || (start <= eRow && eRow <= end) || (sRow <= start && start <= eRow) || (sRow <= end && end <= eRow))
                        {
                            // Marked with the placeholder reference and removed after the loop, in
                            // the same way as InsertRows.
                            c.Reference = "A1:A1";
                            realCount -= Convert.ToUInt32(1);
                        }
                    }
                    m.Elements<MergeCell>().Where(x => x.Reference.Value == "A1:A1").ToList().ForEach(x => x.Remove());
                    m.Count = realCount;
                    // The whole merge list is removed once no merges remain in it.
                    if (realCount == 0)
                        m.Remove();
                }
            }
        }

        /// <summary>
        /// Agregar una Hoja a este documento con una copia de las propiedades de esta hoja.
        /// </summary>
        /// <param name="sheetName">Nombre de la Hoja</param>
        /// <returns></returns>
        public Worksheet NewSheet(string sheetName)
        {
            // The workbook's sheet collection creates the new sheet; only column definitions, zoom
            // and print settings are copied from this sheet, and no cell data.
            Worksheet newSheet = _workbook.Sheets.Add(sheetName);
            //Agrego columnas en la nueva hoja, dependiendo de si están agregadas en la hoja de orígen
            if (_worksheetPart.Worksheet.Elements<Columns>().Count() > 0)
            {
                // Cloning the Columns element copies the width, hidden flag and style of every
                // column span, and the copy goes before SheetData as the schema order requires.
                var copyColumns = (Columns)_worksheetPart.Worksheet.Elements<Columns>().First().Clone();
                newSheet.WorksheetPart.Worksheet.InsertBefore(copyColumns, newSheet.SheetData);
            }

            //Hago que las vista de hojas sean similares
            SheetView view = _worksheetPart.Worksheet.Elements<SheetViews>().First().Elements<SheetView>().First();
            // Both this sheet and the new one need a SheetViews element with at least one
            // SheetView, otherwise First throws InvalidOperationException; only the zoom values
            // are copied, and only when they are set.
            SheetView newView = newSheet.WorksheetPart.Worksheet.Elements<SheetViews>().First().Elements<SheetView>().First();
            if (view.ZoomScale != null) newView.ZoomScale = view.ZoomScale;
            if (view.ZoomScaleNormal != null) newView.ZoomScaleNormal = view.ZoomScaleNormal;

            //Configuración de hoja para impresión
            newSheet.PageSetup.Left = this.PageSetup.Left;
            // Margins, header and footer distances, orientation, scale, fit-to-page counts, paper
            // size and centring are copied one by one through the PageSetup wrappers.
            newSheet.PageSetup.Right = this.PageSetup.Right;
            newSheet.PageSetup.Top = this.PageSetup.Top;
            newSheet.PageSetup.Bottom = this.PageSetup.Bottom;
            newSheet.PageSetup.Header = this.PageSetup.Header;
            newSheet.PageSetup.Footer = this.PageSetup.Footer;
            newSheet.PageSetup.Orientation = this.PageSetup.Orientation;
            newSheet.PageSetup.Scale = this.PageSetup.Scale;
            newSheet.PageSetup.FitToWidth = this.PageSetup.FitToWidth;
            newSheet.PageSetup.FitToHeight = this.PageSetup.FitToHeight;
            newSheet.PageSetup.PaperSize = this.PageSetup.PaperSize;
            newSheet.PageSetup.HorizontalCentered = this.PageSetup.HorizontalCentered;
            newSheet.PageSetup.VerticalCentered = this.PageSetup.VerticalCentered;

            return newSheet;
        }

        /// <summary>
        /// Inserta una imagen en la hoja
        /// </summary>
        /// <param name="fileName">Nombre de la imagen</param>
        /// <param name="cellReference">Referencia de la celda inicial (comienza arriba)</param>
        /// <param name="rowCount">Cantidad de filas en las que abrirá la inserción de la imagen</param>
        /// <param name="columnCount">Cantidad de columnas en las que abrirá la inserción de la imagen</param>
        /// <param name="zoom">Regla para posicionar de la imagen</param>
        public void InsertPicture(string fileName, string cellReference, int rowCount, int columnCount, Rule zoom)
        {
            //Conseguimos/agregamos la parte de dibujo de la hoja
            var drawingPart = _worksheetPart.DrawingsPart;

            // A sheet gets its drawings part with its first picture: the part is added, a Drawing
            // element pointing to it by relationship id is appended to the worksheet, and an empty
            // WorksheetDrawing root is saved into the part so anchors can be appended to it later.
            if (drawingPart == null)
            {
                drawingPart = _worksheetPart.AddNewPart<DrawingsPart>();
                //Añadimos la parte de dibujo al vínculo de Relación de Hoja
                _worksheetPart.Worksheet.Append(new Drawing() { Id = _worksheetPart.GetIdOfPart(drawingPart) });
                new DocumentFormat.OpenXml.Drawing.Spreadsheet.WorksheetDrawing().Save(drawingPart);
            }

            // The image file is loaded with System.Drawing to read its pixel size and format; a
            // zero width or height ends the method before any image part is added.
            Image img = Image.FromFile(fileName);
            if (img.Width == 0 || img.Height == 0) return;
            ImagePartType ipt = 0;
            // The image part type follows the format System.Drawing detects in the file contents,
            // not the file extension.
            if (img.RawFormat.Guid == ImageFormat.Bmp.Guid) { ipt = ImagePartType.Bmp; }
            else if (img.RawFormat.Guid == ImageFormat.Emf.Guid) { ipt = ImagePartType.Emf; }
            else if (img.RawFormat.Guid == ImageFormat.Gif.Guid) { ipt = ImagePartType.Gif; }
            else if (img.RawFormat.Guid == ImageFormat.Icon.Guid) { ipt = ImagePartType.Icon; }
            else if (img.RawFormat.Guid == ImageFormat.Jpeg.Guid) { ipt = ImagePartType.Jpeg; }
            else if (img.RawFormat.Guid == ImageFormat.Png.Guid) { ipt = ImagePartType.Png; }
            else if (img.RawFormat.Guid == ImageFormat.Tiff.Guid) { ipt = ImagePartType.Tiff; }
            else if (img.RawFormat.Guid == ImageFormat.Wmf.Guid) { ipt = ImagePartType.Wmf; }

            //Agregar la imagen al drawings part
            var imgpart = drawingPart.AddImagePart(ipt);
            // The image is encoded again in its own format into the new part's stream, and the
            // part's relationship id is what the picture's blip refers to.
            img.Save(imgpart.GetStream(), img.RawFormat);
            string rId = drawingPart.GetIdOfPart(imgpart);

            //Medición de la Imagen
            uint row = Tools.RowFromReference(cellReference);
            // Column letters become a 1-based index; lastRow and lastColumn are the inclusive ends
            // of the target block, so B3 with 3 rows and 2 columns covers rows 3 to 5 and columns
            // 2 to 3.
            int column = Tools.GetColumnIndex(Tools.ColumnFromReference(cellReference));
            uint lastRow = (uint)(row + rowCount - 1);
            int lastColumn = column + columnCount - 1;
            Int32 rHeight = 0;
            Int32 cWidth = 0;
            for (uint c = row; c <= lastRow; c++)
            {
                // Each row height is converted with the same formula as SetMarkerRow: a height of
                // 15 gives floor(15 × 1.33333333333) = 19, times 9525 = 180975, so three such rows
                // add up to 542925.
                rHeight += (int)(Math.Floor(GetRowHeight(c) * 1.33333333333) * 9525);
            }
            for (int c = column; c <= lastColumn; c++)
            {
                // Each column width uses the same formula as SetMarkerColumn: a width of 8.43
                // gives (256 × 8.43 + 18) / 256 × 7 ≈ 59.50, floored to 59, times 9525 = 561975,
                // so two such columns add up to 1123950.
                cWidth += (int)(Math.Floor((1.0 * 256 * GetColumnWidth((uint)c) + Math.Floor(18.285714285714285)) / 256 * 7) * 9525);
            }

            // The picture size is multiplied by the same 9525 factor so it can be compared with
            // the block sums directly; pointWR is width over height, 2 for a 200 × 100 pixel
            // image.
            Int32 pictureHeight = img.Height * 9525;
            Int32 pictureWidth = img.Width * 9525;
            var pointWR = (double)pictureWidth / (double)pictureHeight;

            // Markers are zero-based: the default start is the top-left corner of the first block
            // cell, and the default end, ids lastRow and lastColumn with offset 0, is the top-left
            // corner of the cell just past the block, so by default the picture fills the block
            // exactly.
            uint fromMarkerRowId = row - 1;
            uint fromMarkerRowOffset = 0;
            uint toMarkerRowId = lastRow;
            uint toMarkerRowOffset = 0;
            int fromMarkerColumnId = column - 1;
            int fromMarkerColumnOffset = 0;
            int toMarkerColumnId = lastColumn;
            int toMarkerColumnOffset = 0;

            // Stretch always scales the picture; OnlyMiniaturize scales only when it is taller or
            // wider than the block; any other rule keeps the native size.
            if (zoom == Rule.Stretch || (zoom == Rule.OnlyMiniaturize && (pictureHeight > rHeight || pictureWidth > cWidth)))
            {
                // The height needed when the picture fills the block width is compared with the
                // block height, and whichever side limits the picture is filled while the other
                // side is centred.
                var newPictureHeight = (int)Math.Floor(cWidth / pointWR);
                // The full width fits: columns are filled edge to edge and the scaled height is
                // centred in the rows.
                if (newPictureHeight <= rHeight)
                {
                    fromMarkerColumnId = column - 1;
                    fromMarkerColumnOffset = 0;
                    toMarkerColumnId = lastColumn;
                    toMarkerColumnOffset = 0;
                    SetMarkerRow(newPictureHeight, rHeight, row, lastRow, out fromMarkerRowId, out fromMarkerRowOffset, out toMarkerRowId, out toMarkerRowOffset);
                }
                else
                {
                    // Height is the limit: rows are filled top to bottom and the scaled width is
                    // centred. With a 1123950 by 542925 block and a ratio of 2, the fitted height
                    // 561975 is too tall, so the width becomes 1085850 and 19050 is left on each
                    // side.
                    var newPictureWidth = (int)Math.Floor(rHeight * pointWR);
                    fromMarkerRowId = row - 1;
                    fromMarkerRowOffset = 0;
                    toMarkerRowId = lastRow;
                    toMarkerRowOffset = 0;
                    SetMarkerColumn(newPictureWidth, cWidth, column, lastColumn, out fromMarkerColumnId, out fromMarkerColumnOffset, out toMarkerColumnId, out toMarkerColumnOffset);
                }
            }
            else
            {
                // At native size, a shorter picture is centred vertically inside the block rows.
                if (pictureHeight < rHeight)
                {
                    SetMarkerRow(pictureHeight, rHeight, row, lastRow, out fromMarkerRowId, out fromMarkerRowOffset, out toMarkerRowId, out toMarkerRowOffset);
                }
                else if (pictureHeight > rHeight)
                {
                    // A taller picture keeps its top edge at the block start and extends into the
                    // rows below lastRow, one row per pass, until the summed height reaches the
                    // picture height; GetRowHeight creates those rows when they are missing.
                    fromMarkerRowId = row - 1;
                    fromMarkerRowOffset = 0;
                    while (rHeight < pictureHeight)
                    {
                        rHeight += (int)(Math.Floor(GetRowHeight(lastRow + 1) * 1.33333333333) * 9525);
                        // When the added row overshoots, the end marker is set to that added row,
                        // whose zero-based id equals lastRow before the increment, with the
                        // overshoot rHeight minus pictureHeight as offset.
                        if (rHeight > pictureHeight)
                        {
                            toMarkerRowId = lastRow;
                            toMarkerRowOffset = (uint)(rHeight - pictureHeight);
                        }
                        // An exact match puts the end on the row border, at offset 0 of the row
                        // following the one just added.
                        if (rHeight == pictureHeight)
                        {
                            toMarkerRowId = lastRow + 1;
                            toMarkerRowOffset = 0;
                        }
                        // lastRow advances so the next pass measures the following row.
                        lastRow++;
                    }
                }
                else
                {
                    // Equal height: the block rows are used exactly as they are.
                    fromMarkerRowId = row - 1;
                    fromMarkerRowOffset = 0;
                    toMarkerRowId = lastRow;
                    toMarkerRowOffset = 0;
                }

                // Width goes through the same three cases: centred inside the columns, extended
                // into the columns to the right, or an exact fit.
                if (pictureWidth < cWidth)
                {
                    SetMarkerColumn(pictureWidth, cWidth, column, lastColumn, out fromMarkerColumnId, out fromMarkerColumnOffset, out toMarkerColumnId, out toMarkerColumnOffset);
                }
                else if (pictureWidth > cWidth)
                {
                    // As with rows, the left edge stays at the block start and columns right of
                    // lastColumn are added one per pass, with the same overshoot and exact-match
                    // handling. The walk ends at the sheet's last column (16384), so on a sheet
                    // whose widths all read 0 the end marker stays at the block end.
                    fromMarkerColumnId = column - 1;
                    fromMarkerColumnOffset = 0;
                    while (cWidth < pictureWidth && lastColumn < 16384)
                    {
                        cWidth += (int)(Math.Floor((1.0 * 256 * GetColumnWidth((uint)(lastColumn + 1)) + Math.Floor(18.285714285714285)) / 256 * 7) * 9525);
                        if (cWidth > pictureWidth)
                        {
                            toMarkerColumnId = lastColumn;
                            toMarkerColumnOffset = cWidth - pictureWidth;
                        }
                        if (cWidth == pictureWidth)
                        {
                            toMarkerColumnId = lastColumn + 1;
                            toMarkerColumnOffset = 0;
                        }
                        lastColumn++;
                    }
                }
                else
                {
                    // Equal width: the block columns are used exactly as they are.
                    fromMarkerColumnId = column - 1;
                    fromMarkerColumnOffset = 0;
                    toMarkerColumnId = lastColumn;
                    toMarkerColumnOffset = 0;
                }
            }

            //Posición y tamaño de la imagen
            var wsDrawing = drawingPart.WorksheetDrawing;
            // The two-cell anchor holds both markers and is marked EditAs OneCell, and the picture
            // has its aspect ratio locked. Its name is "Picture " plus the image part count after
            // this image was added, so the first picture on a sheet is "Picture 1", the name
            // DeletePicture matches.
            var oneCellAnchor = new DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor(
                    new DocumentFormat.OpenXml.Drawing.Spreadsheet.FromMarker(
                        new DocumentFormat.OpenXml.Drawing.Spreadsheet.ColumnId(fromMarkerColumnId.ToString()),
                        new DocumentFormat.OpenXml.Drawing.Spreadsheet.ColumnOffset(fromMarkerColumnOffset.ToString()),
                        new DocumentFormat.OpenXml.Drawing.Spreadsheet.RowId(fromMarkerRowId.ToString()),
                        new DocumentFormat.OpenXml.Drawing.Spreadsheet.RowOffset(fromMarkerRowOffset.ToString())
                    ),
                    new DocumentFormat.OpenXml.Drawing.Spreadsheet.ToMarker(
                        new DocumentFormat.OpenXml.Drawing.Spreadsheet.ColumnId(toMarkerColumnId.ToString()),
                        new DocumentFormat.OpenXml.Drawing.Spreadsheet.ColumnOffset(toMarkerColumnOffset.ToString()),
                        new DocumentFormat.OpenXml.Drawing.Spreadsheet.RowId(toMarkerRowId.ToString()),
                        new DocumentFormat.OpenXml.Drawing.Spreadsheet.RowOffset(toMarkerRowOffset.ToString())
                    ),
                    new DocumentFormat.OpenXml.Drawing.Spreadsheet.Picture(
                        new DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualPictureProperties(
                            new DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties() { Id = (UInt32Value)0U, Name = "Picture " + drawingPart.GetPartsCountOfType<ImagePart>(), Description = fileName },
                            new DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualPictureDrawingProperties(new DocumentFormat.OpenXml.Drawing.PictureLocks() { NoChangeAspect = true, NoChangeArrowheads = true })
                        ),
                        new DocumentFormat.OpenXml.Drawing.Spreadsheet.BlipFill(
                            new DocumentFormat.OpenXml.Drawing.Blip() { Embed = rId },
                            new DocumentFormat.OpenXml.Drawing.SourceRectangle(),
                            new DocumentFormat.OpenXml.Drawing.Stretch(
                                new DocumentFormat.OpenXml.Drawing.FillRectangle()
                            )
                        ),
                        new DocumentFormat.OpenXml.Drawing.Spreadsheet.ShapeProperties(
                            new DocumentFormat.OpenXml.Drawing.PresetGeometry(
                                new DocumentFormat.OpenXml.Drawing.AdjustValueList()
                            ) { Preset = DocumentFormat.OpenXml.Drawing.ShapeTypeValues.Rectangle },
                            new DocumentFormat.OpenXml.Drawing.NoFill()
                        )
                        { BlackWhiteMode = DocumentFormat.OpenXml.Drawing.BlackWhiteModeValues.Auto }
                    ),
                    new DocumentFormat.OpenXml.Drawing.Spreadsheet.ClientData()
                )
            { EditAs = DocumentFormat.OpenXml.Drawing.Spreadsheet.EditAsValues.OneCell };

            // Añadir la imagen a la parte de dibujo
            wsDrawing.Append(oneCellAnchor);

            // Guardar la hoja
            _worksheetPart.Worksheet.Save();
        }

        /// <summary>
        /// Configura las variables utilizadas para posicionar la imagen según su alto
        /// </summary>
        /// <param name="pictureHeight">Alto de la imagen</param>
        /// <param name="rowsHeight">Alto total de las filas que se usaran</param>
        /// <param name="startRow">Fila de inicio</param>
        /// <param name="endRow">Fila final</param>
        /// <param name="fromMarkerRowId">Fila inicial de la imagen</param>
        /// <param name="fromMarkerRowOffset">Desplazamiento dentro de la fila inicial</param>
        /// <param name="toMarkerRowId">Fila final de la imagen</param>
        /// <param name="toMarkerRowOffset">Desplazamiento dentro de la fila final</param>
        private void SetMarkerRow(int pictureHeight, Int32 rowsHeight, UInt32 startRow, UInt32 endRow, out uint fromMarkerRowId, out uint fromMarkerRowOffset, out uint toMarkerRowId, out uint toMarkerRowOffset)
        {
            // The free space rowsHeight minus pictureHeight is split into topGap and
            // bottomGap, with any odd unit going to the bottom: 180975 free gives 90487 on
            // top and 90488 below.
            uint topGap = (uint)(Math.Floor((rowsHeight - pictureHeight) / 2.0));
            uint bottomGap = (uint)(rowsHeight - pictureHeight - topGap);
            // When the free space is 0 or 1, both gaps are set to 1.
            if (topGap + bottomGap < 2)
            {
                topGap = 1;
                bottomGap = 1;
            }
            // The start marker begins at the first block row, as a zero-based id.
            fromMarkerRowId = startRow - 1;
            fromMarkerRowOffset = 0;
            // Walks down the rows with the same height formula as InsertPicture, subtracting each
            // full row the top gap covers; the first row taller than what remains takes the start
            // marker, with the remainder as offset. With 180975-high rows and topGap 90487, the
            // start is id startRow - 1 at offset 90487.
            for (uint c = startRow; c <= endRow; c++)
            {
                var rowHeight = (uint)(Math.Floor(GetRowHeight(c) * 1.33333333333) * 9525);
                if (topGap < rowHeight)
                {
                    fromMarkerRowOffset = topGap;
                    break;
                }
                topGap -= rowHeight;
                fromMarkerRowId++;
            }

            // The end marker starts just past endRow and steps back one row per pass; its offset
            // is measured from the top of the row it lands in, so it is that row's height minus
            // the remaining bottom gap.
            toMarkerRowId = endRow;
            toMarkerRowOffset = 0;
            for (uint c = endRow; c >= startRow; c--)
            {
                var rowHeight = (uint)(Math.Floor(GetRowHeight(c) * 1.33333333333) * 9525);
                toMarkerRowId--;
                if (bottomGap < rowHeight)
                {
                    // With a 180975-high last row and bottomGap 90488, the marker lands on id endRow -
                    // 1 at offset 180975 - 90488 = 90487, matching the top gap.
                    toMarkerRowOffset = rowHeight - bottomGap;
                    break;
                }
                bottomGap -= rowHeight;
            }
        }

        /// <summary>
        /// Configura las variables utilizadas para posicionar la imagen según su ancho
        /// </summary>
        /// <param name="pictureWidth">Largo de la imagen</param>
        /// <param name="columnsWidth">Largo total de las columnas que se usaran</param>
        /// <param name="startColumn">Columna de inicio (indexado en uno)</param>
        /// <param name="endColumn">Columna final (indexado en uno)</param>
        /// <param name="fromMarkerColumnId">Columna inicial de la imagen</param>
        /// <param name="fromMarkerColumnOffset">Desplazamiento dentro de la columna inicial</param>
        /// <param name="toMarkerColumnId">Columna final de la imagen</param>
        /// <param name="toMarkerColumnOffset">Desplazamiento dentro de la columna final</param>
        private void SetMarkerColumn(int pictureWidth, Int32 columnsWidth, int startColumn, int endColumn, out int fromMarkerColumnId, out int fromMarkerColumnOffset, out int toMarkerColumnId, out int toMarkerColumnOffset)
        {
            // Same centring as SetMarkerRow, applied to columns with the column-width formula;
            // startColumn and endColumn are 1-based and the ids produced are zero-based. With
            // 38100 of free width, each side gets 19050.
            int leftGap = (int)(Math.Floor((columnsWidth - pictureWidth) / 2.0));
            int rightGap = columnsWidth - pictureWidth - leftGap;
            // A free width of 0 or 1 sets both gaps to 1.
            if (leftGap + rightGap < 2)
            {
                leftGap = 1;
                rightGap = 1;
            }
            fromMarkerColumnId = startColumn - 1;
            fromMarkerColumnOffset = 0;
            // Full columns covered by the left gap are skipped; the first wider column takes the
            // start marker with the leftover as offset, so 19050 lands in the first column at
            // offset 19050.
            for (int c = startColumn; c <= endColumn; c++)
            {
                var columnWidth = (int)(Math.Floor((1.0 * 256 * GetColumnWidth((uint)c) + Math.Floor(18.285714285714285)) / 256 * 7) * 9525);
                if (leftGap < columnWidth)
                {
                    fromMarkerColumnOffset = leftGap;
                    break;
                }
                leftGap -= columnWidth;
                fromMarkerColumnId++;
            }

            toMarkerColumnId = endColumn;
            toMarkerColumnOffset = 0;
            // The end marker steps back from just past endColumn; in the column it lands in, the
            // offset is the column width minus the remaining right gap, so 561975 - 19050 = 542925
            // for an 8.43-wide column.
            for (int c = endColumn; c >= startColumn; c--)
            {
                var columnWidth = (int)(Math.Floor((1.0 * 256 * GetColumnWidth((uint)c) + Math.Floor(18.285714285714285)) / 256 * 7) * 9525);
                toMarkerColumnId--;
                if (rightGap < columnWidth)
                {
                    toMarkerColumnOffset = columnWidth - rightGap;
                    break;
                }
                rightGap -= columnWidth;
            }
        }

        /// <summary>
        /// Elimina la imagen designada en la posición de nombre dado (índice)
        /// </summary>
        /// <param name="cnt">Índice de la imagen</param>
        public void DeletePicture(int cnt)
        {
            // Expects the sheet to have a drawings part and looks only at two-cell anchors, the
            // kind InsertPicture adds; each one is expected to contain a picture.
            foreach (var anchor in _worksheetPart.DrawingsPart.WorksheetDrawing.Elements<DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor>())
            {
                var picture = anchor.GetFirstChild<DocumentFormat.OpenXml.Drawing.Spreadsheet.Picture>();
                // Pictures are matched by the name given at insertion, "Picture " followed by cnt,
                // so cnt 1 selects the picture named "Picture 1".
                if (picture.GetFirstChild<DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualPictureProperties>().GetFirstChild<DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties>().Name.InnerText == "Picture " + cnt.ToString())
                {
                    DocumentFormat.OpenXml.Drawing.Spreadsheet.BlipFill blipFill = picture.GetFirstChild<DocumentFormat.OpenXml.Drawing.Spreadsheet.BlipFill>();
                    // The blip's relationship id leads to the image part, which is deleted
                    // together with the anchor that places it.
                    ImagePart image = (ImagePart)_worksheetPart.DrawingsPart.GetPartById(blipFill.Blip.Embed);
                    _worksheetPart.DrawingsPart.DeletePart(image);
                    anchor.Remove();
                    // Only the first matching anchor is handled, and the loop stops right after it
                    // is removed.
                    break;
                }
            }
        }
    }
}
