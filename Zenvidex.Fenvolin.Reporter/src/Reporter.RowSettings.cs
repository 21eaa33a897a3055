/*
 * Reads the layout settings of a report template sheet into a BlankItem, taking them from named
 * Excel ranges and from a settings column, and throws an exception on any bad value; each message
 * starts with the sheet name. Find_RowTemplates measures the row_templates and MultiRowArea1
 * ranges, Find_DataSource checks the sheet's data source, and Find_RowExpression copies each row's
 * settings cell into Expression. The per-row steps then use GetSI to pull keyed values out of that
 * text, visiting only rows whose NumberFirstRow equals their own index. Order matters: Expression
 * must be read before any keyed lookup, and Find_Condition must set rules before the page total
 * and empty row steps. The page total step also shrinks the area row counts that Check_UnitedRow
 * and the MaxRow steps check against.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using Zenvidex.Fenvolin.Data;


using BlankCellStyles = System.Collections.Generic.Dictionary<string, string>;


namespace Zenvidex.Fenvolin.Reporter
{
    public partial class Reporter : IReporter
    {
        #region Команда Требования. 2023-08-30
        #region ОБЩИЕ
        /// <summary>
        /// Always sets ExistRowTemplates. When the row_templates range exists, it also records the
        /// range's first row, its first and last column names, and the offset and size of
        /// MultiRowArea1. A sheet without row_templates gets only ExistRowTemplates = false, and
        /// its other fields are left as they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Find_RowTemplates(BlankItem blank)
        {
            // Если Range("row_templates") не существует в шаблоне экселевском, то ничего и не делаем!
            if (blank.ExcelSheet.ExistRange("row_templates"))
            {
                // The flag is set first, so it is already true if the MultiRowArea1 check below
                // throws.
                blank.ExistRowTemplates = true;
                //Номер строки диапазона row_template 
                blank.RowTemplates_StartRow = blank.ExcelSheet.Range("row_templates").Row;
                // Первый столбец шаблонов строк (буква).
                blank.RowTemplates_StartColumn = Tools.GetColumnName(blank.ExcelSheet.Range("row_templates").Column);
                                                                                                                      //Точнее говоря последний столбец строк.
                blank.RowTemplates_EndColumn = Tools.GetColumnName(blank.ExcelSheet.Range("row_templates").Column + blank.ExcelSheet.Range("row_templates").Columns.Count - 1);
                // MultiRowArea1 is required as soon as row_templates exists. If it is absent, the
                // build stops here rather than leaving the area fields unset.
                if (!blank.ExcelSheet.ExistRange("MultiRowArea1"))
                {
                    // Each literal goes through the Translate type and back to string before
                    // string.Format. The sheet-name template comes first, then a line break, then
                    // the specific reason.
                    throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                    + ".\n" + string.Format((string)(Translate)"Exception. Элемент \"{0}\" обязателен для работы шаблонов строк!", "MultiRowArea1"));
                }
                // Width of MultiRowArea1 in columns, read from the range as it stands in the
                // sheet.
                blank.ColumnsCount_MultiRowArea = blank.ExcelSheet.Range("MultiRowArea1").Columns.Count;
                //Тут проставляются смещение и размеры области MultiRowArea1.
                blank.X_MultiRowArea1 = blank.ExcelSheet.Range("MultiRowArea1").Row - blank.ExcelSheet.Range("row_templates").Row;
                // X_MultiRowArea1, just above, is the row offset of MultiRowArea1 from
                // row_templates: with row_templates at row 5 and MultiRowArea1 at row 12 it is 7.
                // Y_MultiRowArea1, here, is the area's absolute column number, not an offset.
                blank.Y_MultiRowArea1 = blank.ExcelSheet.Range("MultiRowArea1").Column;
                // This row count is the working height of the area. Find_PageTotal_RowNumber later
                // subtracts the page total row's height from it, and Check_UnitedRow and
                // Find_MaxRowF1 compare against the reduced value.
                blank.RowsCount_MultiRowArea1 = blank.ExcelSheet.Range("MultiRowArea1").Rows.Count;
            }
            else
            {
                // Callers can test this flag; none of the row_templates or MultiRowArea1 fields
                // are written on this path.
                blank.ExistRowTemplates = false;
            }
        }
        /// <summary>
        /// Reads the DataSource cell and accepts it only when GetRule classifies it as Query,
        /// UserQuery or GeneralUserQuery. Any other rule throws with the expression appended, so
        /// the offending cell text appears in the message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Find_DataSource(BlankItem blank)
        {
            if (blank.ExcelSheet.ExistRange("DataSource"))
            {
                // The expression is stored before it is validated, so it remains on the BlankItem
                // even when the exception below is thrown.
                blank.DataSource.Expression = GetCellValue(blank.ExcelSheet.Range("DataSource"));
                // This check accepts GeneralUserQuery, which the per-row condition and DS checks
                // do not.
                Rule radr = GetRule(blank.DataSource.Expression);
                //Допустим только запрос
                if (radr == Rule.Query || radr == Rule.UserQuery || radr == Rule.GeneralUserQuery)
                {
                    blank.DataSource.Rule = radr;
                    // The early return skips the exception that follows; reaching the throw means
                    // the rule was none of the three query kinds.
                    return;
                }
                throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                + ".\n" + (string)(Translate)"Exception. Не определен правильный путь заполнения имеющихся данных. Определенный способ необходимо удалить или скорректировать"
                + ".\n" + blank.DataSource.Expression);
            }
            else
            {
                // A sheet without a DataSource range is marked Rule.None rather than rejected.
                blank.DataSource.Rule = Rule.None;
            }
        }

        /// <summary>
        /// Возвращает значение параметра key (после "key:") до конца строки
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetSI(string key, string settings)
        {
            // The key match ignores case and finds only the first occurrence of the key followed
            // by a colon. With no match the empty string is returned, which every caller treats as
            // the setting being absent.
            int index = settings.ToUpper().IndexOf(key.ToUpper() + ":");
            if (index <= (-1))
            {
                return "";
            }
            // The start position handed to Tools.Mid is built from the match index, the key length
            // and two, so the text taken begins after the key.
            string value = Tools.Mid(settings, index + key.Length + 2);
            // The value ends at the first line feed (character 10), so each key needs its own line
            // in the cell. For example, "First: GroupStart:1", then a line feed, then "DS: ..."
            // gives "GroupStart:1" for key First.
            index = value.IndexOf(System.Convert.ToChar(10));
            if (index > (-1))
            {
                value = Tools.Left(value, index);
            }
            // Trim also strips a carriage return left before the line feed, so cells with Windows
            // line ends still compare equal to TRUE, YES and the other literal values.
            return value.Trim();
        }
        /// <summary>
        /// Copies each first row's settings text from the cell directly right of row_templates, on
        /// the same row offset. For example, row_templates starting at row 5, column 2, and three
        /// columns wide makes row index i read cell (5 + i, 5). Every later per-row step parses
        /// this Expression, so this step must run before them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Find_RowExpression(BlankItem blank)
        {
            for (int i = 0; i < blank.Rows.Count; i++)
            {
                // Only rows whose NumberFirstRow equals their own index are read; the other rows
                // keep whatever Expression they already had.
                if (i == blank.Rows[i].NumberFirstRow)
                {
                    // Доп.столбец настройки справа от row_templates
                    blank.Rows[i].Expression = GetCellValue(blank.ExcelSheet.Cells(blank.ExcelSheet.Range("row_templates").Row + i, blank.ExcelSheet.Range("row_templates").Column + blank.ExcelSheet.Range("row_templates").Columns.Count));
                }
            }
        }
        /// <summary>
        /// Reads the First key of each first row into Condition. An empty value gives Rule.None, an
        /// accepted rule is stored, and any other rule throws with the expression attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Find_Condition(BlankItem blank)
        {
            for (int i = 0; i < blank.Rows.Count; i++)
            {
                if (i == blank.Rows[i].NumberFirstRow)
                {
                    blank.Rows[i].Condition.Expression = GetSI("First", blank.Rows[i].Expression);
                    if (blank.Rows[i].Condition.Expression.Length > 0)
                    {
                        // Rule.None is in the accepted list, so a non-empty expression that
                        // GetRule maps to None is stored as None rather than rejected.
                        // GeneralUserQuery, which the sheet data source accepts, is not accepted
                        // here.
                        Rule rule = GetRule(blank.Rows[i].Condition.Expression);
                        if (rule == Rule.None || rule == Rule.FieldDS || rule == Rule.Query || rule == Rule.UserQuery || rule == Rule.GroupChange ||
                            rule == Rule.GroupStart || rule == Rule.GroupEnd || rule == Rule.EmptyRow || rule == Rule.EndOfDoc || rule == Rule.PageTotal)
                        {
                            blank.Rows[i].Condition.Rule = rule;
                            if (rule == Rule.GroupChange || rule == Rule.GroupStart || rule == Rule.GroupEnd)
                            {
                                // The prefix text is used only for its length, which tells
                                // Tools.Mid where the group number starts.
                                string prefix = "";
                                switch (blank.Rows[i].Condition.Rule)
                                {
                                    case Rule.GroupChange:
                                        prefix = "GroupChange:";
                                        break;
                                    case Rule.GroupStart:
                                        prefix = "GroupStart:";
                                        break;
                                    case Rule.GroupEnd:
                                        prefix = "GroupEnd:";
                                        break;
                                }
                                // The remainder must be a plain integer; otherwise int.Parse
                                // throws FormatException, which carries its own message rather
                                // than the template message below.
                                int groupNumber = int.Parse(Tools.Mid(blank.Rows[i].Condition.Expression, prefix.Length));
                                // Group numbers in the template are one-based and may not exceed
                                // Groups.Count, so zero, negative and larger values are rejected.
                                if (groupNumber <= 0 || groupNumber > blank.Groups.Count)
                                {
                                    throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                                    + ".\n" + string.Format((string)(Translate)"Exception. При заполнении условия ряда {0} правило определено неверно: {1}", blank.RowTemplates_StartRow + i, blank.Rows[i].Condition.Expression)
                                    + ".\n" + "Exception. Отмеченный путь определен неправильно или устарел" + ".\n"
                                    + blank.Rows[i].Condition.Expression);
                                }
                                // Stored zero-based: GroupEnd:2 with three groups gives
                                // GroupNumber 1, an index into Groups.
                                blank.Rows[i].GroupNumber = groupNumber - 1;
                            }
                        }
                        else
                        {
                            throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                            + ".\n" + string.Format((string)(Translate)"Exception. При заполнении условия ряда {0} правило определено неверно: {1}", blank.RowTemplates_StartRow + i, blank.Rows[i].Condition.Expression)
                            + ".\n" + "Exception. Отмеченный путь определен неправильно или устарел" + ".\n"
                            + blank.Rows[i].Condition.Expression);
                        }
                    }
                    else
                    {
                        // A missing or empty First key leaves the rule as None, which the page
                        // total and empty row steps never match.
                        blank.Rows[i].Condition.Rule = Rule.None;
                    }
                }
            }
        }
        /// <summary>
        /// Records the index of the row whose condition is PageTotal and takes that row's merged
        /// height out of the working row count of MultiRowArea1. It does the same for MultiRowArea2
        /// when ExistForm2 is set. It depends on Find_RowTemplates and Find_Condition having run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Find_PageTotal_RowNumber(BlankItem blank)
        {
            for (int i = 0; i < blank.Rows.Count; i++)
            {
                // Only first rows carry a Condition rule, so a PageTotal rule is found once per
                // merged block.
                if (i == blank.Rows[i].NumberFirstRow && blank.Rows[i].Condition.Rule == Rule.PageTotal)
                {
                    // A value above -1 means an earlier row already claimed the page total, so a
                    // second one throws. This relies on PageTotal_RowNumber starting below zero.
                    if (blank.PageTotal_RowNumber > (-1))
                    {
                        throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                        + ".\n" + (string)(Translate)"Exception. В шаблоне повторяется более 1 ряда итоговых страниц!");
                    }
                    blank.PageTotal_RowNumber = i;
                    // For example, a 20-row MultiRowArea1 and a page total row merged over 2 rows
                    // leave 18. The area must keep at least one row, or the template is rejected.
                    blank.RowsCount_MultiRowArea1 -= blank.Rows[i].UnitedRowCount;
                    if (blank.RowsCount_MultiRowArea1 < 1)
                    {
                        throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                        + ".\n" + (string)(Translate)"Exception. Ряд с итогом страницы занимает более чем m. Требуемый занимает слишком много места, и это при определении \"r\"");
                    }
                    if (blank.ExistForm2)
                    {
                        // Form 2 is reduced by the same height only when ExistForm2 is set, and it
                        // must likewise keep at least one row.
                        blank.RowsCount_MultiRowArea2 -= blank.Rows[i].UnitedRowCount;
                        if (blank.RowsCount_MultiRowArea2 < 1)
                        {
                            throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                            + ".\n" + (string)(Translate)"Exception. Ряд с итогом страницы во второй форме занимает более чем m. Это надо исправить!");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Checks that every first row's vertical merge fits in the working height of
        /// MultiRowArea1, and of MultiRowArea2 when ExistForm2 is set. Run after
        /// Find_PageTotal_RowNumber, it compares against heights already reduced by the page total
        /// row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Check_UnitedRow(BlankItem blank)
        {
            // Объединенные верти кально строки?
            for (int i = 0; i < blank.Rows.Count; i++)
            {
                if (i == blank.Rows[i].NumberFirstRow)
                {
                    // For example, a row merged over 5 rows passes against an 18-row area but
                    // throws against a 4-row area.
                    if (blank.RowsCount_MultiRowArea1 < blank.Rows[i].UnitedRowCount)
                    {
                        throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                        + ".\n" + (string)(Translate)"Exception. Ряд с итогом страницы занимает более чем m. Требуемый занимает слишком много места, и это при определении \"r\"");
                    }
                    if (blank.ExistForm2 && blank.RowsCount_MultiRowArea2 < blank.Rows[i].UnitedRowCount)
                    {
                        throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                          + ".\n" + (string)(Translate)"Exception. Ряд с итогом страницы во второй форме занимает более чем m. Это надо исправить!");
                    }
                }
            }
        }
        /// <summary>
        /// Records the single row whose condition is EmptyRow. A value above -1 in
        /// EmptyRow_RowNumber marks that one was already found, so a second such row throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Find_EmptyRow_RowNumber(BlankItem blank)
        {
            for (int i = 0; i < blank.Rows.Count; i++)
            {
                if (i == blank.Rows[i].NumberFirstRow && blank.Rows[i].Condition.Rule == Rule.EmptyRow)
                {
                    if (blank.EmptyRow_RowNumber > (-1))
                    {
                        throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                          + ".\n" + (string)(Translate)"Exception. В шаблоне будут повторятся пустые ряды. Нельзя");
                    }
                    // The empty row must not be merged vertically with other rows; any merged
                    // height above one is rejected.
                    if (blank.Rows[i].UnitedRowCount > 1)
                    {
                        throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                        + ".\n" + (string)(Translate)"Exception. Не 1 ряд помечен как пустой. Пустая строка не может быть объединена с таковой по вертикали!");
                    }
                    blank.EmptyRow_RowNumber = i;
                }
            }
        }
        /// <summary>
        /// Reads the Second key into AuxCondition and accepts only FieldDS, Query and UserQuery.
        /// This is narrower than Find_Condition, so group, page total and empty row rules cannot
        /// appear here. A missing value gives Rule.None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Find_AuxCondition(BlankItem blank)
        {
            for (int i = 0; i < blank.Rows.Count; i++)
            {
                if (i == blank.Rows[i].NumberFirstRow)
                {
                    blank.Rows[i].AuxCondition.Expression = GetSI("Second", blank.Rows[i].Expression);
                    if (blank.Rows[i].AuxCondition.Expression.Length > 0)
                    {
                        Rule rule = GetRule(blank.Rows[i].AuxCondition.Expression);
                        if (rule == Rule.FieldDS || rule == Rule.Query || rule == Rule.UserQuery)
                        {
                            blank.Rows[i].AuxCondition.Rule = rule;
                        }
                        else
                        {
                            throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                            + ".\n" + string.Format((string)(Translate)"Exception. При заполнении условия ряда {0} правило определено неверно: {1}", blank.RowTemplates_StartRow + i, blank.Rows[i].AuxCondition.Expression)
                            + ".\n" + "Exception. Отмеченный путь определен неправильно или устарел" + ".\n"
                            + blank.Rows[i].AuxCondition.Expression);
                        }
                    }
                    else
                    {
                        blank.Rows[i].AuxCondition.Rule = Rule.None;
                    }
                }
            }
        }
        /// <summary>
        /// Reads the DS key into DataConsource and accepts only Query or UserQuery. An empty value
        /// gives Rule.None, and anything else throws with the expression appended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Find_DataConsource(BlankItem blank)
        {
            for (int i = 0; i < blank.Rows.Count; i++)
            {
                if (i == blank.Rows[i].NumberFirstRow)
                {
                    blank.Rows[i].DataConsource.Expression = GetSI("DS", blank.Rows[i].Expression);
                    if (blank.Rows[i].DataConsource.Expression.Length > 0)
                    {
                        Rule rule = GetRule(blank.Rows[i].DataConsource.Expression);
                        if (rule == Rule.Query || rule == Rule.UserQuery)
                        {
                            blank.Rows[i].DataConsource.Rule = rule;
                        }
                        else
                        {
                            throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                            + ".\n" + (string)(Translate)"Exception. Правило было определено иначе"
                            + ".\n" + blank.Rows[i].DataConsource.Expression);
                        }
                    }
                    else
                    {
                        blank.Rows[i].DataConsource.Rule = Rule.None;
                    }
                }
            }
        }
        /// <summary>
        /// Reads the Valueless key as TRUE or FALSE in any letter case. A missing key means false,
        /// and any other text, such as 1 or YES, throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Find_Valueless(BlankItem blank)
        {
            for (int i = 0; i < blank.Rows.Count; i++)
            {
                if (i == blank.Rows[i].NumberFirstRow)
                {
                    blank.Rows[i].Valueless_Expr = GetSI("Valueless", blank.Rows[i].Expression);
                    if (blank.Rows[i].Valueless_Expr.Length > 0)
                    {
                        if (blank.Rows[i].Valueless_Expr.ToUpper() == "TRUE")
                        {
                            blank.Rows[i].Valueless = true;
                        }
                        else if (blank.Rows[i].Valueless_Expr.ToUpper() == "FALSE")
                        {
                            blank.Rows[i].Valueless = false;
                        }
                        else
                        {
                            throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                            + ".\n" + string.Format((string)(Translate)"Exception. При заполнении условия ряда {0} правило определено неверно: {1}", blank.RowTemplates_StartRow + i, blank.Rows[i].Valueless_Expr)
                            + ".\n" + "Exception. Правило было определено иначе: допустимы либо FALSE, либо TRUE" + ".\n"
                            + blank.Rows[i].Valueless_Expr);
                        }
                    }
                    else
                    {
                        blank.Rows[i].Valueless = false;
                    }
                }
            }
        }
        /// <summary>
        /// Reads MaxRowF1 as an integer from 2 up to the working row count of MultiRowArea1; a
        /// missing key defaults to that full count. With 18 rows, 10 is kept and an empty value
        /// gives 18, while 1, 19 or non-numeric text throws. If Find_PageTotal_RowNumber ran first,
        /// the bound is the count after the page total row was subtracted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Find_MaxRowF1(BlankItem blank)
        {
            for (int i = 0; i < blank.Rows.Count; i++)
            {
                if (i == blank.Rows[i].NumberFirstRow)
                {
                    blank.Rows[i].MaxRowF1_Expr = GetSI("MaxRowF1", blank.Rows[i].Expression);
                    int maxRow;
                    // TryParse also fails on empty text, which is why the empty case is handled by
                    // the else-if branch rather than treated as a parse error.
                    if (int.TryParse(blank.Rows[i].MaxRowF1_Expr, out maxRow))
                    {
                        if (maxRow > 1 && maxRow <= blank.RowsCount_MultiRowArea1)
                        {
                            blank.Rows[i].MaxRowF1 = maxRow;
                        }
                        else
                        {
                            throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                            + ".\n" + string.Format((string)(Translate)"Exception. При заполнении условия ряда {0} правило определено неверно: {1}", blank.RowTemplates_StartRow + i, blank.Rows[i].MaxRowF1_Expr)
                            + ".\n" + "Exception. Правило принимает только положительное значение не менее 2 и не более того, сколько отмечено м в шаблоне!" + ".\n"
                            + blank.Rows[i].MaxRowF1_Expr);
                        }
                    }
                    else if (blank.Rows[i].MaxRowF1_Expr.Length == 0)
                    {
                        // The default equals the area height at this moment, so it reflects any
                        // page total reduction already applied.
                        blank.Rows[i].MaxRowF1 = blank.RowsCount_MultiRowArea1;
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                        + ".\n" + string.Format((string)(Translate)"Exception. При заполнении условия ряда {0} правило определено неверно: {1}", blank.RowTemplates_StartRow + i, blank.Rows[i].MaxRowF1_Expr)
                        + ".\n" + "Exception. Правило принимает только положительное значение не менее 2 и не более того, сколько отмечено м в шаблоне!" + ".\n"
                            + blank.Rows[i].MaxRowF1_Expr);
                    }
                }
            }
        }
        /// <summary>
        /// Applies the same rules as Find_MaxRowF1, checked against RowsCount_MultiRowArea2. The
        /// loop runs only when ExistForm2 is set; without a second form, MaxRowF2 and MaxRowF2_Expr
        /// are left as they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Find_MaxRowF2(BlankItem blank)
        {
            if (blank.ExistForm2)
            {
                for (int i = 0; i < blank.Rows.Count; i++)
                {
                    if (i == blank.Rows[i].NumberFirstRow)
                    {
                        blank.Rows[i].MaxRowF2_Expr = GetSI("MaxRowF2", blank.Rows[i].Expression);
                        int maxRow;
                        if (int.TryParse(blank.Rows[i].MaxRowF2_Expr, out maxRow))
                        {
                            if (maxRow > 1 && maxRow <= blank.RowsCount_MultiRowArea2)
                            {
                                blank.Rows[i].MaxRowF2 = maxRow;
                            }
                            else
                            {
                                throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                                + ".\n" + string.Format((string)(Translate)"Exception. При заполнении условия ряда {0} правило определено неверно: {1}", blank.RowTemplates_StartRow + i, blank.Rows[i].MaxRowF2_Expr)
                      + ".\n" + "Exception. Правило принимает только положительное значение не менее 2 и не более того, сколько отмечено м в шаблоне!" + ".\n"
                      + blank.Rows[i].MaxRowF2_Expr);
                            }
                        }
                        else if (blank.Rows[i].MaxRowF2_Expr.Length == 0)
                        {
                            blank.Rows[i].MaxRowF2 = blank.RowsCount_MultiRowArea2;
                        }
                        else
                        {
                            throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                            + ".\n" + string.Format((string)(Translate)"Exception. При заполнении условия ряда {0} правило определено неверно: {1}", blank.RowTemplates_StartRow + i, blank.Rows[i].MaxRowF2_Expr)
                            + ".\n" + "Exception. Правило принимает только положительное значение не менее 2 и не более того, сколько отмечено м в шаблоне!" + ".\n"
                           + blank.Rows[i].MaxRowF2_Expr);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads KeepRowsTogether as YES or NO in any letter case, unlike the TRUE/FALSE words used
        /// for Valueless. A missing key means false, and any other word throws with the value
        /// appended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Find_KeepRowsTogether(BlankItem blank)
        {
            for (int i = 0; i < blank.Rows.Count; i++)
            {
                if (i == blank.Rows[i].NumberFirstRow)
                {
                    blank.Rows[i].KeepRowsTogether_Expr = GetSI("KeepRowsTogether", blank.Rows[i].Expression);
                    if (blank.Rows[i].KeepRowsTogether_Expr.Length > 0)
                    {
                        if (blank.Rows[i].KeepRowsTogether_Expr.ToUpper() == "YES")
                        {
                            blank.Rows[i].KeepRowsTogether = true;
                        }
                        else if (blank.Rows[i].KeepRowsTogether_Expr.ToUpper() == "NO")
                        {
                            blank.Rows[i].KeepRowsTogether = false;
                        }
                        else
                        {
                            throw new Exception(string.Format((string)(Translate)"Не найден диапазон {0} в шаблоне", blank.ExcelSheet.Name)
                            + ".\n" + string.Format((string)(Translate)"Exception. При заполнении условия ряда {0} правило определено неверно: {1}", blank.RowTemplates_StartRow + i, blank.Rows[i].KeepRowsTogether_Expr)
                                + ".\n" + "Exception. Было использовано неверное значение. Правило принимает YES и NO" + ".\n"
                                + blank.Rows[i].KeepRowsTogether_Expr);
                        }
                    }
                    else
                    {
                        blank.Rows[i].KeepRowsTogether = false;
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
