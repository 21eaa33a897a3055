/*
 * Reads a template sheet's settings into the BlankItem model. It classifies each placeholder cell
 * by its text into a Rule and builds per-row ElementItems. It validates the form areas and the
 * word-wrap recreate lists, and loads user SQL queries and connection strings. For wrapped text it
 * measures the area's width, how many lines fit and per-character widths. The measuring uses
 * scratch cell (1,1) of _rptWorkSheet, so its contents do not survive a GetLenElement call. Every
 * walk across a row moves by the width of the current cell's merge area, so a merged cell is
 * visited once, at its left column.
 */
namespace Zenvidex.Fenvolin.Reporter
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Spreadsheet;
    using System.Runtime.CompilerServices;

    public partial class Reporter : IReporter
    {
        #region Constructor

        /// <summary>
        /// Creates the template list with a back-reference to this reporter and an empty connection
        /// list; both exist before any template is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Reporter()
        {
            _blanks = new BlankList(this);
            _adoConnection = new ConnectionList();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read-only views of reporter state for other parts of the partial class.
        /// </summary>
        internal Data.Application FenvolinApplication
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fenvolin.Application; }
        }

        internal DataTable DataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _dataSource; }
        }

        internal int DataSourceRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _dataSourceRecord; }
        }

        internal int DataSourceRecordCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _dataSourceRecordCount; }
        }

        internal DataTable DataConsource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _dataConsource; }
        }

        #endregion

        #region private void Find_RowElements(BlankItem blank)

        /// <summary>
        /// Находит элементы строк бланка.
        /// </summary>
        /// <param name="blank"> бланк </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Find_RowElements(BlankItem blank)
        {
            // Builds element descriptors for every template row: blank.Rows[r] corresponds to row
            // r + 1 of the range named by string-table entry 1590.
            for (int r = 0; r < blank.Rows.Count; r++)
            {
                ElementItem element;
                int col = 1;
                // The column count is re-read from Excel on every pass; col is 1-based to match
                // Excel indexing.
                while (col <= blank.ExcelSheet.Range(StringTable.Get(1590)).Columns.Count)
                {
                    Excel.Range cell = blank.ExcelSheet.Range(StringTable.Get(1590))[r + 1, col];
                    // Only a cell whose merge area starts on this row is processed, so the lower
                    // rows of a vertically merged cell do not produce a second element.
                    if (cell.MergeArea.Row == cell.Row)
                    {
                        string expression = "";
                        Rule rule = Rule.None;
                        // Formula cells keep Rule.None and an empty expression, so a formula is
                        // never treated as a placeholder.
                        if (!(bool)cell.HasFormula)
                        {
                            expression = GetCellValue(cell);
                            rule = GetRule(expression);
                        }

                        // Only rules whose numeric value lies strictly between 0 and 200 become
                        // elements of the row.
                        if ((int)rule > 0 && (int)rule < 200)
                        {
                            element = new ElementItem(blank.Rows[r].Elements);
                            element.Expression = expression;
                            element.Column = col;
                            element.Rule = rule;

                            // Text is wrapped only when the cell uses the number format of
                            // string-table entry 1784 and shrink-to-fit is off. With shrink-to-fit
                            // on, the cell is marked OnlyText but not WordWrap.
                            bool textFormat = cell.NumberFormat.ToString() == StringTable.Get(1784);
                            element.WordWrap = textFormat && !(bool)cell.ShrinkToFit;
                            element.OnlyText = textFormat;

                            // Measures the merged area's width, the lines that fit and the
                            // character widths, for wrapped-text layout later.
                            GetLenElement(element, cell);
                            element.MergeAreaColumnsCount = cell.MergeArea.Columns.Count;
                            element.MergeAreaRowsCount = cell.MergeArea.Rows.Count;
                        }
                        else
                        {
                            //-- Пустой элемент не сохраняется
                            element = new ElementItem(blank.Rows[r].Elements);
                            element.Expression = "";
                            element.Column = col;
                            element.Rule = Rule.None;
                            blank.Rows[r].Elements.Remove(element);
                        }
                    }
                    // Step past the whole merge area. Example: a cell merged over columns 2–4 is
                    // visited at col 2, and the next col is 2 + 3 = 5.
                    col = col + cell.MergeArea.Columns.Count;
                }
            }
        }

        #endregion

        #region private static void Find_RecreateOnWordWrap(BlankItem blank)

        /// <summary>
        /// Находит элементы, пересоздаваемые при переносе слов.
        /// </summary>
        /// <param name="blank"> бланк </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Find_RecreateOnWordWrap(BlankItem blank)
        {
            // First pass: only the first row of each united group (r equals its NumberFirstRow)
            // reads its recreate-on-wrap list from its Expression via GetSI with key 3636. The
            // other rows in the group keep whatever value they already had.
            for (int r = 0; r < blank.Rows.Count; r++)
            {
                if (r == blank.Rows[r].NumberFirstRow)
                    blank.Rows[r].RecreateOnWordWrap = GetSI(StringTable.Get(3636), blank.Rows[r].Expression);
            }

            // Second pass: for each first row with a non-empty list, marks the listed elements of
            // the whole united group.
            for (int r = 0; r < blank.Rows.Count; r++)
            {
                if (r != blank.Rows[r].NumberFirstRow || blank.Rows[r].RecreateOnWordWrap.Length == 0)
                    continue;

                //-- Количество элементов объединенных строк
                int elementsCount = 0;
                // Counts elements across all united rows, because the list numbers are zero-based
                // indexes over that combined sequence.
                for (int u = 0; u < blank.Rows[r].UnitedRowCount; u++)
                    elementsCount = elementsCount + blank.Rows[r + u].Elements.Count;

                string list = blank.Rows[r].RecreateOnWordWrap;
                // The list must begin with the string-table 3676 character and end with the 3682
                // character. Otherwise the template is rejected with an error naming the sheet and
                // echoing the list.
                if (!(Tools.Left(list, 1) == StringTable.Get(3676) && Tools.Right(list, 1) == StringTable.Get(3682)))
                    throw new Exception(string.Format((string)(Data.Translate)StringTable.Get(1618), blank.ExcelSheet.Name) + StringTable.Get(1666) + string.Format((string)(Data.Translate)StringTable.Get(2098), StringTable.Get(1666)) + StringTable.Get(3694) + blank.Rows[r].RecreateOnWordWrap);

                // Strips the two enclosing characters, then splits the inner text on the 3688
                // separator.
                list = Tools.Mid(list, 1);
                list = Tools.Left(list, list.Length - 1).Trim();
                ArrayList numbers = Tools.FillArray(list, StringTable.Get(3688));
                for (int i = 0; i < numbers.Count; i++)
                {
                    int number;
                    // Each entry must be an integer below the combined element count. Example:
                    // united rows holding 3 and 2 elements accept indexes 0–4, and 5 throws.
                    if (!int.TryParse(numbers[i].ToString(), out number) || number >= elementsCount)
                        throw new Exception(string.Format((string)(Data.Translate)StringTable.Get(1618), blank.ExcelSheet.Name) + StringTable.Get(1666) + string.Format((string)(Data.Translate)StringTable.Get(2098), StringTable.Get(1666)) + StringTable.Get(3694) + blank.Rows[r].RecreateOnWordWrap);

                    int elementIndex = -1;
                    bool found = false;
                    // Walks elements row by row in order, keeping a running index. Index 4 in the
                    // example above marks element 1 of row r + 1. The found flag stops the outer
                    // loop, since break only leaves the inner one.
                    for (int u = 0; u < blank.Rows[r].UnitedRowCount && !found; u++)
                    {
                        for (int e = 0; e < blank.Rows[r + u].Elements.Count; e++)
                        {
                            elementIndex++;
                            if (elementIndex == number)
                            {
                                blank.Rows[r + u].Elements[e].RecreateOnWordWrap = true;
                                found = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region private static void Check_MultiRowArea(BlankItem blank)

        /// <summary>
        /// Проверяет, что в формах нет областей из нескольких строк.
        /// </summary>
        /// <param name="blank"> бланк </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Check_MultiRowArea(BlankItem blank)
        {
            // Scans every row of form area 1 (range name built from entries 40 and 3742), stepping
            // by merge width. It throws on the first cell whose merge area spans more than one
            // row.
            string formNumber = StringTable.Get(3742);
            for (int r = 0; r < blank.ExcelSheet.Range(StringTable.Get(40) + formNumber).Rows.Count; r++)
            {
                int col = 1;
                while (col <= blank.ExcelSheet.Range(StringTable.Get(40) + formNumber).Columns.Count)
                {
                    Excel.Range cell = blank.ExcelSheet.Range(StringTable.Get(40) + formNumber)[r + 1, col];
                    // A form row must be a single sheet row, so any vertical merge rejects the
                    // template with a message specific to form 1.
                    if (cell.MergeArea.Rows.Count > 1)
                        throw new Exception(string.Format((string)(Data.Translate)StringTable.Get(1618), blank.ExcelSheet.Name) + StringTable.Get(1666) + (string)(Data.Translate)StringTable.Get(3748));
                    col = col + cell.MergeArea.Columns.Count;
                }
            }

            // Form 2 is checked the same way only when the template has one, with its own error
            // message.
            if (blank.ExistForm2)
            {
                formNumber = StringTable.Get(3796);
                for (int r = 0; r < blank.ExcelSheet.Range(StringTable.Get(40) + formNumber).Rows.Count; r++)
                {
                    int col = 1;
                    while (col <= blank.ExcelSheet.Range(StringTable.Get(40) + formNumber).Columns.Count)
                    {
                        Excel.Range cell = blank.ExcelSheet.Range(StringTable.Get(40) + formNumber)[r + 1, col];
                        if (cell.MergeArea.Rows.Count > 1)
                            throw new Exception(string.Format((string)(Data.Translate)StringTable.Get(1618), blank.ExcelSheet.Name) + StringTable.Get(1666) + (string)(Data.Translate)StringTable.Get(3802));
                        col = col + cell.MergeArea.Columns.Count;
                    }
                }
            }
        }

        #endregion

        #region private void ReadUserQuery(BlankItem blank)

        /// <summary>
        /// Loads user SQL queries from two optional places: a range on the template sheet, then a
        /// named range on a separate worksheet. Either, both or neither may exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadUserQuery(BlankItem blank)
        {
            //-- Чтение из диапозона шаблона
            if (blank.ExcelSheet.ExistRange(StringTable.Get(3850))) //-- 'ЗапросыПользователя
            {
                //-- Чтение запроса SQL
                Excel.Range range = blank.ExcelSheet.Range(StringTable.Get(3850)); //-- 'ЗапросыПользователя
                // Each range row is one query: the first cell (with its merge) holds the name, and
                // the cells after it are concatenated into the SQL text.
                for (int r = 0; r < range.Rows.Count; r++)
                {
                    int col = 1;
                    Excel.Range cell = range[r + 1, col];
                    UserQueryItem query = new UserQueryItem(blank.UserQueries);
                    query.Name = GetCellValue(cell).Trim();

                    string strSQL = "";
                    while (true)
                    {
                        // Advances by the current cell's merge width before reading. Example: name
                        // merged over columns 1–2, SQL in 3 and 4: col goes 3, 4, then 5 exceeds
                        // the count and the loop ends.
                        col = col + cell.MergeArea.Columns.Count;
                        if (col > range.Columns.Count)
                            break;

                        cell = range[r + 1, col];
                        string temp = GetCellValue(cell);
                        // Windows CR LF pairs are first reduced to LF, so each line break becomes
                        // exactly one string-table 3872 separator in the next step.
                        temp = temp.Replace(Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString(), Convert.ToChar(10).ToString()); //-- CR
                        temp = temp.Replace(Convert.ToChar(10).ToString(), StringTable.Get(3872));
                        strSQL = strSQL + temp;
                    }
                    query.SQL = strSQL;
                }
            }

            //-- Чтение из листа ДанныеПользователя
            //----------------------------------
            if (ExistWorksheet(StringTable.Get(3878)))	//-- 'ДанныеПользователя
            {
                // The worksheet variant yields a single query named by entry 3900, read from row 1
                // of the named range.
                ReportWorksheet queriesWorksheet = new ReportWorksheet(_activeWorkbook.Worksheets[StringTable.Get(3878)]);
                if (queriesWorksheet.ExistRange(StringTable.Get(3900)))	//-- 'ЗапросПользователя
                {
                    UserQueryItem query = new UserQueryItem(blank.UserQueries);
                    query.Name = StringTable.Get(3900);	//-- 'ЗапросПользователя

                    Excel.Range range = queriesWorksheet.Range(StringTable.Get(3900));	//-- 'ЗапросПользователя

                    string strSQL = "";
                    int col = 1;
                    Excel.Range cell;
                    // The do-while reads at least the first cell, even for a one-column range, and
                    // steps by merge width like the template variant.
                    do
                    {
                        cell = range[1, col];

                        string temp = GetCellValue(cell);
                        temp = temp.Replace(Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString(), Convert.ToChar(10).ToString()); //-- CR
                        temp = temp.Replace(Convert.ToChar(10).ToString(), StringTable.Get(3872));
                        strSQL = strSQL + temp;

                        col = col + cell.MergeArea.Columns.Count;
                    } while (col <= range.Columns.Count);

                    query.SQL = strSQL;
                }
            }
        }

        #endregion

        #region private void ReadConnectionString(BlankItem blank)

        /// <summary>
        /// Collects connection strings, first from a two-column range on the template sheet, then
        /// from a single cell on the separate worksheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadConnectionString(BlankItem blank)
        {
            //-- Чтение из диапозона шаблона
            if (blank.ExcelSheet.ExistRange(StringTable.Get(3936)))	//-- 'СтрокиПодключений
            {
                Excel.Range range = blank.ExcelSheet.Range(StringTable.Get(3936));

                for (int r = 0; r < range.Rows.Count; r++)
                {
                    int col = 1;
                    Excel.Range cell = range[r + 1, col];
                    string name = GetCellValue(cell).Trim();
                    bool isNew = true;
                    // A named row is skipped when the name already exists in blank.Connections, so
                    // the first occurrence wins. Rows with an empty name never count as duplicates
                    // and are all added.
                    if (name.Trim().Length > 0)
                    {
                        for (int j = 0; j < blank.Connections.Count; j++)
                            if (blank.Connections[j].Name == name)
                            {
                                isNew = false;
                                break;
                            }
                    }

                    // The connection string is read from the cell just past the name cell's merge
                    // area.
                    col = col + cell.MergeArea.Columns.Count;
                    cell = range[r + 1, col];
                    string value = GetCellValue(cell).Trim();
                    // Rows whose connection string is empty after trimming are ignored.
                    if (isNew && value.Length > 0)
                    {
                        Connection connection = new Connection();
                        connection.Name = name;
                        connection.ConnectionString = value;
                        blank.Connections.Add(connection);
                    }
                }
            }

            //-- Чтение из листа ДанныеПользователя
            //----------------------------------
            if (ExistWorksheet(StringTable.Get(3878)))	//-- 'ДанныеПользователя
            {
                // The worksheet cell is added under the entry-3972 name without the duplicate-name
                // check used above.
                ReportWorksheet queriesWorksheet = new ReportWorksheet(_activeWorkbook.Worksheets[StringTable.Get(3878)]);
                if (queriesWorksheet.ExistRange(StringTable.Get(3972)))	//-- 'СтрокаПодключения
                {
                    Excel.Range range = queriesWorksheet.Range(StringTable.Get(3972)); //-- 'СтрокаПодключения
                    Excel.Range cell = range[1, 1];
                    string connectionString = GetCellValue(cell).Trim();
                    // Only a non-empty connection string is stored.
                    if (connectionString.Length > 0)
                    {
                        Connection connection = new Connection();
                        connection.Name = StringTable.Get(3972);	//--'СтрокаПодключения
                        connection.ConnectionString = connectionString;
                        blank.Connections.Add(connection);
                    }
                }
            }
        }

        #endregion

        #region private static void Read_Form(BlankItem blank)

        /// <summary>
        /// Читает параметры бланка.
        /// </summary>
        /// <param name="blank"> бланк </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Read_Form(BlankItem blank)
        {
            //-- Форма1...
            blank.Row_Form1 = blank.ExcelSheet.Range(StringTable.Get(1442)).Row;	//-- 'Форма1
            // Records the first sheet row and row count of form 1. Form 2's values are only set
            // when ExistForm2 is true, so callers must check that flag before using them.
            blank.RowsCount_Form1 = blank.ExcelSheet.Range(StringTable.Get(1442)).Rows.Count;	//-- 'Форма1
            if (blank.ExistForm2)
            {
                blank.Row_Form2 = blank.ExcelSheet.Range(StringTable.Get(1770)).Row;	//-- 'Форма2
                blank.RowsCount_Form2 = blank.ExcelSheet.Range(StringTable.Get(1770)).Rows.Count;	//-- 'Форма2
            }
        }

        #endregion

        #region internal static Rule GetRule(string elExpression)

        /// <summary>
        /// Classifies a cell's text into a Rule. Tests run in fixed order and the first match wins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rule GetRule(string elExpression)
        {
            int number;
            // Surrounding spaces are ignored. Most keyword tests upper-case the expression, so
            // they match regardless of the case typed in the cell.
            string expression = elExpression.Trim();

            // The user-query keywords begin with the query keyword, so they are tested first.
            if (Tools.Left(expression, StringTable.Get(4038).Length).ToUpper() == StringTable.Get(4038)) // 'ЗАПРОСПОЛЬЗОВАТЕЛЯ
                return Rule.UserQuery;
            if (Tools.Left(expression, StringTable.Get(3900).Length).ToUpper() == StringTable.Get(3900).ToUpper())	//-- 'ЗапросПользователя
                return Rule.GeneralUserQuery;
            if (Tools.Left(expression, StringTable.Get(4022).Length).ToUpper() == StringTable.Get(4022)) // 'ЗАПРОС
                return Rule.Query;

            // Two-character prefixes (entries 4062, 4070, then 4084, 4092) are tested before their
            // one-character counterparts (4078, 4100). Otherwise the single-character test would
            // claim them first.
            if (Tools.Left(expression, 2) == StringTable.Get(4062))  // '--
                return Rule.MinusFieldDS;

            if (Tools.Left(expression, 2) == StringTable.Get(4070))  // '++
                return Rule.PlusFieldDS;

            if (Tools.Left(expression, 1) == StringTable.Get(4078))  // '+
                return Rule.FieldDS;

            if (Tools.Left(expression, 2) == StringTable.Get(4084))  // '$-
                return Rule.MinusFieldDCS;

            if (Tools.Left(expression, 2) == StringTable.Get(4092))  // '$+
                return Rule.PlusFieldDCS;

            if (Tools.Left(expression, 1) == StringTable.Get(4100))  // '$
                return Rule.FieldDCS;

            // A prefix keyword alone is not enough here: the text after it, as taken by Tools.Mid,
            // must parse as an integer, or classification continues with later tests.
            if (Tools.Left(expression, StringTable.Get(2616).Length).ToUpper() == StringTable.Get(2616).ToUpper() &&	//-- 'ВЫЧИСЛЯЕМОЕ
                int.TryParse(Tools.Mid(expression, StringTable.Get(2616).Length), out number)) //-- 'ВЫЧИСЛЯЕМОЕ
                return Rule.CalculatedValue;

            if (Tools.Left(expression, StringTable.Get(4106).Length).ToUpper() == StringTable.Get(4106))  // 'КАРТИНКАФАЙЛ
                return Rule.PictureFile;

            if (Tools.Left(expression, StringTable.Get(4134).Length).ToUpper() == StringTable.Get(4134))  // 'КАРТИНКА
                return Rule.Picture;

            if (expression.ToUpper() == StringTable.Get(4154))  // 'НОМЕРСТРАНИЦЫ
                return Rule.PageNumber;

            if (expression.ToUpper() == StringTable.Get(4178))  // 'СТРАНИЦВСЕГО
                return Rule.PagesTotal;

            if (expression.ToUpper() == StringTable.Get(4202))  // 'НОМЕРПУСТОЙСТРАНИЦЫ
                return Rule.BlankPageNumber;

            if (expression.ToUpper() == StringTable.Get(4236))	//-- СТРАНИЦПУСТЫХВСЕГО
                return Rule.BlankPagesTotal;

            if (expression.ToUpper() == StringTable.Get(4270))  // 'НОМЕРСТРОКИДОКУМЕНТА;
                return Rule.DocRowNumber;

            if (expression.ToUpper() == StringTable.Get(4298))  // 'ДАННЫЕЗАПИСИ;
                return Rule.ItemNumber;

            if (expression.ToUpper() == StringTable.Get(4322))  // 'НОМЕРСТРОКИНАСТРАНИЦЕ
                return Rule.PageRowNumber;

            if (expression.ToUpper() == StringTable.Get(4352))  // 'ЗАПИСЬИСТОЧНИКАДАННЫХ
                return Rule.DataSourceRecord;

            if (expression.ToUpper() == StringTable.Get(4388))  // 'ЗАПИСЬИСТОЧНИКАПРИЕМНИКАДАННЫХ
                return Rule.DataConsourceRecord;

            if (expression.ToUpper() == StringTable.Get(4430))  // 'КОЛИЧЕСТВОЗАПИСЕЙИСТОЧНИКАДАННЫХ
                return Rule.DataSourceRecordCount;

            if (expression.ToUpper() == StringTable.Get(4476))  // 'КОЛИЧЕСТВОЗАПИСЕЙИСТОЧНИКАПРИЕМНИКАДАННЫХ
                return Rule.DataConsourceRecordCount;

            if (expression.ToUpper() == StringTable.Get(4528))  // 'НОМЕРИЗФОРМЫNUM
                return Rule.FormNumber;

            if (expression.ToUpper() == StringTable.Get(4552))  // 'ВЫПОЛНЕННАЯЗАПИСЬСДВИГОМ
                return Rule.PreviousItemWrapped;

            if (expression.ToUpper() == StringTable.Get(4594))  // 'ПЕРЕНОСИТСЯСВЫПОЛНЕННОЙЗАПИСЬЮ
                return Rule.OnWrap;

            if (expression.ToUpper() == StringTable.Get(4610))  // 'ПРИЗАПИСЕПЕРЕМЕЩАЕТСЯНАСЛЕДУЮЩАЯЗАПИСЬ
                return Rule.OnNextItemForRecord;

            // The three numbered group keywords need a trailing integer. A value of 0 or less
            // yields Rule.None, so valid group numbers start at 1.
            if (Tools.Left(expression, StringTable.Get(2910).Length).ToUpper() == StringTable.Get(2910).ToUpper() &&	//-- 'ЕСЛИВЫРАЖЕНИЕ
                int.TryParse(Tools.Mid(expression, StringTable.Get(2910).Length), out number)) //-- 'ЕСЛИВЫРАЖЕНИЕ
            {
                if (number <= 0)
                    return Rule.None;
                else
                    return Rule.GroupChange;
            }

            if (Tools.Left(expression, StringTable.Get(2936).Length).ToUpper() == StringTable.Get(2936).ToUpper() &&	//-- 'ГРУППА
                int.TryParse(Tools.Mid(expression, StringTable.Get(2936).Length), out number))	//-- 'ГРУППА
            {
                if (number <= 0)
                    return Rule.None;
                else
                    return Rule.GroupStart;
            }

            if (Tools.Left(expression, StringTable.Get(2960).Length).ToUpper() == StringTable.Get(2960).ToUpper() &&	//-- 'КОНЕЦГРУППЫ
                int.TryParse(Tools.Mid(expression, StringTable.Get(2960).Length), out number))	//-- 'КОНЕЦГРУППЫ
            {
                if (number <= 0)
                    return Rule.None;
                else
                    return Rule.GroupEnd;
            }

            if (expression.ToUpper() == StringTable.Get(4652))	//-- 'ПУСТАЯСТРОКА
                return Rule.EmptyRow;

            if (expression.ToUpper() == StringTable.Get(4672))	//-- 'КОНЕЦДОКУМЕНТА
                return Rule.EndOfDoc;

            if (expression.ToUpper() == StringTable.Get(4178))	//-- 'СТРАНИЦВСЕГО
                return Rule.PageTotal;

            // Text that is nothing but an integer, and matched no keyword, is classified as
            // Numeric. Anything else is Rule.None.
            if (int.TryParse(expression, out number))
                return Rule.Numeric;

            return Rule.None;
        }

        #endregion

        #region private static string GetCellValue(Range range)

        /// <summary>
        /// Получает значение ячейки.
        /// </summary>
        /// <param name="range"> диапозон бланка </param>
        /// <returns>
        /// возвращает значение ячейки
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetCellValue(Excel.Range range)
        {
            // Reads only the top-left cell of the given range. An empty cell yields an empty
            // string rather than null, so callers can Trim and concatenate safely. Value2 returns
            // numbers and dates as doubles, so their text is the numeric form.
            Excel.Range cell = range[1, 1];
            if (cell.Value2 != null)
                return cell.Value2.ToString();
            return "";
        }

        #endregion

        #region private void GetLenElement(ExpressionItem expr, Range curCell)

        /// <summary>
        /// Получает длину элемента бланка.
        /// </summary>
        /// <param name="expr"> класс элемента </param>
        /// <param name="curCell"> диапозон </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetLenElement(ExpressionItem expr, Excel.Range curCell)
        {
            // The area width is the sum of column widths plus 0.715 for each gap between merged
            // columns. Example: three columns of 10 give 30 + 2 × 0.715 = 31.43.
            float width = 0.0F;
            for (int i = 0; i < curCell.MergeArea.Columns.Count; i++)
            {
                //-- Расчет ширины области
                width = width + Zenvidex.Fenvolin.Tools.Converter.ToFloat(curCell[1, i + 1].ColumnWidth);
                // The first column adds no gap; each later column adds one.
                if (i > 0)
                    width = width + 0.715F;
            }
            expr.ColumnWidth = width;

            //-- Расчет высоты области
            float height = 0.0F;
            // The area height is the sum of the heights of all rows in the merge area.
            for (int i = 0; i < curCell.MergeArea.Rows.Count; i++)
                height = height + Zenvidex.Fenvolin.Tools.Converter.ToFloat(curCell.MergeArea.Rows[i + 1].Height);

            //-- Расчет высоты строки
            curCell[1, 1].Copy(_rptWorkSheet.Cells(1, 1));
            // The template cell has just been copied onto scratch cell (1,1) to carry its
            // formatting. Its content is replaced by a sample line so that AutoFit gives the
            // height of one line in that font.
            _rptWorkSheet.Cells(1, 1).ClearContents();
            _rptWorkSheet.Cells(1, 1).Value2 = StringTable.Get(4692);	//-- !"#$%&;'()*+,-./0123456789:;<=> (все символы диаппазона)

            Excel.Range srcRow = _rptWorkSheet.Worksheet.Rows[1];
            srcRow.AutoFit();

            // Both row-height readings are taken after AutoFit. RowHeight is kept to reset the row
            // during character measuring, and Height sets the line count.
            float rowHeight = Zenvidex.Fenvolin.Tools.Converter.ToFloat(srcRow.RowHeight);
            float independentRowHeight = Zenvidex.Fenvolin.Tools.Converter.ToFloat(srcRow.Height);

            // Lines that fit = floor(area height / one-line height), with a minimum of 1. Example:
            // 45 / 15 = 3 lines; an area of 10 with lines of 15 gives 0, raised to 1.
            expr.StringCount = (int)Math.Floor(height / independentRowHeight);
            if (expr.StringCount < 1)
                expr.StringCount = 1;

            //==================================
            //-- Словарь символов
            Excel.Range dest = _rptWorkSheet.Cells(1, 1).Columns;

            // Keys come from a separate new CharDictionary, so the loop does not enumerate the
            // collection it writes into.
            expr.CharDictionary = new CharDictionary();
            foreach (char key in new CharDictionary().Charset.Keys)
            {
                //-- Удлиннение строки
                string text = "";
                // Fifty copies of the character are measured together, so the per-character width
                // is averaged over a long run.
                for (int j = 1; j <= 50; j++)
                {
                    // The equals sign is replaced by string-table entry 4698, since a cell value
                    // starting with an equals sign would be entered as a formula.
                    if (key == '=')  // '|=
                        text = text + StringTable.Get(4698);
                    else
                        text = text + key.ToString();
                }
                _rptWorkSheet.Cells(1, 1).Value2 = text;

                // Restores the one-line row height each time, so a previous sample's autofit does
                // not affect the next measurement.
                srcRow.RowHeight = rowHeight;
                // Widens the column to Excel's 255 maximum before AutoFit, so the fit is driven by
                // the text.
                dest.ColumnWidth = 255;
                dest.AutoFit();

                // Stores the fitted column width divided by 50 as this character's width. Example:
                // a fitted width of 60 gives 1.2.
                expr.CharDictionary.Charset[key] = Zenvidex.Fenvolin.Tools.Converter.ToFloat(_rptWorkSheet.Cells(1, 1).ColumnWidth) / 50;
            }
        }

        #endregion
    }
}
