/*
 * Fills a report workbook from template sheets and database queries, while a progress window is
 * shown. ExecReport resets the run state, opens the workbook and calls ExecuteReport.
 * ExecuteReport reads each template sheet's stored definition and links its connections. It puts
 * the caller's current SQL into the user queries, builds report groups from the "Reporter" sheet,
 * assigns result sheets, and then fills each group from its data source. Page-total cells are
 * written last, because the page count is only known once every group has been filled. The fields
 * shared across these steps are reset at the start of every run.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Data.OleDb;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;

// --------------------------------------------------------------------------------------

namespace Zenvidex.Fenvolin.Reporter
{
	#region class Reporter
	// --------------------------------------------------------------------------------------
	public partial class Reporter : IReporter
	{
		#region Properties
		// --------------------------------------------------------------------------------------
		internal int DataConsourceRecord
		{
			get
			{
				return _dataConsourceRecord;
			}
		}

		internal int DataConsourceRecordCount
		{
			get
			{
				return _dataConsourceRecordCount;
			}
		}

		internal Zenvidex.Fenvolin.Data.Queries Queries
		{
			get
			{
				// The catalogue is read on first use (FindQuery), so a report whose sources are
				// all handed in (%currentquery% rows) runs without it.
				if (_queries == null)
					_queries = _fenvolin.Application.General.Queries(-1, CatalogOptions.None);
				return _queries;
			}
		}

		internal int PageNumber
		{
			get
			{
				return _pageNumber;
			}
		}

		internal int DocRowNumber
		{
			get
			{
				return _docRowNumber;
			}
		}

		internal int ItemNumber
		{
			get
			{
				return _itemNumber;
			}
		}

		internal int PageRowNumber
		{
			get
			{
				return _pageRowNumber;
			}
		}		

		internal bool PreviousItemWrapped
		{
			get
			{
				return _previousItemWrapped;
			}
		}		

		internal bool OnWrap
		{
			get
			{
				return _onWrap;
			}
		}	

		internal bool OnNextItemForRecord
		{
			get
			{
				return _onNextItemForRecord;
			}
		}	

		internal string Counter
		{
			get
			{
				// Every read increments the counter before returning it, so two reads give
				// consecutive values such as "1" then "2". ExecReport resets it to 0 for each run.
				_counter++;
				return _counter.ToString();
			}
		}

		internal Zenvidex.Fenvolin.Reporter.OpenXml.CellList CellsForBlankPagesTotal
		{
			get
			{
				return _cellsForBlankPagesTotal;
			}
		}

		internal Zenvidex.Fenvolin.Reporter.OpenXml.Workbook Workbook
		{
			get
			{
				return _workbook;
			}
		}

		internal Zenvidex.Fenvolin.Forms.ProgressInfo ProgressBar
		{
			get
			{
				return _progressBar;
			}
		}
		#endregion

		#region Methods
		// --------------------------------------------------------------------------------------
		public bool ExecuteReport(Zenvidex.Fenvolin.Base.IExtensibleApplication fenvolinApplication, string fileName)
		{
			// All three overloads funnel into ExecReport. They differ only in which source a
			// "%currentquery%" data source falls back to: the caller's query, the caller's rows,
			// or neither.
			return ExecReport(fenvolinApplication, fileName, null, null);
		}

		public bool ExecuteReport(Zenvidex.Fenvolin.Base.IExtensibleApplication fenvolinApplication, string fileName, SqlQuery sqlCurrentQuery)
		{
			return ExecReport(fenvolinApplication, fileName, sqlCurrentQuery, null);
		}

		public bool ExecuteReport(Zenvidex.Fenvolin.Base.IExtensibleApplication fenvolinApplication, string fileName, DataTable currentItems)
		{
			return ExecReport(fenvolinApplication, fileName, null, currentItems);
		}

		private bool ExecReport(Zenvidex.Fenvolin.Base.IExtensibleApplication fenvolinApplication, string fileName, SqlQuery sqlCurrentQuery, DataTable currentItems)
		{
			try
			{
				// Per-run state is reset here so that a second report from the same instance
				// starts with fresh page-total cells and a fresh counter.
				_counter = 0;
				_blanks.Clear();
				_cellsForBlankPagesTotal = new Zenvidex.Fenvolin.Reporter.OpenXml.CellList();
				_progressBar = new Zenvidex.Fenvolin.Forms.ProgressInfo("Reporter", Zenvidex.Fenvolin.Forms.ProgressFormOptions.CancelButton);
				try
				{
					_fenvolin = fenvolinApplication;
					_currentQuery = sqlCurrentQuery;
					_currentDataSource = currentItems;
					_workbook = new Zenvidex.Fenvolin.Reporter.OpenXml.Workbook(fileName);
					_workbook.Open();
					
					ExecuteReport();
					
					return true;
				}
				finally
				{
					for (int i = 0; i < _adoConnection.Count; i++)
					{
						_adoConnection[i].Connection.Close();
					}
					// This reads the field rather than a saved reference, because
					// GetQueryParametersFromForm can replace _progressBar during the run, and the
					// window that is open at the end is the one that must be closed.
					_progressBar.Close();
					_workbook.Close();
				}
			}
			catch (Exception e)
			{				
				// Any failure is shown to the user and reported as false rather than rethrown.
				Zenvidex.Fenvolin.Forms.ErrorDialog.ShowError
					(null, Translate.Key("redactordavaniyaotchetaovygruzkevexcel"), e);
				return false;
			}
		}

		private void ExecuteReport()
		{
			_progressBar.Theme = _fenvolin.Theme;

			_queries = null;

			_progressBar.Text = Translate.Key("poluchenieopisaniyaotchetov");
			_progressBar.Open();

			_generalDataSource = null;

			// The count is taken before any result sheet is added, so sheets created later in this
			// run are never scanned as templates. Sheets are addressed from 1, hence sheetIdx + 1.
			_startSheetCount = _workbook.Sheets.Count;
			for (int sheetIdx = 0; sheetIdx < _startSheetCount; sheetIdx++)
			{
				Zenvidex.Fenvolin.Reporter.OpenXml.Worksheet xmlSheet = _workbook.Sheets[sheetIdx + 1];
				// A sheet counts as a template only if it defines both names. Other sheets are
				// left untouched.
				if (xmlSheet.ExistRange("xml") && xmlSheet.ExistRange("xml.DATA"))
				{
					StringBuilder xmlContent = new StringBuilder("");					

					uint row = Tools.RowFromReference(
						Tools.FirstReferenceFromRange(xmlSheet.GetDefinedName("xml.DATA").InnerText));						
				
					// The definition is spread across the cells of one row, starting at column 1.
					// Reading stops at the first empty cell, so any text after a gap is ignored.
					int cell = 1;
					while (true)
					{
						string cellValue = xmlSheet.Cells(row, cell).Value;					
						if (cellValue.Length == 0) { break; }
						xmlContent.Append(Tools.Mid(cellValue, 1)); // убираю апостроф спереди (формат текстовых ячеек)
						cell++;
					}					

					if (xmlContent.Length > 0)
					{
						XmlInfo xmlInfo = new XmlInfo(xmlContent.ToString());
																		
						// The version must match exactly, so a definition saved by a newer or an
						// older build is rejected.
						if (xmlInfo.Version != BlankItem.Version())
						{
							throw new System.InvalidOperationException
								(string.Format(Translate.Key("otchetsozdanvversiistarshevaramoi"), BlankItem.Version(), xmlInfo.Version));
						}
						

						BlankItem blank = (BlankItem)xmlInfo.Deserialize();
						
						_blanks.Add(blank);
						// Each blank shares one list with all other blanks, so it can see them,
						// and it keeps its own template sheet.
						blank.Blanks = _blanks;
						blank.Sheet = xmlSheet;

						LinkConnectionList(blank);

						if (_currentQuery != null)
						{
							string sql = _currentQuery.GetParameterlessSql(_fenvolin.Application.DatabaseCollation);
							IList<string> parts = _currentQuery.GetParameterlessSqlParts();

							// The trailing semicolon is removed so that the text can be placed
							// inside a larger statement. For example, "SELECT a FROM t;" becomes
							// "SELECT a FROM t" before it replaces "%currentquery%".
							if (Tools.Right(sql, 1) == ";") { sql = sql.Substring(0, sql.Length - 1); }
							// GetParameterlessSqlParts is expected to return at least three parts.
							string sqlPart1 = parts[0];
							string sqlPart2 = parts[1];
							string sqlPart3 = parts[2];
							if (Tools.Right(sqlPart1, 1) == ";") { sqlPart1 = sqlPart1.Substring(0, sqlPart1.Length - 1); }
							if (Tools.Right(sqlPart2, 1) == ";") { sqlPart2 = sqlPart2.Substring(0, sqlPart2.Length - 1); }
							if (Tools.Right(sqlPart3, 1) == ";") { sqlPart3 = sqlPart3.Substring(0, sqlPart3.Length - 1); }

							// The placeholders are matched case-sensitively here, unlike the
							// "%CURRENTQUERY%" check in GetDataSource_Query. None of the tokens is
							// contained in another, because each ends in "%" right after its own
							// name, so the order of the replacements does not matter.
							for (int userQueryIdx = 0; userQueryIdx < blank.UserQueries.Count; userQueryIdx++)
							{
								if (blank.UserQueries[userQueryIdx].SQL.IndexOf("%currentquery%") > -1)
								{
									blank.UserQueries[userQueryIdx].SQL = blank.UserQueries[userQueryIdx].SQL.Replace("%currentquery%", sql);
								}
								if (blank.UserQueries[userQueryIdx].SQL.IndexOf("%currentquery_part1%") > -1)
								{
									blank.UserQueries[userQueryIdx].SQL = blank.UserQueries[userQueryIdx].SQL.Replace("%currentquery_part1%", sqlPart1);
								}
								if (blank.UserQueries[userQueryIdx].SQL.IndexOf("%currentquery_part2%") > -1)
								{
									blank.UserQueries[userQueryIdx].SQL = blank.UserQueries[userQueryIdx].SQL.Replace("%currentquery_part2%", sqlPart2);
								}
								if (blank.UserQueries[userQueryIdx].SQL.IndexOf("%currentquery_part2_withoutorderby%") > -1)
								{
									blank.UserQueries[userQueryIdx].SQL = blank.UserQueries[userQueryIdx].SQL.Replace("%currentquery_part2_withoutorderby%", CurrentQueryPart2WithoutOrderBy(sqlPart2));
								}
								if (blank.UserQueries[userQueryIdx].SQL.IndexOf("%currentquery_part3%") > -1)
								{
									blank.UserQueries[userQueryIdx].SQL = blank.UserQueries[userQueryIdx].SQL.Replace("%currentquery_part3%", sqlPart3);
								}
							}
						}

					}
				}
			}

    		GetCompl();

			// Список блоков групп
			if (_groupBlanks.Count == 0) { return; }

			// Получает лист по умолчанию
			Zenvidex.Fenvolin.Reporter.OpenXml.Worksheet resSheet = _groupBlanks[0].Blank.Sheet.NewSheet(_resSheetName);			
			// A blank with SeparateSheet gets its own sheet, named SeparateSheetName or "rep" plus
			// its index, for example "rep2". All other blanks write to the shared sheet, which is
			// created from the first group's template.
			for (int i = 0; i < _blanks.Count; i++)
			{
				 _blanks[i].ResSheet = _blanks[i].SeparateSheet
					? _blanks[i].Sheet.NewSheet(_blanks[i].SeparateSheetName == string.Empty ? "rep" + i.ToString() : _blanks[i].SeparateSheetName)					
					: resSheet; 
			}
			if (!_progressBar.Closed)
			{
				_progressBar.Text = string.Format(Translate.Key("zapolnayustsyaOtchet"), 0);
			}

			// Page numbering runs on across all groups, and the final value becomes the total
			// written further down.
			_pageNumber = 0;

			// Выполняет обработку блоков групп
			for (int i = 0; i < _groupBlanks.Count; i++)
			{
				_groupBlank = _groupBlanks[i];

				// The item and row counters restart for every group, while the page number does
				// not.
				_itemNumber = 1;
				_docRowNumber = 1;
			
				// Источник записей подчиненного блока						
				GetDataSource(_groupBlank.Blank);
				// Подчиненный блок
				if (_dataSourceRecordCount > 0)
				{
					// A group whose source returns no rows is skipped entirely.
					ReportByForm();
				}
				_dataSource = null;					
			}

			for (int i = 0; i < _adoConnection.Count; i++)
			{
				_adoConnection[i].Connection.Close();
			}

			// Workbook-wide total cells get the run's last page number, while each blank's own
			// total cells get that blank's PageNumber.
			for (int i = 0; i < _cellsForBlankPagesTotal.Count; i++)
			{
				_cellsForBlankPagesTotal[i].Value = _pageNumber.ToString();				
			}

			for (int blankIdx = 0; blankIdx < _blanks.Count; blankIdx++)
			{
				for (int cellIdx = 0; cellIdx < _blanks[blankIdx].CellsForBlankPagesTotal.Count; cellIdx++)
				{
					_blanks[blankIdx].CellsForBlankPagesTotal[cellIdx].Value = _blanks[blankIdx].PageNumber.ToString();
				}
			}				

			PrepareSheetsAfter();			
		}
		
		/// <summary>
		/// Connections are shared across blanks by exact connection-string equality, so every
		/// distinct string is opened once and kept in _adoConnection until ExecuteReport closes
		/// them. An entry with a blank string is skipped, and its Connect is not set here.
		/// existConnection is true when no match was found.
		/// </summary>
		private void LinkConnectionList(BlankItem blank)
		{
			for (int i = 0; i < blank.Connections.Count; i++)
			{
				string connectionString = blank.Connections[i].ConnectionString;
				bool existConnection = true;
				if (connectionString.Trim().Length != 0)
				{
					for (int k = 0; k < _adoConnection.Count; k++)
					{
						if (_adoConnection[k].ConnectionString == connectionString)
						{
							if (_adoConnection[k].Connection.State == ConnectionState.Closed) { _adoConnection[k].Connection.Open(); }
							blank.Connections[i].Connect = _adoConnection[k];
							existConnection = false;
							break;
						}
					}
					if (existConnection)
					{
						ConnectionItem ci = new Zenvidex.Fenvolin.Reporter.ConnectionItem();
						ci.ConnectionString = connectionString;
						ci.Connection = new OleDbConnection(connectionString);
						ci.Connection.Open();

						blank.Connections[i].Connect = ci;
						_adoConnection.Add(ci);
					}
				}
			}
		}

		/// <summary>
		/// Scans backwards for the last "order by", ignoring case, and returns everything before
		/// it. The loop bounds fit 1-based positions. For example, "WHERE x=1 ORDER BY y" matches
		/// at 11, and Left(sql, 10) gives "WHERE x=1 ". A match that starts at position 7 or
		/// earlier is not found, and text without a match is returned unchanged.
		/// </summary>
		private static string CurrentQueryPart2WithoutOrderBy(string sql)
		{
			for (int i = sql.Length - 7; i > 7; i--)
			{
				if (Tools.Mid(sql, i, 8).ToLower() == "order by") { return Tools.Left(sql, i - 1); }
			}
			return sql;
		}

		/// <summary>
		/// Without a "Reporter" range, every blank becomes its own group. With one, column 1 names
		/// the group's heading blank and column 2 names a member blank. For example, the rows
		/// (A,-),(A,B),(A,C),(D,-) give group A with members B and C, then group D.
		/// </summary>
		private void GetCompl()
		{
			_groupBlanks = new GroupBlankList();
			
			if (_workbook.ExistRange("Reporter", "Reporter"))
			{
				Zenvidex.Fenvolin.Reporter.OpenXml.Range xmlReporter = _workbook.Worksheet("Reporter").Range("Reporter");
				
				string groupName = "";
				bool exist;
				// The first pass opens a group whenever column 1 changes from the previous row. A
				// name that appears again after a different name therefore opens a second group.
				for (int j = 0; j < xmlReporter.RowsCount; j++)
				{
					if (xmlReporter.Cells(j + 1, 1).Value != groupName)
					{
						groupName = xmlReporter.Cells(j + 1, 1).Value;
						exist = true;
						for (int i = 0; i < _blanks.Count; i++)
						{
							if (_blanks[i].Sheet.Name == groupName)
							{
								_groupBlanks.Add(new GroupBlankItem(_blanks[i]));
								exist = false;
								break;
							}
						}
						if (exist) { throw new System.Exception(string.Format(Translate.Key("zaregistriruyteOshibkuVlistu"), "Reporter") + "\n" + string.Format(Translate.Key("oshmckd"), groupName)); }
					}									
				}
				groupName = "";

				int groupBlankListIndex = -1;
				for (int j = 0; j < xmlReporter.RowsCount; j++)
				{
					// The first row of each group only advances the index, so its column 2 is
					// never read. Only the rows that repeat the group name add members.
					if (xmlReporter.Cells(j + 1, 1).Value != groupName)
					{
						groupName = xmlReporter.Cells(j + 1, 1).Value; 
						groupBlankListIndex++;
					}
					else
					{
						string blankName = xmlReporter.Cells(j + 1, 2).Value;
						exist = true;
						for (int i = 0; i < _blanks.Count; i++)
						{
							if (_blanks[i].Sheet.Name == blankName)
							{
								_groupBlanks[groupBlankListIndex].Add(_blanks[i]);
								exist = false;

								// These flags record whether any member has jump rules or an
								// end-of-page order, so the group's handling can test them once.
								if (_blanks[i].JumpGroup.Rule != Rule.None) { _groupBlanks[groupBlankListIndex].ExistJumpGroup = true; }
								if (_blanks[i].JumpCondition.Rule != Rule.None) { _groupBlanks[groupBlankListIndex].ExistJumpCondition = true; }
								if (_blanks[i].JumpOrder_Rule == Rule.EndOfPage)
								{
									_groupBlanks[groupBlankListIndex].ExistEndOfPage = true;
								}

								break;
							}						
						}
						if (exist) { throw new System.Exception(string.Format(Translate.Key("zaregistriruyteOshibkuVlistu"), "Reporter") + "\n" + string.Format(Translate.Key("oshbdblc"), blankName)); }
					}					
				}
			}
			else
			{
				for (int i = 0; i < _blanks.Count; i++)
				{
					_groupBlanks.Add(new GroupBlankItem(_blanks[i]));
				}
			}	
		
			if (_workbook.ExistRange("ResultWorksheetName", "Reporter"))
			{
				Zenvidex.Fenvolin.Reporter.OpenXml.Range xmlResultWorksheetName = _workbook.Worksheet("Reporter").Range("ResultWorksheetName");

				// The name is cut to 31 characters, the longest sheet name Excel allows. An empty
				// or blank name falls back to "rep".
				_resSheetName = Tools.Left(xmlResultWorksheetName.Cells(1, 1).Value, 31);
				if (_resSheetName.Trim().Length == 0)
				{
					_resSheetName = "rep";
					return;
				}
			}
			else
			{
				_resSheetName = "rep";
			}
		}

		private void GetDataSource(BlankItem blank)
		{
			if (!_progressBar.Closed)
			{
				_progressBar.Text = Translate.Key("kvMcogrli");
			}

			// Any rule other than the three query kinds leaves an empty source with zero rows, so
			// ExecuteReport skips the group.
			switch (blank.DataSource.Rule)
			{
				case Rule.Query: GetDataSource_Query(blank.DataSource); break;
				case Rule.UserQuery: GetDataSource_UserQuery(blank.DataSource); break;
				case Rule.GeneralUserQuery: GetDataSource_GeneralUserQuery(blank.DataSource); break;
				default:					
					_dataSource = null;
					_dataSourceRecord = 0;
					_dataSourceRecordCount = 0;
					break;
			}

			if (!_progressBar.Closed)
			{
				_progressBar.Text = string.Format(Translate.Key("zapolnayustsyaOtchet"), _pageNumber);
			}
		}

		private void GetDataSource_Query(ExpressionItem expr)
		{
			try
			{
				SqlQuery sqlQuery;
				if (expr.Query == null)
				{
					// "%CURRENTQUERY%" is compared ignoring case. It uses the caller's query
					// first, then the caller's rows. If neither was given, it falls through to an
					// ordinary catalogue lookup.
					if (expr.QueryNotation.ToUpper() == "%CURRENTQUERY%")
					{
						if (_currentQuery != null)
						{
							sqlQuery = _currentQuery;		
							_dataSource = _fenvolin.Application.ExecuteReportSqlQuery(sqlQuery);
							_dataSourceRecord = 0;
							_dataSourceRecordCount = _dataSource.Rows.Count;
							return;
						}
						else
						{
							if (_currentDataSource != null)
							{
								_dataSource = _currentDataSource;
								_dataSourceRecord = 0;
								_dataSourceRecordCount = _dataSource.Rows.Count;
								return;
							}
						}
					}

					// Выполняет поиск запроса среди всей коллекции запросов
					expr.FindQuery();					
				}

				sqlQuery = expr.Query.SqlQuery;
				if (expr.Parameters.Count > 0)
				{
					// A single "%formsquery%" parameter means the values are entered on a form.
					// The query is then saved, so the entered values are stored with it.
					if (expr.Parameters.Count == 1 && expr.Parameters[0].ParameterName == "%formsquery%")
					{
						SetSqlQueryParametersFromForm(sqlQuery, expr);
						expr.Query.Save();
					}
					else
					{
						SetSqlQueryParameters(sqlQuery, expr);
					}
				}

				_dataSource = _fenvolin.Application.ExecuteReportSqlQuery(sqlQuery);

				_dataSourceRecord = 0;
				_dataSourceRecordCount = _dataSource.Rows.Count;
			}
			catch (Exception e)
			{
				// The message is rewrapped with the failing expression, so the error dialog shows
				// which definition caused it.
				throw new System.Exception(e.Message + "\n" + Translate.Key("zaposO") + "\n" + expr.Expression);
			}
		}

		internal void SetSqlQueryParameters(SqlQuery sqlQuery, ExpressionItem expr)
		{
			// The counts must match exactly. Unnamed parameters are then assigned by position and
			// named ones by name, and a name the query lacks is an error.
			if (expr.Parameters.Count != sqlQuery.Parameters.Count)
			{
				throw new System.Exception(string.Format(Translate.Key("zaregistriruyteOshibkuVlistu"), expr.Blank.Sheet.Name) + "\n"
					+ Translate.Key("chislozapparzap") + "\n" + expr.Expression);
			}
			for (int i = 0; i < expr.Parameters.Count; i++)
			{
				if (expr.Parameters[i].ParameterName.Length == 0)
				{
					sqlQuery.Parameters[i].Value = expr.Parameters[i].Value;
				}
				else
				{
					if (sqlQuery.Parameters.Contains(expr.Parameters[i].ParameterName))
					{
						sqlQuery.Parameters[expr.Parameters[i].ParameterName].Value = expr.Parameters[i].Value;
					}
					else
					{
						throw new System.Exception(string.Format(Translate.Key("zaregistriruyteOshibkuVlistu"), expr.Blank.Sheet.Name) + "\n"
							+ Translate.Key("netParametra") + "\n" + expr.Expression);
					}
				}
			}
		}

		internal void SetSqlQueryParametersFromForm(SqlQuery sqlQuery, ExpressionItem expr)
		{
			object[] values = GetQueryParametersFromForm(expr, sqlQuery);
			if (values != null)
			{
				// The form returns flattened pairs: {"from", d1, "to", d2} has length 4, giving 2
				// pairs. An odd trailing item is dropped by the integer division, and names the
				// query lacks are ignored.
				for (int i = 0; i < (values.Length / 2); i++)
				{
					if (sqlQuery.Parameters.Contains(values[i * 2].ToString()))
					{
						sqlQuery.Parameters[values[i * 2].ToString()].Value = values[i * 2 + 1];
					}
				}
			}
			else
			{
				// When the form is missing or cancelled, every parameter is set to an empty string
				// instead.
				for (int i = 0; i < sqlQuery.Parameters.Count; i++)
				{
					sqlQuery.Parameters[i].Value = "";
				}
			}
		}

		internal object[] GetQueryParametersFromForm(ExpressionItem expr, SqlQuery sqlQuery)
		{
			// The first parameter's expression holds the type name of the form to open.
			string typeName = expr.Parameters[0].Expression;			

			IPlugInForm form = null;

			bool exist;
			
			object[] result = null;

			// The progress window is closed before the modal form is shown, and a new one is
			// opened afterwards. The old instance is not reused.
			_progressBar.Close();

			#region Try to catch
			try
			{
				form = (_fenvolin as IExtensibleForms).GetForm(typeName, true);
				exist = true;
			}
			catch (Zenvidex.Fenvolin.Forms.PlugInFormNotFoundException)
			{
				// A form that cannot be found is not an error here. The result stays null, so the
				// caller clears the parameters.
				exist = false;
			}
			#endregion

			if (exist)
			{
				form.OpenForm(new PlugInFormParams());

				if (sqlQuery != null)
				{
					ParameterCollection parameters = sqlQuery.Parameters;

					#region Preparing Form
					IReportParametersForm parametersForm = (IReportParametersForm)form;

					for (int i = 0; i < parameters.Count; i++)
					{
						// The form is filled with the query's current parameter values, so earlier
						// entries appear as defaults.
						parametersForm[parameters[i].Name] = parameters[i].Value;
					}
					#endregion
				}

				#region Try to catch
				try
				{
					if (form.ShowDialog() == PlugInFormShowResult.Ok)
					{
					#region Getting Values
					result = ((IReportParametersForm)form).GetParameterArray();
					#endregion
					}
				}
				finally
				{
					// The form is closed even if ShowDialog throws. Only an OK result yields
					// values, and any other result leaves null.
					form.CloseForm();
				}
				#endregion
			}
		
			_progressBar = new ProgressInfo("Reporter", ProgressFormOptions.CancelButton);
			_progressBar.Text = string.Format(Translate.Key("zapolnayustsyaOtchet"), _pageNumber.ToString());
			_progressBar.Theme = _fenvolin.Theme;
			_progressBar.Open();

			return result;
		}

		#endregion
	}
	#endregion
}
