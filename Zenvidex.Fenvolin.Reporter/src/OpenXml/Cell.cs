/*
 * Wraps an Open XML spreadsheet cell together with its worksheet so report code can read and write
 * cell contents as plain strings. Reading resolves shared strings through the worksheet's
 * workbook. Writing picks the stored data type from OnlyText and from whether the text parses as a
 * number or a date.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

using DocumentFormat.OpenXml.Spreadsheet;

namespace Zenvidex.Fenvolin.Reporter.OpenXml {
	/// <summary>
	/// Коллекция ячеек.
	/// </summary>
	[ComVisible(false)]
	public class CellList : System.Collections.Generic.List<Cell> {
		/// <summary>
		/// Конструктор.
		/// </summary>
		public CellList() {
		}
	}

	/// <summary>
	/// Ячейка.
	/// </summary>
	[ComVisible(false)]
	public class Cell {
		/// <summary>
		/// The wrapped Open XML cell; Value and CellReference read and change it in place.
		/// </summary>
		private DocumentFormat.OpenXml.Spreadsheet.Cell _cell;
		/// <summary>
		/// Gives access to the workbook's shared string table when the cell holds a shared string
		/// index.
		/// </summary>
		private Worksheet _worksheet;
		private bool _onlyText;

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="cell">Ячейка.</param>
		/// <param name="worksheet">Лист.</param>
		public Cell(DocumentFormat.OpenXml.Spreadsheet.Cell cell, Worksheet worksheet) {
			_cell = cell;
			_worksheet = worksheet;
			_onlyText = false;
		}

		/// <summary>
		/// Только текст.
		/// </summary>
		public bool OnlyText {
			set { _onlyText = value; }
			get { return _onlyText; }
		}

		/// <summary>
		/// Значение ячейки.
		/// </summary>
		public string Value	{
			get {
				string value = "";
				if( _cell.CellValue != null) {
					value = _cell.CellValue.InnerText;
				}

				// For a shared string cell the stored text is an index into the workbook's shared
				// string table, such as "3", and the real text is looked up there.
				if ( _cell.DataType != null && _cell.DataType == DocumentFormat.OpenXml.Spreadsheet.CellValues.SharedString) { 
					value = _worksheet.Workbook.GetSharedStringItem( Convert.ToInt32(value) ) ;
				}
				return value;
			}
			set {
				_cell.CellValue = new DocumentFormat.OpenXml.Spreadsheet.CellValue( value ) ;
				// With OnlyText the text is stored as an inline string and no number or date
				// parsing is tried.
				if (_onlyText) {
					_cell.DataType = new DocumentFormat.OpenXml.EnumValue<CellValues>(CellValues.String);
				}
				else {
					double buffVal;
					// Parsing uses the current culture; the parsed number is written in invariant
					// form, so a value such as "1,5" is written to the file as 1.5.
					if (Double.TryParse(value, out buffVal) ) {
						_cell.CellValue.Text = buffVal.ToString( "R", CultureInfo.InvariantCulture );
						_cell.DataType = new DocumentFormat.OpenXml.EnumValue<CellValues>( CellValues.Number ) ;
					}
					else {
						DateTime dateValue;
						if( DateTime.TryParse( value, out dateValue ) ) {
							_cell.CellValue.Text = dateValue.ToOADate().ToString( "R", CultureInfo.InvariantCulture );
							_cell.DataType = new DocumentFormat.OpenXml.EnumValue<CellValues>( CellValues.Number ) ;
						}
						else {
							_cell.DataType = new DocumentFormat.OpenXml.EnumValue<CellValues>( CellValues.String ) ;
						}
					}
				}
			}
		}

		/// <summary>
		/// Ссылка на ячейку.
		/// </summary>
		public string CellReference {
			// Returns the cell's address attribute as stored in the file, such as "B7".
			get { return _cell.CellReference.Value; }
		}
	}
}
