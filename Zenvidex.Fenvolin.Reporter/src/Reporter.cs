/*
 * Turns each template sheet of the active workbook into report settings and stores them in the
 * workbook as text. Both public entry points wrap the host application, drop any leftover scratch
 * sheet and open a new one. They then scan every sheet that has a first-form range. For each such
 * sheet, BlankSettings runs a fixed chain of readers that fill a BlankItem from the sheet's named
 * ranges. The item's XML is then written into cells of a row past the used area, which a
 * sheet-level pointer name marks. SaveToXml rewrites every sheet, while CheckXmlData writes only
 * where ExistXMLData finds nothing stored.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Reporter.Excel;
using Range = Zenvidex.Fenvolin.Reporter.Excel.Range;


namespace  Zenvidex.Fenvolin.Reporter
{
	[ComDefaultInterface(typeof(IReporter))]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("9B17A456-68EE-412a-85C0-B990C22B9FF4")]
	[ProgId("Vogbit.Reporter")]
	[ComVisible(true)]
	public partial class Reporter : IReporter
	{
		private Zenvidex.Fenvolin.Reporter.Excel.Application _excelAppl;
		private Zenvidex.Fenvolin.Reporter.Excel.Workbook _activeWorkbook;
		private IExtensibleApplication _fenvolin;
		private Zenvidex.Fenvolin.Reporter.OpenXml.Workbook _workbook;
		private int _counter;
		private Zenvidex.Fenvolin.Reporter.OpenXml.CellList _cellsForBlankPagesTotal;
		private ConnectionList _adoConnection;
		private BlankList _blanks;
		private ProgressInfo _progressBar;
		private Zenvidex.Fenvolin.QB.SqlQuery _currentQuery;
		private DataTable _currentDataSource;
		private Queries _queries;
		/// <summary>
		/// Sheet count taken before the scratch sheet is created, so the scan loops are bounded by
		/// the count at the start of the call.
		/// </summary>
		private int _startSheetCount;
		private GroupBlankList _groupBlanks;
		private GroupBlankItem _groupBlank;
		private DataTable _dataSource;
		private int _dataSourceRecord;
		private int _dataSourceRecordCount;
		private DataTable _dataConsource;
		private int _dataConsourceRecord;
		private int _dataConsourceRecordCount;
		private int _pageNumber;
		private int _docRowNumber;
		private int _itemNumber;
		private int _pageRowNumber;
		private bool _previousItemWrapped;
		private bool _onWrap;
		private bool _onNextItemForRecord;
		private string _resSheetName;
		private ReportWorksheet _rptWorkSheet;
		private bool _firstRecord;
		private bool _insertEmptyForm;
		private bool _flgPrintString;
		private int _mem_pageNumber;
		private int _mem_blank_PageNumber;
		private int _mem_docRowNumber;
		private int _mem_SPointer;
		private int _mem_NextSPointer;
		private int _mem_CurFormNumber;
		private int _mem_ShapesCount;
		private int _mem_BlankCellsForBlankPagesTotalCount;
		private int _mem_CellsForBlankPagesTotalCount;
		private int _dataSourceRecord_PageStart;
		private int _dataSourceRecord_PageFinish;
		private BlankItem _curBasicBlank;
		private DataTable _generalDataSource;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SaveToXml(object excelApplication)
		{
			// Each public call rebuilds the application and workbook wrappers, so state from an
			// earlier call on the same instance is replaced rather than reused.
			this._excelAppl = new Zenvidex.Fenvolin.Reporter.Excel.Application(excelApplication);
			this._activeWorkbook = this._excelAppl.ActiveWorkbook;
			this._startSheetCount = this._activeWorkbook.Worksheets.Count;
			try
			{
				try
				{
					// Alerts are turned off so the sheet deletion runs without a confirmation
					// prompt; any exception from the delete, such as the sheet not being there, is
					// swallowed so the save still proceeds.
					this._excelAppl.DisplayAlerts = false;
					this._activeWorkbook.Worksheets["VOGBIT_REPORTER.SavedData"].Delete();
				}
				catch (Exception ex)
				{
				}
				this._rptWorkSheet = new ReportWorksheet(this._excelAppl, "VOGBIT_REPORTER.SavedData");
				for (int i = 0; i < this._startSheetCount; i++)
				{
					ReportWorksheet reportWorksheet = new ReportWorksheet(this._activeWorkbook.Worksheets[i + 1]);
					// Only sheets carrying a first-form range count as templates; every other
					// sheet is left untouched.
					if (reportWorksheet.ExistRange("VOGBIT_KPQ_FORM1"))
					{
						BlankItem blankItem = new BlankItem(this._blanks);
						blankItem.ExcelSheet = reportWorksheet;
						// An existing pointer row is removed together with its name before the
						// settings are read, so the new data row is placed fresh after the sheet's
						// used area.
						if (blankItem.ExcelSheet.ExistRange("VOGBIT_KPQ_XMLDataPointer"))
						{
							try
							{
								blankItem.ExcelSheet.Worksheet.Rows[blankItem.ExcelSheet.Range("VOGBIT_KPQ_XMLDataPointer").Row, Type.Missing].Delete(XlDeleteShiftDirection.xlShiftUp);
							}
							catch (Exception ex)
							{
							}
							blankItem.ExcelSheet.DeleteRangeName("VOGBIT_KPQ_XMLDataPointer");
						}
						this.BlankSettings(blankItem);
						string xml = blankItem.SaveToXml();
						// The data row sits two rows below the last used cell, leaving one empty
						// row between the template and the data; for example, a last cell on row
						// 40 puts the data on row 42.
						int dataRow = 2 + blankItem.ExcelSheet.Worksheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Row;
						if (!blankItem.ExcelSheet.ExistRange("VOGBIT_KPQ_XMLDataPointer"))
						{
							// The quoted sheet-name prefix makes the pointer name local to this
							// sheet, so every template sheet can carry its own
							// VOGBIT_KPQ_XMLDataPointer pointing at its own data row.
							this._excelAppl.ActiveWorkbook.Names.Add("'" + blankItem.ExcelSheet.Worksheet.Name + "'!VOGBIT_KPQ_XMLDataPointer", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, blankItem.ExcelSheet.Worksheet.Rows[dataRow, Type.Missing], Type.Missing);
						}
						int column = 1;
						int length = xml.Length;
						// The text is split into slices of at most 5000 characters, one per column
						// starting at column 1; for example, 12000 characters fill columns 1 to 3
						// with 5000, 5000 and 2000 characters. Empty text writes no cells.
						int sliceLength = 5000;
						int offset = 0;
						while (offset < length)
						{
							if (length - offset < sliceLength)
							{
								sliceLength = length - offset;
							}
							// Every slice carries the KPQ_SVD prefix, so a stored cell is never
							// empty even when its slice is short.
							blankItem.ExcelSheet.Cells(dataRow, column).Value2 = "KPQ_SVD" + Tools.Mid(xml, offset, sliceLength);
							column++;
							offset += sliceLength;
						}
					}
				}
				// The scratch sheet is emptied and the workbook saved, then the sheet is deleted
				// and the workbook saved again, so the final file holds only the template sheets
				// and their data rows.
				this._rptWorkSheet.Worksheet.Rows.Delete(XlDeleteShiftDirection.xlShiftUp);
				this._activeWorkbook.Save();
				this._rptWorkSheet.Worksheet.Delete();
				this._activeWorkbook.Save();
			}
			catch (Exception ex)
			{
				// Any failure in reading the settings or writing the cells stops the whole pass,
				// is shown to the user, and is reported as false; sheets written before the
				// failure keep their new data.
				Zenvidex.Fenvolin.Forms.MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			finally
			{
				this._excelAppl.DisplayAlerts = true;
			}
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CheckXmlData(IExtensibleApplication vogbitApplication, object exApp)
		{
			this._fenvolin = vogbitApplication;
			this._excelAppl = new Zenvidex.Fenvolin.Reporter.Excel.Application(exApp);
			this._activeWorkbook = this._excelAppl.ActiveWorkbook;
			this._startSheetCount = this._activeWorkbook.Worksheets.Count;
			// The progress window is a marquee with no step count; the finally block below closes
			// it even when a sheet fails.
			this._progressBar = new ProgressInfo("Check of data in \"XMLDataPointer\" ranges", ProgressFormOptions.Default);
			this._progressBar.Theme = this._fenvolin.Theme;
			this._progressBar.Text = (string)(Translate)"Key_0284";
			this._progressBar.Open();
			try
			{
				try
				{
					try
					{
						this._excelAppl.DisplayAlerts = false;
						this._activeWorkbook.Worksheets["VOGBIT_REPORTER.SavedData"].Delete();
					}
					catch (Exception ex)
					{
					}
					this._rptWorkSheet = new ReportWorksheet(this._excelAppl, "VOGBIT_REPORTER.SavedData");
					for (int i = 0; i < this._startSheetCount; i++)
					{
						ReportWorksheet reportWorksheet = new ReportWorksheet(this._activeWorkbook.Worksheets[i + 1]);
						if (reportWorksheet.ExistRange("VOGBIT_KPQ_FORM1"))
						{
							BlankItem blankItem = new BlankItem(this._blanks);
							blankItem.ExcelSheet = reportWorksheet;
							// Sheets that already hold data are skipped, so only missing data is
							// rebuilt, and no pointer-row cleanup happens here because
							// ExistXMLData already removes an empty pointer row.
							if (!this.ExistXMLData(blankItem))
							{
								this.BlankSettings(blankItem);
								string xml = blankItem.SaveToXml();
								int dataRow = 2 + blankItem.ExcelSheet.Worksheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Row;
								if (!blankItem.ExcelSheet.ExistRange("VOGBIT_KPQ_XMLDataPointer"))
								{
									this._excelAppl.ActiveWorkbook.Names.Add("'" + blankItem.ExcelSheet.Worksheet.Name + "'!VOGBIT_KPQ_XMLDataPointer", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, blankItem.ExcelSheet.Worksheet.Rows[dataRow, Type.Missing], Type.Missing);
								}
								int column = 1;
								int length = xml.Length;
								int sliceLength = 5000;
								int offset = 0;
								while (offset < length)
								{
									if (length - offset < sliceLength)
									{
										sliceLength = length - offset;
									}
									blankItem.ExcelSheet.Cells(dataRow, column).Value2 = "KPQ_SVD" + Tools.Mid(xml, offset, sliceLength);
									column++;
									offset += sliceLength;
								}
							}
						}
					}
					this._rptWorkSheet.Worksheet.Rows.Delete(XlDeleteShiftDirection.xlShiftUp);
					this._activeWorkbook.Save();
					this._rptWorkSheet.Worksheet.Delete();
					this._activeWorkbook.Save();
				}
				finally
				{
					this._progressBar.Close();
					this._excelAppl.DisplayAlerts = true;
				}
			}
			catch (Exception ex)
			{
				// Errors are only shown to the user; unlike SaveToXml, the caller gets no result.
				Zenvidex.Fenvolin.Forms.MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Counts consecutive non-empty cells from column 1 on the pointer row and stops at the
		/// first empty one; for example, cells in columns 1 to 3 filled and column 4 empty gives 3
		/// and returns true. A pointer whose row starts with an empty cell has its row and name
		/// removed, so the caller can rebuild the data from scratch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ExistXMLData(BlankItem blank)
		{
			if (!blank.ExcelSheet.ExistRange("VOGBIT_KPQ_XMLDataPointer"))
			{
				return false;
			}
			int row = blank.ExcelSheet.Range("VOGBIT_KPQ_XMLDataPointer").Row;
			int column = 1;
			int filledCount = 0;
			for(;;)
			{
				if (Reporter.GetCellValue(blank.ExcelSheet.Cells(row, column)).Length == 0)
				{
					break;
				}
				column++;
				filledCount++;
			}
			if (filledCount == 0)
			{
				try
				{
					blank.ExcelSheet.Worksheet.Rows[blank.ExcelSheet.Range("VOGBIT_KPQ_XMLDataPointer").Row, Type.Missing].Delete(XlDeleteShiftDirection.xlShiftUp);
				}
				catch (Exception ex)
				{
				}
				blank.ExcelSheet.DeleteRangeName("VOGBIT_KPQ_XMLDataPointer");
				return false;
			}
			return true;
		}
		/// <summary>
		/// The order matters: later steps read what earlier ones set. The heading and return-form
		/// steps depend on Form2 being found first. The jump-order step reads the jump group and
		/// jump condition filled just before it. The row-level steps run only when row templates
		/// were found.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BlankSettings(BlankItem blank)
		{
			ReadUserQuery(blank);
			ReadConnectionString(blank);
			Find_RowTemplates(blank);
			Find_Form2(blank);
			Read_Form(blank);
			Find_CalculatedValue(blank);
			Find_DataSource(blank);
			Find_EmptyRows(blank);
			Find_Group(blank);
			Find_GroupFormNumber(blank);
			Find_BlankPageCounterReset(blank);
			Find_JumpCondition(blank);
			Find_ReturnCondition(blank);
			Find_ProcessRecordCondition(blank);
			Find_InsertEmptyFormCondition(blank);
			Find_WordWrapCharacters(blank);
			Find_SeparateSheet(blank);
			Find_JumpGroup(blank);
			Find_JumpOrder(blank);
			Find_ReturnFormNumber(blank);
			this.Find_HeadingF1(blank);
			this.Find_HeadingF2(blank);
			if (blank.ExistRowTemplates)
			{
				// One RowItem is created per template-area row before Find_UnitedRows, because
				// that method indexes blank.Rows by row offset, including rows below the current
				// one.
				for (int i = 0; i < blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Rows.Count; i++)
				{
					new RowItem(blank.Rows);
				}
				Reporter.Find_UnitedRows(blank);
				Find_RowExpression(blank);
				Find_Condition(blank);
				Find_PageTotal_RowNumber(blank);
				Check_UnitedRow(blank);
				Find_EmptyRow_RowNumber(blank);
				Find_AuxCondition(blank);
				Find_DataConsource(blank);
				Find_Valueless(blank);
				Find_MaxRowF1(blank);
				Find_MaxRowF2(blank);
				Find_KeepRowsTogether(blank);
				Find_RowElements(blank);
				Find_RecreateOnWordWrap(blank);
				Check_MultiRowArea(blank);
			}
		}
		/// <summary>
		/// Groups template rows that vertically merged cells bind together. The first row of a
		/// group gets UnitedRowCount, and every row in it gets that first row's index in
		/// NumberFirstRow. Columns advance by the merge width. The column just right of the area is
		/// also checked, but only for vertical overflow. A merged area crossing the template area's
		/// edge raises an error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Find_UnitedRows(BlankItem blank)
		{
			for (int i = 0; i < blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Rows.Count; i++)
			{
				int column = 1;
				while (column <= blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Columns.Count + 1)
				{
					Range range;
					if (column == blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Columns.Count + 1)
					{
						range = blank.ExcelSheet.Cells(blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Row + i, blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Column + blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Columns.Count);
						if (range.MergeArea.Row < blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Row || range.MergeArea.Row + range.MergeArea.Rows.Count > blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Row + blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Rows.Count)
						{
							throw new Exception(string.Format((string)(Translate)"Key_0310", blank.ExcelSheet.Name) + "\r\n" + (string)(Translate)"Key_0304");
						}
					}
					else
					{
						range = blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea")[i + 1, column];
						if (range.MergeArea.Row < blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Row || range.MergeArea.Row + range.MergeArea.Rows.Count > blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Row + blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Rows.Count || range.MergeArea.Column < blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Column || range.MergeArea.Column + range.MergeArea.Columns.Count > blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Column + blank.ExcelSheet.Range("VOGBIT_KPQ_TemplateArea").Columns.Count)
						{
							throw new Exception(string.Format((string)(Translate)"Key_0310", blank.ExcelSheet.Name) + "\r\n" + (string)(Translate)"Key_0291");
						}
					}
					// Only cells whose merge area starts on this row are counted, so the lower
					// part of a vertical merge never starts a new group.
					if (range.MergeArea.Row == range.Row)
					{
						if (blank.Rows[i].NumberFirstRow == -1)
						{
							blank.Rows[i].UnitedRowCount = range.MergeArea.Rows.Count;
							for (int j = 0; j < blank.Rows[i].UnitedRowCount; j++)
							{
								blank.Rows[i + j].NumberFirstRow = i;
							}
						}
						else if (blank.Rows[blank.Rows[i].NumberFirstRow].UnitedRowCount < i - blank.Rows[i].NumberFirstRow + range.MergeArea.Rows.Count)
						{
							blank.Rows[blank.Rows[i].NumberFirstRow].UnitedRowCount = i - blank.Rows[i].NumberFirstRow + range.MergeArea.Rows.Count;
							for (int j = 1; j < range.MergeArea.Rows.Count; j++)
							{
								blank.Rows[i + j].NumberFirstRow = blank.Rows[i].NumberFirstRow;
							}
						}
					}
					column += range.MergeArea.Columns.Count;
				}
			}
		}
		/// <summary>
		/// Collects heading cells from the second form, and only when that form exists. The scan
		/// and the rule filter are the same as in Find_HeadingF1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Find_HeadingF2(BlankItem blank)
		{
			if (blank.ExistForm2)
			{
				for (int i = 0; i < blank.ExcelSheet.Range("VOGBIT_KPQ_FORM2").Rows.Count; i++)
				{
					int column = 1;
					while (column <= blank.ExcelSheet.Range("VOGBIT_KPQ_FORM2").Columns.Count)
					{
						Range range = blank.ExcelSheet.Range("VOGBIT_KPQ_FORM2")[i + 1, column];
						// Cells below the top of a vertical merge and cells holding formulas are
						// skipped; only plain text whose rule falls between 1 and 299 becomes a
						// heading.
						if (range.MergeArea.Row == range.Row && !(bool)range.HasFormula)
						{
							Rule rule = GetRule(Reporter.GetCellValue(range));
							if ((int)rule > 0 && (int)rule < 300)
							{
								HeadingItem headingItem = new HeadingItem(blank.HeadingF2);
								// X is the row offset from the form's top row, starting at 0,
								// while Y is the absolute sheet column, not an offset from the
								// form's left edge.
								headingItem.X = range.Row - blank.ExcelSheet.Range("VOGBIT_KPQ_FORM2").Row;
								headingItem.Y = range.Column;
								headingItem.Expression = Reporter.GetCellValue(range);
								headingItem.Rule = rule;
								headingItem.MergeAreaColumnsCount = range.MergeArea.Columns.Count;
								headingItem.MergeAreaRowsCount = range.MergeArea.Rows.Count;
								// OnlyText is true when the cell uses the "@" number format, which
								// Excel uses for cells formatted as text.
								headingItem.OnlyText = (range.NumberFormat.ToString() == "@");
							}
						}
						column += range.MergeArea.Columns.Count;
					}
				}
			}
		}
		
		/// <summary>
		/// Walks the first form cell by cell, stepping across each merge area's full width, and
		/// records a heading item for every eligible cell.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Find_HeadingF1(BlankItem blank)
		{
			for (int i = 0; i < blank.ExcelSheet.Range("VOGBIT_KPQ_FORM1").Rows.Count; i++)
			{
				int column = 1;
				while (column <= blank.ExcelSheet.Range("VOGBIT_KPQ_FORM1").Columns.Count)
				{
					Range range = blank.ExcelSheet.Range("VOGBIT_KPQ_FORM1")[i + 1, column];
					if (range.MergeArea.Row == range.Row && !(bool)range.HasFormula)
					{
						Rule rule = GetRule(Reporter.GetCellValue(range));
						if ((int)rule > 0 && (int)rule < 300)
						{
							HeadingItem headingItem = new HeadingItem(blank.HeadingF1);
							headingItem.X = range.Row - blank.ExcelSheet.Range("VOGBIT_KPQ_FORM1").Row;
							headingItem.Y = range.Column;
							headingItem.Expression = Reporter.GetCellValue(range);
							headingItem.Rule = rule;
							headingItem.MergeAreaColumnsCount = range.MergeArea.Columns.Count;
							headingItem.MergeAreaRowsCount = range.MergeArea.Rows.Count;
							headingItem.OnlyText = (range.NumberFormat.ToString() == "@");
						}
					}
					column += range.MergeArea.Columns.Count;
				}
			}
		}
		/// <summary>
		/// Without the range, the return form defaults to 2 when a second form exists and to 1
		/// otherwise. With the range, only "1" is accepted, or "2" when Form2 exists. For example,
		/// "2" on a sheet without Form2, or any non-numeric text, raises the same invalid-value
		/// error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Find_ReturnFormNumber(BlankItem blank)
		{
			if (blank.ExcelSheet.ExistRange("VOGBIT_KPQ_ReturnFormNumber"))
			{
				string cellValue = Reporter.GetCellValue(blank.ExcelSheet.Range("VOGBIT_KPQ_ReturnFormNumber"));
				int formNumber;
				if (int.TryParse(cellValue, out formNumber))
				{
					if (formNumber == 1 || (formNumber == 2 && blank.ExistForm2))
					{
						blank.ReturnFormNumber = formNumber;
						return;
					}
					throw new Exception(string.Format((string)(Translate)"Key_0310", blank.ExcelSheet.Name) + "\r\n" + string.Format((string)(Translate)"Key_0387", "\r\n") + "VOGBIT_KPQ_ReturnFormNumber\r\n" + cellValue);
				}
				else
				{
					throw new Exception(string.Format((string)(Translate)"Key_0310", blank.ExcelSheet.Name) + "\r\n" + string.Format((string)(Translate)"Key_0387", "\r\n") + "VOGBIT_KPQ_ReturnFormNumber\r\n" + cellValue);
				}
			}
			blank.ReturnFormNumber = (blank.ExistForm2 ? 2 : 1);
		}
		/// <summary>
		/// The value is compared case-insensitively, so "before" and "Before" both match. BEFORE
		/// and AFTER require a jump-group expression. END clears the jump group instead. Whichever
		/// of the three is given, a jump condition must be empty, so the two jump modes cannot be
		/// combined. With no range, the rule is None.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Find_JumpOrder(BlankItem blank)
		{
			if (blank.ExcelSheet.ExistRange("VOGBIT_KPQ_JumpOrder"))
			{
				string cellValue = Reporter.GetCellValue(blank.ExcelSheet.Range("VOGBIT_KPQ_JumpOrder"));
				if (cellValue.ToUpper() == "BEFORE")
				{
					blank.JumpOrder_Rule = Rule.BeforeGroup;
					if (blank.JumpGroup.Expression.Length == 0)
					{
						throw new Exception(string.Format((string)(Translate)"Key_0310", blank.ExcelSheet.Name) + "\r\n" + (string)(Translate)"Key_0318");
					}
				}
				else if (cellValue.ToUpper() == "AFTER")
				{
					blank.JumpOrder_Rule = Rule.AfterGroup;
					if (blank.JumpGroup.Expression.Length == 0)
					{
						throw new Exception(string.Format((string)(Translate)"Key_0310", blank.ExcelSheet.Name) + "\r\n" + (string)(Translate)"Key_0318");
					}
				}
				else if (cellValue.ToUpper() == "END")
				{
					blank.JumpOrder_Rule = Rule.EndOfPage;
					blank.JumpGroup.Expression = "";
					blank.JumpGroup.Rule = Rule.None;
				}
				else
				{
					throw new Exception(string.Format((string)(Translate)"Key_0310", blank.ExcelSheet.Name) + "\r\n" + string.Format((string)(Translate)"Key_0387", "\r\n") + "VOGBIT_KPQ_JumpOrder\r\n" + cellValue);
				}
				if (blank.JumpCondition.Expression.Length > 0)
				{
					throw new Exception(string.Format((string)(Translate)"Key_0310", blank.ExcelSheet.Name) + "\r\n" + (string)(Translate)"Key_0320");
				}
			}
			else
			{
				blank.JumpOrder_Rule = Rule.None;
			}
		}
	}
}
