/*
 * Resolves a worksheet's defined name to its first and last cell references, so callers can reach
 * cells inside it by 1-based row and column.
 */
using DocumentFormat.OpenXml;
using Zenvidex.Fenvolin.Reporter.OpenXml;
using System;

namespace Zenvidex.Fenvolin.Reporter.OpenXml
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class Range
	{
		private Zenvidex.Fenvolin.Reporter.OpenXml.Worksheet _sheet;
		private int _rowsCount;

		public int RowsCount
		{
			get { return _rowsCount; }
		}

		private int _columnsCount;
		private UInt32 _startRow;
		private Int32 _startColumn;

		public Zenvidex.Fenvolin.Reporter.OpenXml.Cell Cells(int row, int column)
		{
            // Row 1, column 1 is the top-left cell, so for a range starting at row 3, Cells(2, 1)
            // looks up row 3 + 2 - 1 = 4.
            return new Zenvidex.Fenvolin.Reporter.OpenXml.Cell(_sheet.FindCell(Tools.GetColumnName(_startColumn + column - 1), _startRow + Convert.ToUInt32(row) - Convert.ToUInt32(1)), _sheet);
		}

		public Range(Zenvidex.Fenvolin.Reporter.OpenXml.Worksheet sheet, string rangeName)
		{
			_sheet = sheet;
			String strRange = sheet.GetDefinedName(rangeName).InnerText;
			string firstReference = Tools.FirstReferenceFromRange(strRange);
			string lastReference = Tools.LastReferenceFromRange(strRange);
			// A single-cell name has no last reference, so both counts become 1.
			if (lastReference.Trim().Length == 0)
				lastReference = firstReference;
			_startRow = Tools.RowFromReference(firstReference);
			_startColumn = Tools.GetColumnIndex(Tools.ColumnFromReference(firstReference));
			UInt32 lastRow = Tools.RowFromReference(lastReference);
			Int32 lastColumn = Tools.GetColumnIndex(Tools.ColumnFromReference(lastReference));
			// Counts are inclusive: rows 3 to 5 give 5 - 3 + 1 = 3.
			_rowsCount = Convert.ToInt32(lastRow - _startRow + 1);
			_columnsCount = lastColumn - _startColumn + 1;
		}
	}
}
