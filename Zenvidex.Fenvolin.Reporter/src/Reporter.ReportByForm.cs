/*
 * Loads report rows from a query into a DataTable and walks them as a cursor to fill templated
 * form pages on result sheets, switching templates for group sections, jump conditions and return
 * conditions. The GetDataSource methods set _dataSource, _dataSourceRecord and
 * _dataSourceRecordCount, and ReportByForm then moves _dataSourceRecord through them while calling
 * NewPage, PrintForm, EndForm and EndOffPage. NewPage saves page, row, picture and counter state
 * into the _mem_ fields before inserting a page, so that EndOffPage can either complete the page
 * with totals and filler rows or roll it back. Only one snapshot exists, so a rollback can undo
 * only the most recently opened page. PrepareSheetsAfter removes a sheet and deletes temporary
 * files once the report is finished.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Reporter.OpenXml;

namespace Zenvidex.Fenvolin.Reporter
{
    public partial class Reporter : IReporter
    {
        /// <summary>
        /// Loads the rows of a user query into _dataSource and resets the record cursor. With no
        /// connection name the SQL runs through the application's ExecuteReportQuery; otherwise it
        /// runs on the blank's connection with that name. Any failure is rethrown as a new
        /// Exception whose message joins the original message, a translated label, the expression
        /// and the SQL, so the original exception object and its stack are not carried along.
        /// </summary>
        private void GetDataSource_UserQuery(ExpressionItem expr)
        {
            try
            {
                if (expr.ConnectionStringName.Length == 0)
                {
                    // Reset before querying so the record loops in ReportByForm start at the first
                    // row.
                    _dataSourceRecord = 0;

                    if (expr.Parameters.Count == 0)
                    {
                        _dataSource = _fenvolin.Application.ExecuteReportQuery(expr.UserQuery.SQL);
                        _dataSourceRecordCount = _dataSource.Rows.Count;
                    }
                    else
                    {
                        // A single parameter with this exact name means the values come from a
                        // form through GetQueryParametersFromForm. When that returns null, no
                        // query runs: _dataSource keeps its previous table but the count is set to
                        // 0, so no record is printed.
                        if (expr.Parameters.Count == 1 && expr.Parameters[0].ParameterName == MultilanguageRuntime.T(5324))
                        {
                            object[] parameters = GetQueryParametersFromForm(expr, null);
                            if (parameters != null)
                            {
                                _dataSource = _fenvolin.Application.ExecuteReportQuery(expr.UserQuery.SQL, parameters);
                                _dataSourceRecordCount = _dataSource.Rows.Count;
                            }
                            else
                                _dataSourceRecordCount = 0;
                        }
                        else
                        {
                            // Any other parameter list is turned into positional values by
                            // Tools.GetQueryParameters.
                            object[] parameters = Tools.GetQueryParameters(expr.Parameters);
                            _dataSource = _fenvolin.Application.ExecuteReportQuery(expr.UserQuery.SQL, parameters);
                            _dataSourceRecordCount = _dataSource.Rows.Count;
                        }
                    }
                }
                else
                {
                    OleDbDataAdapter adapter = null;
                    // Linear search by name; the first matching connection wins and any later
                    // duplicates are ignored.
                    for (int i = 0; i < expr.Blank.Connections.Count; i++)
                    {
                        if (expr.Blank.Connections[i].Name == expr.ConnectionStringName)
                        {
                            adapter = new OleDbDataAdapter(expr.UserQuery.SQL, expr.Blank.Connections[i].Connect.Connection);
                            break;
                        }
                    }
                    // No connection with that name: the exception raised here is itself caught
                    // below and wrapped with the expression and SQL.
                    if (adapter == null)
                        throw new Exception(string.Format((string)(Data.Translate)MultilanguageRuntime.T(2098), expr.ConnectionStringName));
                    // A CommandTimeout of 0 makes the OleDb command wait without a time limit, so
                    // long report queries are not cut off.
                    adapter.SelectCommand.CommandTimeout = 0;
                    if (expr.Parameters.Count > 0)
                    {
                        // Parameters are added in list order; OleDb binds them by position, so
                        // this order must match the order of the placeholders in the SQL.
                        for (int index = 0; index < expr.Parameters.Count; index++)
                            adapter.SelectCommand.Parameters.AddWithValue(expr.Parameters[index].ParameterName, expr.Parameters[index].Value);
                    }
                    DataSet datasource = new DataSet();
                    // Fill opens the connection if it is closed and restores its state afterwards.
                    // Only the first result table is used; any further result sets are ignored.
                    adapter.Fill(datasource);
                    _dataSource = datasource.Tables[0];
                    _dataSourceRecord = 0;
                    _dataSourceRecordCount = _dataSource.Rows.Count;
                }
            }
            catch (Exception error)
            {
                throw new Exception(error.Message + MultilanguageRuntime.T(5354) + (string)(Data.Translate)MultilanguageRuntime.T(5366) + MultilanguageRuntime.T(5354) + expr.Expression + MultilanguageRuntime.T(5354) + expr.UserQuery.SQL);
            }
        }

        /// <summary>
        /// Same loading as GetDataSource_UserQuery, but the result is kept in _generalDataSource so
        /// later parameterless calls reuse it instead of querying again. The connection is not
        /// chosen by the expression but by the fixed name from MultilanguageRuntime.T(3972);
        /// without such a connection the application's ExecuteReportQuery is used.
        /// </summary>
        private void GetDataSource_GeneralUserQuery(ExpressionItem expr)
        {
            try
            {
                OleDbConnection oleDbConnection = null;
                for (int i = 0; i < expr.Blank.Connections.Count; i++)
                {
                    if (expr.Blank.Connections[i].Name == MultilanguageRuntime.T(3972))
                    {
                        oleDbConnection = expr.Blank.Connections[i].Connect.Connection;
                        break;
                    }
                }
                if (oleDbConnection == null)
                {
                    _dataSourceRecord = 0;
                    if (expr.Parameters.Count == 0)
                    {
                        // The cache is reused only when there are no parameters. Parameterized
                        // runs always query again and overwrite the cache.
                        if (_generalDataSource == null)
                        {
                            _dataSource = _fenvolin.Application.ExecuteReportQuery(expr.UserQuery.SQL);
                            _generalDataSource = _dataSource;
                        }
                        else
                            _dataSource = _generalDataSource;
                        _dataSourceRecordCount = _dataSource.Rows.Count;
                    }
                    else
                    {
                        if (expr.Parameters.Count == 1 && expr.Parameters[0].ParameterName == MultilanguageRuntime.T(5324))
                        {
                            // When the form returns null parameters, neither _dataSource nor the
                            // cache changes, and the count of 0 prevents printing.
                            object[] parameters = GetQueryParametersFromForm(expr, null);
                            if (parameters != null)
                            {
                                _dataSource = _fenvolin.Application.ExecuteReportQuery(expr.UserQuery.SQL, parameters);
                                _generalDataSource = _dataSource;
                                _dataSourceRecordCount = _dataSource.Rows.Count;
                            }
                            else
                                _dataSourceRecordCount = 0;
                        }
                        else
                        {
                            object[] parameters = Tools.GetQueryParameters(expr.Parameters);
                            _dataSource = _fenvolin.Application.ExecuteReportQuery(expr.UserQuery.SQL, parameters);
                            _generalDataSource = _dataSource;
                            _dataSourceRecordCount = _dataSource.Rows.Count;
                        }
                    }
                }
                else
                {
                    // Queries again when parameters are present or nothing is cached yet;
                    // otherwise the cached table is shared.
                    if (expr.Parameters.Count > 0 || _generalDataSource == null)
                    {
                        OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter(expr.UserQuery.SQL, oleDbConnection);
                        oleDbDataAdapter.SelectCommand.CommandTimeout = 0;
                        if (expr.Parameters.Count > 0)
                        {
                            for (int j = 0; j < expr.Parameters.Count; j++)
                                oleDbDataAdapter.SelectCommand.Parameters.AddWithValue(expr.Parameters[j].ParameterName, expr.Parameters[j].Value);
                        }
                        DataSet dataSet = new DataSet();
                        oleDbDataAdapter.Fill(dataSet);
                        _dataSource = dataSet.Tables[0];
                        _generalDataSource = _dataSource;
                    }
                    else
                        _dataSource = _generalDataSource;
                    // The cursor is reset on both branches, because a cached table may have been
                    // read to its end by an earlier pass.
                    _dataSourceRecord = 0;
                    _dataSourceRecordCount = _dataSource.Rows.Count;
                }
            }
            catch (Exception error)
            {
                throw new Exception(error.Message + MultilanguageRuntime.T(5354) + (string)(Data.Translate)MultilanguageRuntime.T(5366) + MultilanguageRuntime.T(5354) + expr.Expression + MultilanguageRuntime.T(5354) + expr.UserQuery.SQL);
            }
        }

        /// <summary>
        /// Final cleanup after a report run. Every exception is swallowed, so this method never
        /// throws, even when the sheet or a file cannot be removed.
        /// </summary>
        private void PrepareSheetsAfter()
        {
            try
            {
                _workbook.Sheets.Remove(_startSheetCount);
                DirectoryInfo di = new DirectoryInfo(_workbook.Path);
                // Deletes every file in the workbook's folder that matches the pattern from
                // MultilanguageRuntime.T(5510).
                foreach (FileInfo info in di.GetFiles(MultilanguageRuntime.T(5510)))
                    info.Delete();
            }
            catch { }
        }

        /// <summary>
        /// Places a picture file in the given cell. The name is cut at the first occurrence of the
        /// MultilanguageRuntime.T(5544) marker, but only when the marker is found after position 0.
        /// A name that is empty or only whitespace inserts nothing. The picture is sized from the
        /// expression's merge-area rows, merge-area columns and zoom.
        /// </summary>
        internal void InsertPicture(ExpressionItem expr, Cell curCell, string fileName)
        {
            int nextStr = fileName.IndexOf(MultilanguageRuntime.T(5544));
            if (nextStr > 0)
                fileName = Tools.Left(fileName, nextStr);
            if (fileName.Trim().Length > 0)
                expr.Blank.ResSheet.InsertPicture(fileName, curCell.CellReference, expr.MergeAreaRowsCount, expr.MergeAreaColumnsCount, expr.Zoom);
        }

        /// <summary>
        /// Drives the whole form report over _dataSource. It opens the main blank's first page,
        /// pre-prints BeforeGroup sections for the first group, then prints one record per loop
        /// pass while handling group boundaries, jump conditions and return conditions. After the
        /// loop it closes the last form and prints AfterGroup sections for their remaining records.
        /// A blank without row templates simply keeps its single page.
        /// </summary>
        private void ReportByForm()
        {
            int CurPage_PageNumber = 0;
            BlankItem blank = _groupBlank.Blank;
            _curBasicBlank = _groupBlank.Blank;
            _dataSourceRecord = 0;
            _firstRecord = true;
            NewPage(blank);
            // A value of -1 means no end-of-page group has printed any record yet, so EndOffPage's
            // skip loop begins at the page start.
            _dataSourceRecord_PageFinish = -1;
            if (blank.ExistRowTemplates)
            {
                // First pass over the BeforeGroup blanks, covering records from 0 up to the first
                // JumpGroup boundary.
                if (_groupBlank.ExistJumpGroup)
                {
                    BlankItem mainBlank = blank;
                    bool HaveToNewPage = true;
                    for (int i = 0; i < _groupBlank.Count; i++)
                    {
                        if (_groupBlank[i].JumpOrder_Rule == Rule.BeforeGroup)
                        {
                            blank = _groupBlank[i];
                            bool newGroup = false;
                            _dataSourceRecord = 0;
                            // Looks for the first record meeting ProcessRecordCondition before the
                            // next record where JumpGroup holds, and stores that boundary in
                            // RecordForNewGroups. Example: with 5 records, JumpGroup true at
                            // record 3 and the condition false for 0 to 2, RecordForNewGroups
                            // becomes 3 and no section is printed.
                            while (_dataSourceRecord < _dataSourceRecordCount)
                            {
                                if (Tools.CheckCondition(blank.ProcessRecordCondition))
                                {
                                    newGroup = true;
                                    break;
                                }
                                _dataSourceRecord++;
                                if (_dataSourceRecord == _dataSourceRecordCount)
                                {
                                    blank.RecordForNewGroups = _dataSourceRecord;
                                    break;
                                }
                                else
                                {
                                    if (Tools.CheckCondition(blank.JumpGroup))
                                    {
                                        blank.RecordForNewGroups = _dataSourceRecord;
                                        break;
                                    }
                                }
                            }
                            if (newGroup)
                            {
                                // The still empty main page is discarded once, before the first
                                // group page, through EndOffPage with HaveToDel true; the cursor
                                // is saved and restored around that call.
                                if (HaveToNewPage)
                                {
                                    int MemRecord = _dataSourceRecord;
                                    _dataSourceRecord = 0;
                                    EndOffPage(mainBlank, true);
                                    _dataSourceRecord = MemRecord;
                                    HaveToNewPage = false;
                                }
                                blank.CurFormNumber = 1;
                                _firstRecord = true;
                                NewPage(blank);
                                // Prints from the first matching record up to the boundary. The
                                // boundary record itself, where JumpGroup holds, is not printed
                                // here.
                                while (_dataSourceRecord < _dataSourceRecordCount)
                                {
                                    PrintForm(blank);
                                    _firstRecord = false;
                                    _dataSourceRecord++;
                                    if (_dataSourceRecord == _dataSourceRecordCount)
                                    {
                                        blank.RecordForNewGroups = _dataSourceRecord;
                                        break;
                                    }
                                    else
                                    {
                                        if (Tools.CheckCondition(blank.JumpGroup))
                                        {
                                            blank.RecordForNewGroups = _dataSourceRecord;
                                            break;
                                        }
                                    }
                                }
                                // Steps back to the last printed record so that EndForm sees it as
                                // current.
                                _dataSourceRecord--;
                                EndForm(blank);
                            }
                        }
                        else
                        {
                            if (_groupBlank[i].JumpOrder_Rule == Rule.AfterGroup)
                                _groupBlank[i].RecordForNewGroups = 0;
                        }
                    }
                    blank = mainBlank;
                    _dataSourceRecord = 0;
                    // When the main page was discarded above, it is reopened here as form 1
                    // starting at record 0.
                    if (!HaveToNewPage)
                    {
                        blank.CurFormNumber = 1;
                        _firstRecord = true;
                        NewPage(blank);
                    }
                }
                // Main loop: each pass prints exactly one record on the active blank and then
                // advances the cursor.
                while (_dataSourceRecord < _dataSourceRecordCount)
                {
                    bool HaveToNewPage = true;
                    int GroupRecord;
                    // Group boundaries are checked only after record 0, because the first section
                    // was handled before the loop.
                    if (_groupBlank.ExistJumpGroup && _dataSourceRecord > 0)
                    {
                        BlankItem mainBlank0 = blank;
                        GroupRecord = _dataSourceRecord;
                        for (int i = 0; i < _groupBlank.Count; i++)
                        {
                            if (_groupBlank[i].JumpOrder_Rule == Rule.BeforeGroup)
                            {
                                // A BeforeGroup blank starts a new section only at the record
                                // where its previous scan stopped.
                                if (GroupRecord == _groupBlank[i].RecordForNewGroups)
                                {
                                    blank = _groupBlank[i];
                                    bool newGroup = false;
                                    _dataSourceRecord = GroupRecord;
                                    while (_dataSourceRecord < _dataSourceRecordCount)
                                    {
                                        if (Tools.CheckCondition(blank.ProcessRecordCondition))
                                        {
                                            newGroup = true;
                                            break;
                                        }
                                        _dataSourceRecord++;
                                        if (_dataSourceRecord == _dataSourceRecordCount)
                                        {
                                            blank.RecordForNewGroups = _dataSourceRecord;
                                            break;
                                        }
                                        else
                                        {
                                            if (Tools.CheckCondition(blank.JumpGroup))
                                            {
                                                blank.RecordForNewGroups = _dataSourceRecord;
                                                break;
                                            }
                                        }
                                    }
                                    if (newGroup)
                                    {
                                        if (HaveToNewPage)
                                        {
                                            int MemRecord = _dataSourceRecord;
                                            // The main page is closed as if the previous record
                                            // were the last one on it, so end-of-page groups cover
                                            // the right range. CurPage_PageNumber holds the page
                                            // count after closing, so a later page increase shows
                                            // that group pages were added.
                                            _dataSourceRecord = GroupRecord - 1;
                                            EndOffPage(mainBlank0, false);
                                            CurPage_PageNumber = _pageNumber;
                                            _dataSourceRecord = MemRecord;
                                            HaveToNewPage = false;
                                        }
                                        blank.CurFormNumber = 1;
                                        _firstRecord = true;
                                        NewPage(blank);
                                        while (_dataSourceRecord < _dataSourceRecordCount)
                                        {
                                            PrintForm(blank);
                                            _firstRecord = false;
                                            _dataSourceRecord++;
                                            if (_dataSourceRecord == _dataSourceRecordCount)
                                            {
                                                blank.RecordForNewGroups = _dataSourceRecord;
                                                break;
                                            }
                                            else
                                            {
                                                if (Tools.CheckCondition(blank.JumpGroup))
                                                {
                                                    blank.RecordForNewGroups = _dataSourceRecord;
                                                    break;
                                                }
                                            }
                                        }
                                        _dataSourceRecord--;
                                        EndForm(blank);
                                    }
                                }
                            }
                            else
                            {
                                // At an AfterGroup boundary (JumpGroup true at the current
                                // record), prints the collected records from the first one meeting
                                // ProcessRecordCondition up to, but not including, GroupRecord.
                                // Example: RecordForNewGroups 0, GroupRecord 4 and the condition
                                // first true at record 1 prints records 1 to 3.
                                if (_groupBlank[i].JumpOrder_Rule == Rule.AfterGroup)
                                {
                                    blank = _groupBlank[i];
                                    _dataSourceRecord = GroupRecord;
                                    if (Tools.CheckCondition(blank.JumpGroup))
                                    {
                                        bool newGroup = false;
                                        _dataSourceRecord = blank.RecordForNewGroups;
                                        while (_dataSourceRecord < GroupRecord)
                                        {
                                            if (Tools.CheckCondition(blank.ProcessRecordCondition))
                                            {
                                                newGroup = true;
                                                break;
                                            }
                                            _dataSourceRecord++;
                                        }
                                        if (newGroup)
                                        {
                                            if (HaveToNewPage)
                                            {
                                                int MemRecord = _dataSourceRecord;
                                                _dataSourceRecord = GroupRecord - 1;
                                                EndOffPage(mainBlank0, false);
                                                CurPage_PageNumber = _pageNumber;
                                                _dataSourceRecord = MemRecord;
                                                HaveToNewPage = false;
                                            }
                                            blank.CurFormNumber = 1;
                                            _firstRecord = true;
                                            NewPage(blank);
                                            while (_dataSourceRecord < GroupRecord)
                                            {
                                                PrintForm(blank);
                                                _firstRecord = false;
                                                _dataSourceRecord++;
                                            }
                                            _dataSourceRecord--;
                                            EndForm(blank);
                                        }
                                        // The next collection starts at this boundary, whether or
                                        // not anything was printed.
                                        blank.RecordForNewGroups = GroupRecord;
                                    }
                                }
                            }
                        }
                        // Back to the main blank at the record that triggered the group checks.
                        blank = mainBlank0;
                        _dataSourceRecord = GroupRecord;
                    }
                    _firstRecord = (_dataSourceRecord == 0);
                    // Reopens the main page after a group section. If group pages were added in
                    // between, the main blank resumes at ReturnFormNumber; otherwise it keeps its
                    // current form number.
                    if (!HaveToNewPage)
                    {
                        if (CurPage_PageNumber < _pageNumber)
                            blank.CurFormNumber = blank.ReturnFormNumber;
                        NewPage(blank);
                    }
                    // The first blank, in group order, whose JumpCondition holds for the current
                    // record takes over, and the active blank is closed first.
                    if (_groupBlank.ExistJumpCondition)
                    {
                        bool changedBlank = false;
                        for (int i = 0; i < _groupBlank.Count; i++)
                        {
                            if (_groupBlank[i].JumpCondition.Rule != Rule.None && Tools.CheckCondition(_groupBlank[i].JumpCondition))
                            {
                                GroupRecord = _dataSourceRecord;
                                // When the main blank is at record 0, its empty page is discarded.
                                // Otherwise the page is ended at the previous record, and a
                                // non-main blank instead has its form ended at the previous
                                // record.
                                if (blank.Equals(_groupBlank.Blank))
                                {
                                    if (_dataSourceRecord == 0)
                                        EndOffPage(blank, true);
                                    else
                                    {
                                        _dataSourceRecord--;
                                        EndOffPage(blank, false);
                                    }
                                }
                                else
                                {
                                    _dataSourceRecord--;
                                    EndForm(blank);
                                }
                                _dataSourceRecord = GroupRecord;
                                blank = _groupBlank[i];
                                _curBasicBlank = blank;
                                blank.CurFormNumber = 1;
                                _firstRecord = true;
                                NewPage(blank);
                                changedBlank = true;
                                break;
                            }
                        }
                        // A non-main blank with both a jump condition and a return condition hands
                        // back to the main blank when ReturnCondition holds. The main blank then
                        // resumes at ReturnFormNumber, and the record is not treated as the first
                        // one.
                        if (!changedBlank && !blank.Equals(_groupBlank.Blank) && blank.JumpCondition.Rule != Rule.None && blank.ReturnCondition.Rule != Rule.None)
                        {
                            if (Tools.CheckCondition(blank.ReturnCondition))
                            {
                                _dataSourceRecord--;
                                EndForm(blank);
                                _dataSourceRecord++;
                                blank = _groupBlank.Blank;
                                _curBasicBlank = blank;
                                blank.CurFormNumber = blank.ReturnFormNumber;
                                _firstRecord = false;
                                NewPage(blank);
                            }
                        }
                    }
                    PrintForm(blank);
                    _dataSourceRecord++;
                }
                // EndForm needs the cursor on the last record; with an empty table this is -1.
                _dataSourceRecord = _dataSourceRecordCount - 1;
                EndForm(blank);
                // AfterGroup blanks print every record from their RecordForNewGroups to the end,
                // without checking ProcessRecordCondition.
                if (_groupBlank.ExistJumpGroup)
                {
                    for (int i = 0; i < _groupBlank.Count; i++)
                    {
                        if (_groupBlank[i].JumpOrder_Rule == Rule.AfterGroup)
                        {
                            blank = _groupBlank[i];
                            _dataSourceRecord = blank.RecordForNewGroups;

                            blank.CurFormNumber = 1;
                            _firstRecord = true;
                            NewPage(blank);
                            while (_dataSourceRecord < _dataSourceRecordCount)
                            {
                                PrintForm(blank);
                                _firstRecord = false;
                                _dataSourceRecord++;
                            }
                            _dataSourceRecord--;
                            EndForm(blank);
                        }
                    }
                }
            }
            else
            {
                // Without row templates the page counts as printed, so EndOffPage keeps it rather
                // than rolling it back.
                _flgPrintString = true;
                EndOffPage(blank, false);
            }
        }

        /// <summary>
        /// Starts a page for the blank. It first saves page, row, sheet pointer, form number,
        /// picture count and list counts into the _mem_ fields, which EndOffPage uses to roll the
        /// page back. Each call overwrites the previous snapshot.
        /// </summary>
        private void NewPage(BlankItem blank)
        {
            blank.CalculateValues();

            // When the page-counter reset holds, every cell collected for the blank's page total
            // is given the number of pages counted so far. The list and the counter are then
            // cleared, before this page is counted.
            if (blank.BlankPageCounterReset.Rule != Rule.None && Tools.CheckCondition(blank.BlankPageCounterReset))
            {
                for (int i = 0; i < blank.CellsForBlankPagesTotal.Count; i++)
                    blank.CellsForBlankPagesTotal[i].Value = blank.PageNumber.ToString();
                blank.CellsForBlankPagesTotal.Clear();
                blank.PageNumber = 0;
            }

            _mem_pageNumber = _pageNumber;
            _mem_blank_PageNumber = blank.PageNumber;
            _mem_docRowNumber = _docRowNumber;
            _mem_SPointer = blank.ResSheet.SPointer;
            _mem_NextSPointer = blank.ResSheet.NextSPointer;
            _mem_CurFormNumber = blank.CurFormNumber;
            _mem_ShapesCount = blank.ResSheet.ImagesCount;
            _mem_BlankCellsForBlankPagesTotalCount = blank.CellsForBlankPagesTotal.Count;
            _mem_CellsForBlankPagesTotalCount = _cellsForBlankPagesTotal.Count;

            _pageNumber++;
            blank.PageNumber++;
            _insertEmptyForm = false;
            // An empty form is requested only on form 1. _insertEmptyForm later makes EndOffPage
            // keep the page even if no record was printed on it.
            if (blank.CurFormNumber == 1 && blank.InsertEmptyFormCondition.Rule != Rule.None)
            {
                if (Tools.CheckCondition(blank.InsertEmptyFormCondition))
                    _insertEmptyForm = true;
            }

            // _flgPrintString stays false until something is printed. _pageRowNumber counts rows
            // within the multi-row area starting at 1.
            _flgPrintString = false;
            _pageRowNumber = 1;

            // The page is inserted before its headings are filled, so the headings go into the new
            // page's rows.
            blank.Insert();
            blank.FillHeadings();

            // Page totals are cleared for every row that the page-total row spans, so that each
            // page sums only its own records.
            if (blank.PageTotal_RowNumber > -1)
            {
                for (int i = 0; i < blank.Rows[blank.PageTotal_RowNumber].UnitedRowCount; i++)
                {
                    for (int j = 0; j < blank.Rows[blank.PageTotal_RowNumber + i].Elements.Count; j++)
                        blank.Rows[blank.PageTotal_RowNumber + i].Elements[j].PageTotal = 0;
                }
            }
            // The first record of this page, used by the end-of-page groups in EndOffPage.
            _dataSourceRecord_PageStart = _dataSourceRecord;
        }

        /// <summary>
        /// Finishes the current page. If something was printed it writes the page-total rows and
        /// pads the multi-row area with filler rows; otherwise it undoes everything since the last
        /// NewPage. Afterwards it prints EndOfPage groups for the records on this page.
        /// </summary>
        private void EndOffPage(BlankItem blank, bool HaveToDel)
        {
            // An empty form forces the page to be kept unless the caller asked for deletion.
            if (!HaveToDel && _insertEmptyForm)
                _flgPrintString = true;

            if (_flgPrintString)
            {
                int i;
                if (blank.PageTotal_RowNumber > -1)
                {
                    // The source range covers all rows of the page-total template. Example:
                    // RowTemplates_StartRow 20, PageTotal_RowNumber 3 and UnitedRowCount 2 give
                    // rows 23 to 24.
                    string strStartRow = (blank.RowTemplates_StartRow + blank.PageTotal_RowNumber).ToString();
                    string strEndRow = (blank.RowTemplates_StartRow + blank.PageTotal_RowNumber + blank.Rows[blank.PageTotal_RowNumber].UnitedRowCount - 1).ToString();
                    string srcRange = blank.RowTemplates_StartColumn + strStartRow + MultilanguageRuntime.T(5550) + blank.RowTemplates_EndColumn + strEndRow;
                    string strY = Tools.GetColumnName(blank.Y_MultiRowArea);
                    // Target row is SPointer + X_MultiRowArea + _pageRowNumber - 1. Example:
                    // SPointer 100, X_MultiRowArea 5 and _pageRowNumber 1 give row 104.
                    string strX = (blank.ResSheet.SPointer + blank.X_MultiRowArea + _pageRowNumber - 1).ToString();
                    string destRange = strY + strX;
                    _workbook.CopyRange(blank.Sheet, srcRange, blank.ResSheet, destRange);
                    for (i = 0; i < blank.Rows[blank.PageTotal_RowNumber].UnitedRowCount; i++)
                    {
                        int curRow = blank.PageTotal_RowNumber + i;
                        for (int j = 0; j < blank.Rows[curRow].Elements.Count; j++)
                        {
                            Cell curCell = blank.ResSheet.Cells(blank.ResSheet.SPointer + blank.X_MultiRowArea + _pageRowNumber - 1, blank.Y_MultiRowArea + blank.Rows[curRow].Elements[j].Column - 1);
                            // Data-bound elements write the sum accumulated for this page; all
                            // other elements write their fixed value.
                            if (blank.Rows[curRow].Elements[j].Rule == Rule.Query || blank.Rows[curRow].Elements[j].Rule == Rule.UserQuery
                                    || blank.Rows[curRow].Elements[j].Rule == Rule.FieldDS
                                    || blank.Rows[curRow].Elements[j].Rule == Rule.PlusFieldDS || blank.Rows[curRow].Elements[j].Rule == Rule.MinusFieldDS)
                            {
                                curCell.OnlyText = blank.Rows[curRow].Elements[j].OnlyText;
                                curCell.Value = blank.Rows[curRow].Elements[j].PageTotal.ToString();
                            }
                            else
                            {
                                curCell.OnlyText = blank.Rows[curRow].Elements[j].OnlyText;
                                curCell.Value = blank.Rows[curRow].Elements[j].Value;
                            }
                        }
                        _pageRowNumber++;
                        _docRowNumber++;
                    }
                }
                // The filler limit is raised by the height of the page-total rows, because those
                // rows already advanced _pageRowNumber. Example: with an area of 10 rows and a
                // 1-row total, filling stops once _pageRowNumber exceeds 11.
                i = blank.PageTotal_RowNumber > -1 ? blank.Rows[blank.PageTotal_RowNumber].UnitedRowCount : 0;
                if (blank.EmptyRow_RowNumber > -1)
                {
                    // With an empty-row template, filler rows come from PrintOneSpaceString;
                    // otherwise each row of the form itself at the same position is copied one row
                    // at a time.
                    while (_pageRowNumber <= blank.RowsCount_MultiRowArea + i)
                        PrintOneSpaceString(blank);
                }
                else
                {
                    while (_pageRowNumber <= blank.RowsCount_MultiRowArea + i)
                    {
                        string strRow = (blank.Row_Form + blank.X_MultiRowArea + _pageRowNumber - 1).ToString();
                        string srcRange = Tools.GetColumnName(blank.Y_MultiRowArea) + strRow + MultilanguageRuntime.T(5550) + Tools.GetColumnName(blank.Y_MultiRowArea + blank.ColumnsCount_MultiRowArea - 1) + strRow;
                        string strY = Tools.GetColumnName(blank.Y_MultiRowArea);
                        string strX = (blank.ResSheet.SPointer + blank.X_MultiRowArea + _pageRowNumber - 1).ToString();
                        string destRange = strY + strX;
                        _workbook.CopyRange(blank.Sheet, srcRange, blank.ResSheet, destRange);
                        _pageRowNumber++;
                        _docRowNumber++;
                    }
                }
                // After a page is finished, the following pages use form 2 when the blank has one.
                if (blank.ExistForm2)
                    blank.CurFormNumber = 2;
                // A closed progress window aborts the whole report through this exception.
                if (!_progressBar.Closed)
                    _progressBar.Text = string.Format((string)(Data.Translate)MultilanguageRuntime.T(5094), _pageNumber);
                else
                    throw new Exception((string)(Data.Translate)MultilanguageRuntime.T(5556));
            }
            else
            {
                // Rollback: pictures added since the snapshot are deleted from the highest index
                // down, so the lower indices stay valid.
                for (int i = blank.ResSheet.ImagesCount; i > _mem_ShapesCount; i--)
                    blank.ResSheet.DeletePicture(i);
                int MyStartRow = blank.ResSheet.SPointer;
                int MyEndRow = blank.ResSheet.NextSPointer - 1;
                // Rows of the discarded page are removed from the bottom up, so that removing a
                // row does not shift the rows still to be removed.
                for (int i = MyEndRow; i >= MyStartRow; i--)
                    blank.ResSheet.RemoveRow(i);
                // Both page-total cell lists are trimmed back to their sizes at the snapshot.
                for (int i = _cellsForBlankPagesTotal.Count; i > _mem_CellsForBlankPagesTotalCount; i--)
                    _cellsForBlankPagesTotal.RemoveAt(i - 1);
                for (int i = blank.CellsForBlankPagesTotal.Count; i > _mem_BlankCellsForBlankPagesTotalCount; i--)
                    blank.CellsForBlankPagesTotal.RemoveAt(i - 1);
                _pageNumber = _mem_pageNumber;
                blank.PageNumber = _mem_blank_PageNumber;
                _docRowNumber = _mem_docRowNumber;
                blank.ResSheet.SPointer = _mem_SPointer;
                blank.ResSheet.NextSPointer = _mem_NextSPointer;
                blank.CurFormNumber = _mem_CurFormNumber;
            }
            // End-of-page groups run only for a kept page that was not deleted, and only when the
            // closing blank is the current basic blank.
            if (!HaveToDel && _flgPrintString && _groupBlank.ExistEndOfPage)
            {
                if (blank.Equals(_curBasicBlank))
                {
                    int MemRecord = _dataSourceRecord;
                    for (int AfterPageIndex = 0; AfterPageIndex < _groupBlank.Count; AfterPageIndex ++)
                    {
                        if (_groupBlank[AfterPageIndex].JumpOrder_Rule == Rule.EndOfPage)
                        {
                            // Starts at the page's first record and skips the records already
                            // printed by an earlier end-of-page group. Example: PageStart 10 and
                            // PageFinish 12 start the scan at 13.
                            _dataSourceRecord = _dataSourceRecord_PageStart;
                            while (_dataSourceRecord <= _dataSourceRecord_PageFinish)
                                _dataSourceRecord++;

                            bool newGroup = false;
                            // Prints from the first record meeting ProcessRecordCondition through
                            // MemRecord inclusive.
                            while (_dataSourceRecord <= MemRecord)
                            {
                                if (Tools.CheckCondition(_groupBlank[AfterPageIndex].ProcessRecordCondition))
                                {
                                    newGroup = true;
                                    break;
                                }
                                _dataSourceRecord++;
                            }
                            if (newGroup)
                            {
                                _groupBlank[AfterPageIndex].CurFormNumber = 1;
                                _firstRecord = true;
                                NewPage(_groupBlank[AfterPageIndex]);
                                while (_dataSourceRecord <= MemRecord)
                                {
                                    PrintForm(_groupBlank[AfterPageIndex]);
                                    _firstRecord = false;
                                    _dataSourceRecord++;
                                }
                                _dataSourceRecord--;
                                EndForm(_groupBlank[AfterPageIndex]);
                                // Remembers the last printed record so that the next page does not
                                // print it again.
                                _dataSourceRecord_PageFinish = _dataSourceRecord;
                            }
                        }
                    }
                    // Restores the cursor for the caller.
                    _dataSourceRecord = MemRecord;
                }
            }
        }

        /// <summary>
        /// Returns true after closing the current page and opening a new one because template row
        /// row does not fit. It does not fit when fewer rows remain than its UnitedRowCount, or
        /// when _pageRowNumber is past blank.MaxRow(row). Example: an area of 10 rows at
        /// _pageRowNumber 9 has 2 rows left, so a 3-row unit forces a new page.
        /// </summary>
        private bool NewPage(BlankItem blank, int row)
        {
            if (blank.RowsCount_MultiRowArea - _pageRowNumber + 1 < blank.Rows[row].UnitedRowCount)
            {
                EndOffPage(blank, false);
                NewPage(blank);
                return true;
            }
            else
            {
                if (_pageRowNumber > blank.MaxRow(row))
                {
                    EndOffPage(blank, false);
                    NewPage(blank);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the empty-row template into the next rows of the page and writes each element's
        /// value. _pageRowNumber and _docRowNumber advance once per spanned row, which is how the
        /// filler loop in EndOffPage ends.
        /// </summary>
        private void PrintOneSpaceString(BlankItem blank)
        {
            int row = blank.EmptyRow_RowNumber;
            string strStartRow = (blank.RowTemplates_StartRow + row).ToString();
            string strEndRow = (blank.RowTemplates_StartRow + row + blank.Rows[row].UnitedRowCount - 1).ToString();
            string srcRange = blank.RowTemplates_StartColumn + strStartRow + MultilanguageRuntime.T(5550) + blank.RowTemplates_EndColumn + strEndRow;
            string strY = Tools.GetColumnName(blank.Y_MultiRowArea);
            string strX = (blank.ResSheet.SPointer + blank.X_MultiRowArea + _pageRowNumber - 1).ToString();
            string destRange = strY + strX;
            _workbook.CopyRange(blank.Sheet, srcRange, blank.ResSheet, destRange);
            for (int i = 0; i < blank.Rows[row].UnitedRowCount; i++)
            {
                for (int j = 0; j < blank.Rows[row + i].Elements.Count; j++)
                {
                    ElementItem elm = blank.Rows[row + i].Elements[j];
                    Cell curCell = blank.ResSheet.Cells(blank.ResSheet.SPointer + blank.X_MultiRowArea + _pageRowNumber - 1, blank.Y_MultiRowArea + elm.Column - 1);
                    string cellValue = elm.Value;
                    // Picture elements also place the picture named by the value, and the value is
                    // still written as cell text.
                    if (elm.Rule == Rule.Picture || elm.Rule == Rule.PictureFile)
                        InsertPicture(elm, curCell, cellValue);
                    curCell.OnlyText = elm.OnlyText;
                    curCell.Value = cellValue;
                }
                _pageRowNumber++;
                _docRowNumber++;
            }
        }
    }
}
