/*
 * Fills the result sheet for one data-source record at a time and closes the document after the
 * last record. PrintForm evaluates the blank, prints group end, change and start rows, adds to
 * page totals, and then prints every row template whose condition holds. A row template is printed
 * once, or once per record of its own nested query. PrintString copies a template block into the
 * page, fills its cells, and carries overflowing text or extra pictures onto continuation rows and
 * pages. The methods share page and document row counters, the nested record fields and the wrap
 * flags. PrintForm runs per record, and EndForm runs once at the end.
 */
namespace Zenvidex.Fenvolin.Reporter
{
  using System;
  using Zenvidex.Fenvolin;
  using Zenvidex.Fenvolin.Data;
  using Zenvidex.Fenvolin.Reporter.OpenXml;
  using System.Data;

  public partial class Reporter
  {
    /// <summary>
    /// The whole record is skipped when ProcessRecordCondition fails, but _onNextItemForRecord is
    /// still cleared at the end.
    /// </summary>
    void PrintForm(BlankItem blank)
    {
      // Проверка условия обработки записи
      if (Tools.CheckCondition(blank.ProcessRecordCondition))
      {
        // Вычисление значений
        blank.CalculateValues();

        // Если есть группы, то проверка и печать групп
        if (blank.Groups.Count > 0)
        {
          // Сброс признака сдвига записи
          _onNextItemForRecord = false;
          // Проверка значений групп
          blank.CheckGroups();

          // Если не первая запись
          if (!_firstRecord)
          {
            // Возврат номера записи для анализа последней записи каждой группы
            _dataSourceRecord = _dataSourceRecord - 1;

            // Печать элементов события - Конец группы
            PrintByRule(blank, Rule.GroupEnd);

            // Возврат номера записи
            _dataSourceRecord = _dataSourceRecord + 1;

            // Only the first changed group that has its own form (FormNumber > 0) forces a page
            // break. The break ends the loop, so a record causes at most one break even when
            // several groups change.
            for (int i = 0; i < blank.Groups.Count; i++)
              // Поиск группы, в которой была смена значений
              if (blank.Groups[i].Change && blank.Groups[i].FormNumber > 0)
              {
                // Возврат номера записи для закрытия страницы
                _dataSourceRecord = _dataSourceRecord - 1;

                // Конец страницы с печатью концовок
                EndOffPage(blank, false);

                // Возврат номера записи
                _dataSourceRecord = _dataSourceRecord + 1;

                // Указание формы для новой страницы
                blank.CurFormNumber = blank.Groups[i].FormNumber;

                // Начало новой страницы
                NewPage(blank);

                // Выход из цикла
                break;
              }

            // Печать элементов события - Смена группы
            PrintByRule(blank, Rule.GroupChange);
          }

          // Печать элементов события - Начало группы
          PrintByRule(blank, Rule.GroupStart);
        }

        // Подсчет итогов страницы
        if (blank.PageTotal_RowNumber > -1 && Tools.CheckCondition(blank.Rows[blank.PageTotal_RowNumber].AuxCondition))
          for (int i = 0; i < blank.Rows[blank.PageTotal_RowNumber].UnitedRowCount; i++)
          {
            // j walks every physical row of the united page-total block; with PageTotal_RowNumber
            // 10 and UnitedRowCount 2 it visits rows 10 and 11.
            int j = blank.PageTotal_RowNumber + i;
            for (int k = 0; k < blank.Rows[j].Elements.Count; k++)
              if (blank.Rows[j].Elements[k].Rule == Rule.Query || blank.Rows[j].Elements[k].Rule == Rule.UserQuery ||
                  blank.Rows[j].Elements[k].Rule == Rule.FieldDS ||
                  blank.Rows[j].Elements[k].Rule == Rule.PlusFieldDS || blank.Rows[j].Elements[k].Rule == Rule.MinusFieldDS)
              {
                // TryParse leaves res at 0 for empty or non-numeric values, so those add nothing
                // to PageTotal.
                float res; float.TryParse(blank.Rows[j].Elements[k].Value, out res);
                blank.Rows[j].Elements[k].PageTotal += res;
              }
          }

        // Сброс признака сдвига записи
        _onNextItemForRecord = false;

        // Проверка условий и печать элементов
        for (int i = 0; i < blank.Rows.Count; i++)
          if (blank.Rows[i].NumberFirstRow == i)
          {
            // Only the first row of a united block is handled here; its other rows are printed
            // together with it by PrintString.
            blank.Rows[i].CheckCondition();
            if (blank.Rows[i].ConditionComplete)
            {
              // Получение набора данных
              GetDataConsource(blank.Rows[i]);

              // With nested records the template prints once per record, and _dataConsourceRecord
              // is advanced after each print.
              if (_dataConsourceRecordCount > 0)
              {
                _dataConsourceRecord = 0;
                while (_dataConsourceRecord < _dataConsourceRecordCount)
                {
                  // NewPage returns true when it broke the page; the condition is checked again
                  // because it may depend on the page change.
                  if (NewPage(blank, i))
                  {
                    blank.Rows[i].CheckCondition();
                    if (blank.Rows[i].ConditionComplete)
                    {
                      // Печать шаблона строки
                      PrintString(blank, i);

                      // Установка признака сдвига записи
                      _onNextItemForRecord = true;
                    }
                  }
                  else
                  {
                    // Печать шаблона строки
                    PrintString(blank, i);

                    // Установка признака сдвига записи
                    _onNextItemForRecord = true;
                  }
                  _dataConsourceRecord++;
                }
              }
              else
              {
                // No nested records, or a source that is not a query: the template prints once.
                if (NewPage(blank, i))
                {
                  blank.Rows[i].CheckCondition();
                  if (blank.Rows[i].ConditionComplete)
                  {
                    // Печать шаблона строки
                    PrintString(blank, i);

                    // Установка признака сдвига записи
                    _onNextItemForRecord = true;
                  }
                }
                else
                {
                  // Печать шаблона строки
                  PrintString(blank, i);

                  // Установка признака сдвига записи
                  _onNextItemForRecord = true;
                }
              }

              // Clears the nested record state so later templates in this record do not see this
              // row's data set.
              _dataConsourceRecord = -1;
              _dataConsourceRecordCount = 0;
            }
          }
      }

      // Сброс признака сдвига записи
      _onNextItemForRecord = false;
    }

    /// <summary>
    /// Prints the first row of every block whose condition rule matches. EndOfDoc rows need only
    /// their AuxCondition. Other rules also need the row's group, indexed by GroupNumber into
    /// blank.Groups, to have Change set.
    /// </summary>
    void PrintByRule(BlankItem blank, Rule rule)
    {
      for (int i = 0; i < blank.Rows.Count; i++)
        if (blank.Rows[i].NumberFirstRow == i && blank.Rows[i].Condition.Rule == rule)
        {
          if (rule == Rule.EndOfDoc)
          {
            if (Tools.CheckCondition(blank.Rows[i].AuxCondition))
            {
              // Новая страница
              if (NewPage(blank, i))
              {
                // Если условие зависит от перехода на новую страницу
                if (Tools.CheckCondition(blank.Rows[i].AuxCondition))
                  // Печать шаблона строки
                  PrintString(blank, i);
              }
              else
                // Печать шаблона строки
                PrintString(blank, i);
            }
          }
          else
          if (blank.Groups[blank.Rows[i].GroupNumber].Change && Tools.CheckCondition(blank.Rows[i].AuxCondition))
          {
            // Новая страница
            if (NewPage(blank, i))
            {
              // Если условие зависит от перехода на новую страницу
              if (Tools.CheckCondition(blank.Rows[i].AuxCondition))
                // Печать шаблона строки
                PrintString(blank, i);
            }
            else
              // Печать шаблона строки
              PrintString(blank, i);
          }
        }
    }

    #region GetDataConsource

    /// <summary>
    /// Loads the nested data set for a row; any rule other than the two query kinds leaves a count
    /// of 0, so the caller prints the row once.
    /// </summary>
    void GetDataConsource(RowItem row)
    {
      switch (row.DataConsource.Rule)
      {
        case Rule.Query:
          GetDataConsource_Query(row.DataConsource);
          break;
        case Rule.UserQuery:
          GetDataConsource_UserQuery(row.DataConsource);
          break;
        default:
          _dataConsourceRecordCount = 0;
          _dataConsourceRecord = -1;
          _dataConsource = null;
          break;
      }
    }

    /// <summary>
    /// Finds the query on first use. A single PARAM_Form parameter takes its values from the form;
    /// any other parameters take theirs from the expression. Failures are rethrown with the
    /// expression text added, so the failing template can be traced.
    /// </summary>
    void GetDataConsource_Query(ExpressionItem expr)
    {
      try
      {
        if (expr.Query == null)
          expr.FindQuery();

        QB.SqlQuery query = expr.Query.SqlQuery;
        if (expr.Parameters.Count > 0)
        {
          if (expr.Parameters.Count == 1 && expr.Parameters[0].ParameterName == ConstRpt.PARAM_Form)
            SetSqlQueryParametersFromForm(query, expr);
          else
            SetSqlQueryParameters(query, expr);
        }

        _dataConsource = _fenvolin.Application.ExecuteReportSqlQuery(query);

        _dataConsourceRecord = 0;
        _dataConsourceRecordCount = _dataConsource.Rows.Count;
      }
      catch (System.Exception ex)
      {
        throw new System.Exception(ex.Message + "\r\n\r\n" + Translate.DefaultConstructorParameter + "\r\n\r\n" + expr.Expression);
      }
    }

    /// <summary>
    /// An empty ConnectionStringName runs the SQL through the application. Any other name runs it
    /// over the blank's OleDb connection of that name. Each branch resets the record index and
    /// count.
    /// </summary>
    void GetDataConsource_UserQuery(ExpressionItem expr)
    {
      try
      {
        if (expr.ConnectionStringName.Length == 0)
        {
          _dataConsourceRecord = 0;
          if (expr.Parameters.Count == 0)
          {
            _dataConsource = _fenvolin.Application.ExecuteReportQuery(expr.UserQuery.SQL);
            _dataConsourceRecordCount = _dataConsource.Rows.Count;
          }
          else if (expr.Parameters.Count == 1 && expr.Parameters[0].ParameterName == ConstRpt.PARAM_Form)
          {
            // Параметры из формы
            object[] queryParameters = GetQueryParametersFromForm(expr, null);
            // When the form gives no parameters, the count is 0 and the row prints once without
            // records.
            if (queryParameters != null)
            {
              _dataConsource = _fenvolin.Application.ExecuteReportQuery(expr.UserQuery.SQL, queryParameters);
              _dataConsourceRecordCount = _dataConsource.Rows.Count;
            }
            else
              _dataConsourceRecordCount = 0;
          }
          else
          {
            // Параметры из переменных
            object[] queryParameters = Tools.GetQueryParameters(expr.Parameters);
            _dataConsource = _fenvolin.Application.ExecuteReportQuery(expr.UserQuery.SQL, queryParameters);
            _dataConsourceRecordCount = _dataConsource.Rows.Count;
          }
        }
        else
        {
          System.Data.OleDb.OleDbDataAdapter oda = null;
          // The first connection whose Name matches is used; if none matches, an exception names
          // the missing connection.
          for (int i = 0; i < expr.Blank.Connections.Count; i++)
            if (expr.Blank.Connections[i].Name == expr.ConnectionStringName)
            {
              oda = new System.Data.OleDb.OleDbDataAdapter(expr.UserQuery.SQL, expr.Blank.Connections[i].Connect.Connection);
              break;
            }
          if (oda == null)
          {
            throw new System.Exception(string.Format(Translate.DefaultConstructorParameter0, expr.ConnectionStringName));
          }

          // Параметры
          if (expr.Parameters.Count > 0)
            for (int i = 0; i < expr.Parameters.Count; i++)
              oda.SelectCommand.Parameters.AddWithValue(expr.Parameters[i].ParameterName, expr.Parameters[i].Value);

          // Fill opens a closed connection itself and closes it afterwards; only the first result
          // table is used. OleDb binds parameters by position, so expr.Parameters must follow the
          // order of the placeholders in the SQL.
          System.Data.DataSet ds = new System.Data.DataSet();
          oda.Fill(ds);
          _dataConsource = ds.Tables[0];
          _dataConsourceRecord = 0;
          _dataConsourceRecordCount = _dataConsource.Rows.Count;
        }
      }
      catch (System.Exception ex)
      {
        // The rethrown message carries the SQL text as well as the expression.
        throw new System.Exception(
          ex.Message + "\r\n\r\n" + Translate.DefaultConstructorParameter + "\r\n\r\n" +
          expr.Expression + "\r\n\r\n" + expr.UserQuery.SQL);
      }
    }
    #endregion

    /// <summary>
    /// Prints one row template, with continuation rows for wrapped text and pictures, and returns
    /// when done. Counters and flags are saved on entry. When a KeepRowsTogether block cannot fit,
    /// the attempt is undone, the page is ended, and the loop prints again with flgKeepWithNext
    /// false. That second attempt is allowed to split, so the loop cannot restart forever.
    /// </summary>
    void PrintString(BlankItem blank, int row)
    {
      string toPrint;

      _previousItemWrapped = false;

      bool flgKeepWithNext = true;
      int nCountLength = 0;
      int currentImagesCount = blank.ResSheet.ImagesCount;
      int current_pageRowNumber = _pageRowNumber;
      int current_docRowNumber = _docRowNumber;

      bool flgCurrent_flgPrintString = _flgPrintString;

      // перепечатать строку
      while (true)
      {
        // Clears the carried-over remainders so each attempt starts from the full values.
        for (int i = 0; i < blank.Rows[row].UnitedRowCount; i++)
          for (int j = 0; j < blank.Rows[row + i].Elements.Count; j++)
            blank.Rows[row + i].Elements[j].ValueForWordWrap = "";

        bool flgPerenos = false;

        // Копирование шаблона строки
        string srcRowIndex = (blank.RowTemplates_StartRow + row + 0).ToString();
        // The template block spans UnitedRowCount rows; with RowTemplates_StartRow 5, row 2 and
        // UnitedRowCount 3 the source is rows 7 to 9.
        string dstRowIndex = (blank.RowTemplates_StartRow + row +
                         blank.Rows[row].UnitedRowCount - 1).ToString();
        string sourceRange =
            blank.RowTemplates_StartColumn + srcRowIndex + ":" +
            blank.RowTemplates_EndColumn + dstRowIndex;
        // The target row is SPointer + X_MultiRowArea + _pageRowNumber - 1; with SPointer 1,
        // X_MultiRowArea 4 and _pageRowNumber 1 that is row 4.
        string targetRange = Tools.GetColumnName(blank.Y_MultiRowArea) +
            (blank.ResSheet.SPointer
                     + blank.X_MultiRowArea
                     + _pageRowNumber - 1).ToString();
        this._workbook.CopyRange(blank.Sheet, sourceRange, blank.ResSheet, targetRange);

        _onWrap = false;
        for (int i = 0; i < blank.Rows[row].UnitedRowCount; i++)
        {
          for (int j = 0; j < blank.Rows[row + i].Elements.Count; j++)
          {
            ElementItem expr = blank.Rows[row + i].Elements[j];
            Cell workCell = blank.ResSheet.Cells(blank.ResSheet.SPointer + blank.X_MultiRowArea + _pageRowNumber - 1, blank.Y_MultiRowArea + expr.Column - 1);

            // Формирование значения для печати ----------------------------------------------------
            toPrint = expr.Value;

            // A picture value may hold several entries separated by '|'. With "a|b|c", "a" is
            // inserted now, "b|c" is kept for the next continuation row, and flgPerenos is set.
            if (expr.Rule == Rule.Picture || expr.Rule == Rule.PictureFile)
            {
              int n = toPrint.IndexOf("|");
              if (n > -1)
              {
                expr.ValueForWordWrap = Tools.Mid(toPrint, n + 1);
                toPrint = Tools.Left(toPrint, n);
                flgPerenos = true;
              }
              InsertPicture(expr, workCell, toPrint);
            }
            else if (expr.WordWrap && !expr.RecreateOnWordWrap)
              expr.ValueForWordWrap = GetWordWrap(ref toPrint, ref flgPerenos, blank, workCell, expr);
            // Elements with RecreateOnWordWrap are not split here, so they print their full value.
            workCell.OnlyText = expr.OnlyText;
            workCell.Value = toPrint;
            //--------------------------------------------------------------------------------------
            nCountLength += toPrint.Length;
          }

          _pageRowNumber++;
          _docRowNumber++;
        }

        // A block with no text at all that is not marked Valueless counts as empty and is removed.
        if (nCountLength > 0 || blank.Rows[row].Valueless)
          _flgPrintString = true;
        else
        {
          // Deletes pictures added during this attempt, from the highest index down to the count
          // saved on entry.
          for (int i = blank.ResSheet.ImagesCount; i > currentImagesCount; i--)
            blank.ResSheet.DeletePicture(i);

          _pageRowNumber = _pageRowNumber - blank.Rows[row].UnitedRowCount;
          _docRowNumber = _docRowNumber - blank.Rows[row].UnitedRowCount;

          // Copies the blank form's rows back over the same area, so the removed block leaves the
          // page as the form had it. With Row_Form 10, X_MultiRowArea 4 and _pageRowNumber 3, the
          // source starts at row 16 and spans UnitedRowCount rows.
          srcRowIndex = (blank.Row_Form + blank.X_MultiRowArea + _pageRowNumber - 1).ToString();
          dstRowIndex = (blank.Row_Form + blank.X_MultiRowArea + _pageRowNumber +
               blank.Rows[row].UnitedRowCount - 2).ToString();
          sourceRange =
              Tools.GetColumnName(blank.Y_MultiRowArea) + srcRowIndex + ":" +
              Tools.GetColumnName(blank.Y_MultiRowArea + blank.ColumnsCount_MultiRowArea - 1) + dstRowIndex;
          targetRange = Tools.GetColumnName(blank.Y_MultiRowArea) +
              (blank.ResSheet.SPointer
                       + blank.X_MultiRowArea
                       + _pageRowNumber - 1).ToString();
          this._workbook.CopyRange(blank.Sheet, sourceRange, blank.ResSheet, targetRange);

          _onWrap = false;
          _previousItemWrapped = false;
          return;
        }

        // _onWrap is true while text remains to be carried to continuation rows.
        _onWrap = flgPerenos;

        // Blocking page breaks for the spacer rows is asked only on the first attempt of a
        // keep-together row that wrapped.
        PrintSpaceString(blank, blank.Rows[row].KeepRowsTogether && flgPerenos && flgKeepWithNext, out bool flgNewPage);
        // A restart is needed only when the spacer rows reported that they did not fit under those
        // conditions.
        bool flgGoNewPage = blank.Rows[row].KeepRowsTogether && flgPerenos && flgKeepWithNext && flgNewPage;

        //-----------------------------------------------
        while (!flgGoNewPage && flgPerenos)
        {
          // Cleared here, and set again only if some element still has a remainder after this
          // continuation row.
          flgPerenos = false;

          // Продолжение строки на следующие листы
          if (blank.RowsCount_MultiRowArea - _pageRowNumber + 1 < blank.Rows[row].UnitedRowCount)
          {
            // The block no longer fits in the rows left (RowsCount_MultiRowArea - _pageRowNumber +
            // 1; with 40 and 39 that is 2, too few for 3). On a first keep-together attempt it
            // gives up, and otherwise it continues on a new page.
            if (blank.Rows[row].KeepRowsTogether && flgKeepWithNext)
            {
              flgGoNewPage = true;
              break;
            }
            EndOffPage(blank, false);
            NewPage(blank);
          }

          // Копирование шаблона строки
          srcRowIndex = (blank.RowTemplates_StartRow + row + 0).ToString();
          dstRowIndex = (blank.RowTemplates_StartRow + row +
                           blank.Rows[row].UnitedRowCount-1).ToString();
          sourceRange =
              blank.RowTemplates_StartColumn + srcRowIndex + ":" +
              blank.RowTemplates_EndColumn + dstRowIndex;
          targetRange = Tools.GetColumnName(blank.Y_MultiRowArea) +
              (blank.ResSheet.SPointer
                       + blank.X_MultiRowArea
                       + _pageRowNumber - 1).ToString();
          this._workbook.CopyRange(blank.Sheet, sourceRange, blank.ResSheet, targetRange);

          _onWrap = true;
          for (int i = 0; i < blank.Rows[row].UnitedRowCount; i++)
          {
            for (int j = 0; j < blank.Rows[row + i].Elements.Count; j++)
            {
              ElementItem expr = blank.Rows[row + i].Elements[j];
              Cell workCell = blank.ResSheet.Cells(blank.ResSheet.SPointer + blank.X_MultiRowArea + _pageRowNumber - 1, blank.Y_MultiRowArea + expr.Column - 1);

              // Формирование значения для печати ----------------------------------------------------
              toPrint = expr.ValueForWordWrap;

              if (expr.Rule == Rule.Picture || expr.Rule == Rule.PictureFile)
              {
                int n = toPrint.IndexOf("|");
                if (n > -1)
                {
                  expr.ValueForWordWrap = Tools.Mid(toPrint, n + 1);
                  toPrint = Tools.Left(toPrint, n);
                  flgPerenos = true;
                }
                InsertPicture(expr, workCell, toPrint);
              }
              else if (expr.RecreateOnWordWrap)
              {
                // RecreateOnWordWrap elements repeat their full value on every continuation row.
                toPrint = expr.Value;
              }
              else
                expr.ValueForWordWrap = GetWordWrap(ref toPrint, ref flgPerenos, blank, workCell, expr);

              workCell.OnlyText = expr.OnlyText;
              workCell.Value = toPrint;
              //--------------------------------------------------------------------------------------
            }

            _pageRowNumber++;
            _docRowNumber++;
          }

          _flgPrintString = true;

          if (flgPerenos)
            _onWrap = true;
          else
          {
            _onWrap = false;
            // Set only when the final continuation row has used up every remainder.
            _previousItemWrapped = true;
          }
          PrintSpaceString(blank, blank.Rows[row].KeepRowsTogether && flgKeepWithNext, out flgNewPage);
          flgGoNewPage = blank.Rows[row].KeepRowsTogether && flgKeepWithNext && flgNewPage;
        }
        //-----------------------------------------------

        if (!flgGoNewPage)
        {
          // _itemNumber counts finished template rows, not continuation rows, removed empty rows
          // or abandoned attempts.
          _itemNumber++;
          _onWrap = false;
          _previousItemWrapped = false;
          return;
        }

        // Перенос строки целиком на новую страницу
        flgKeepWithNext = false;

        // Removes pictures numbered above _mem_ShapesCount.
        for (int i = blank.ResSheet.ImagesCount; i > _mem_ShapesCount; i--)
          blank.ResSheet.DeletePicture(i);

        // Restores the counters and flag saved on entry, so the abandoned attempt is not counted,
        // before the page is ended and the row printed again.
        _pageRowNumber = current_pageRowNumber;
        _docRowNumber = current_docRowNumber;
        _flgPrintString = flgCurrent_flgPrintString;
        _onWrap = false;
        _previousItemWrapped = false;

        EndOffPage(blank, false);
        NewPage(blank);
      }
    }

    /// <summary>
    /// Prints EmptyRows copies of the spacer template after a row, checking before each copy that
    /// it fits. If notNewPage is set and a copy does not fit, it stops with goNewPage true and
    /// keeps the copies already printed; otherwise it breaks the page. AuxCondition is checked
    /// after any break.
    /// </summary>
    void PrintSpaceString(BlankItem blank, bool notNewPage, out bool goNewPage)
    {
      goNewPage = false;

      // Печатать ли пустые строки после строки элемента
      if (blank.EmptyRows > 0 && blank.EmptyRow_RowNumber > -1)
      {
        for (int j = 0; j < blank.EmptyRows; j++)
        {
          // Продолжение строки на следующие листы
          if (blank.RowsCount_MultiRowArea - _pageRowNumber + 1 < blank.Rows[blank.EmptyRow_RowNumber].UnitedRowCount)
          {
            if (notNewPage)
            {
              goNewPage = true;
              return;
            }
            EndOffPage(blank, false);
            NewPage(blank);
          }

          // Если условие зависит от перехода на новую страницу то и строку с печатью не печатать
          if (Tools.CheckCondition(blank.Rows[blank.EmptyRow_RowNumber].AuxCondition))
            PrintOneSpaceString(blank);
        }
      }
    }

    /// <summary>
    /// Fits str into expr.StringCount lines of the cell and returns the text that did not fit. str
    /// is replaced by the fitted lines joined by line feeds. flgPer is only ever set to true here,
    /// never cleared. A StringCount below 1 places nothing and returns the whole text.
    /// </summary>
    string GetWordWrap(ref string str, ref bool flgPer, BlankItem blank, Cell curCell, ExpressionItem expr)
    {
      int nLength = str.Length;
      if (nLength > 0)
      {
        int nCountStrings = expr.StringCount;

        // A '|' becomes a line feed and forces a line break; the replacement keeps the length, so
        // nLength stays valid.
        if (str.IndexOf("|") > -1)
          str = str.Replace("|", Convert.ToChar(10).ToString());

        string currentString = "";
        int nCountChar = GetCharCount(expr, str);
        // n is the cut position that Tools.LineFolding chooses for the characters that fit one
        // line.
        int n = Tools.LineFolding(str, blank.WordWrapCharacters, nLength, nCountChar);

        // If the cut falls at or past the end, the whole text fits on one line and there is no
        // remainder.
        if (n < nLength)
        {
          for (int i = 1; i <= nCountStrings; i++)
          {
            // Every line after the first drops leading spaces, and each line ends with exactly one
            // line feed.
            if (i == 1)
              currentString = currentString + Tools.Left(str, n);
            else
              currentString = currentString + Tools.Left(str, n).TrimStart();

            if (Tools.Right(currentString, 1) != Convert.ToChar(10).ToString())
              currentString = currentString + Convert.ToChar(10).ToString();

            str = Tools.Mid(str, n).TrimStart();
            if (i < nCountStrings && str.Length > 0)
            {
              // The width-based character count is worked out again for the rest of the text, so
              // each line gets its own cut.
              nCountChar = GetCharCount(expr, str);
              n = Tools.LineFolding(str, blank.WordWrapCharacters, str.Length, nCountChar);
            }
            else
              break;
          }

          // Drops the final line feed so the cell does not end with an empty line.
          if (Tools.Right(currentString, 1) == Convert.ToChar(10).ToString())
            currentString = Tools.Left(currentString, currentString.Length - 1);
        }
        else
        {
          currentString = str;
          if (Tools.Right(currentString, 1) == Convert.ToChar(10).ToString())
            currentString = Tools.Left(currentString, currentString.Length - 1);
          str = "";
        }

        string remainder;
        if (str.Length > 0)
        {
          remainder = str;
          flgPer = true;
        }
        else
          remainder = "";
        str = currentString;

        return remainder;
      }
      else
        return "";
    }

    /// <summary>
    /// Counts how many leading characters fit the column width. Characters missing from the
    /// dictionary take the width of 'w'. A character is excluded when the running total would reach
    /// ColumnWidth; with widths of 5 and a width of 10, that gives 1 character. At least 1 is
    /// returned, so wrapping always moves forward.
    /// </summary>
    static int GetCharCount(ExpressionItem expr, string str)
    {
      int i = 0;
      Single sngTotalWidth = 0.0F;
      Single sngWidth;
      char[] chars = str.ToCharArray();
      for (int charIndex = 0; charIndex < chars.Length; charIndex++)
      {
        if (expr.CharDictionary.Charset.ContainsKey(chars[charIndex])) sngWidth = expr.CharDictionary.Charset[chars[charIndex]];
        else sngWidth = expr.CharDictionary.Charset['w'];
        if (sngTotalWidth + sngWidth >= expr.ColumnWidth) break;
        sngTotalWidth += sngWidth;
        i++;
      }

      if (i == 0) i = 1;
      return i;
    }

    /// <summary>
    /// Runs after the last record and marks every group as changed, so every group end row prints
    /// before the document end rows and the final page footer.
    /// </summary>
    void EndForm(BlankItem blank)
    {
      // Проверка значений груп на окончание документа
      if (blank.Groups.Count > 0)
      {
        blank.ChangeGroupsTrue();
        // Печать элементов события - Конец группы
        PrintByRule(blank, Rule.GroupEnd);
      }

      // Печать элементов события - Конец документа
      PrintByRule(blank, Rule.EndOfDoc);

      // Конец страницы с печатью концовок
      EndOffPage(blank, false);
    }

    /// <summary>
    /// The Worksheets collection is read from index 1 up to Count, hence i + 1.
    /// </summary>
    bool ExistWorksheet(string nameSheet)
    {
      for (int i = 0; i < _activeWorkbook.Worksheets.Count; i++)
        if (_activeWorkbook.Worksheets[i + 1].Name == nameSheet)
          return true;

      return false;
    }
  }
}
