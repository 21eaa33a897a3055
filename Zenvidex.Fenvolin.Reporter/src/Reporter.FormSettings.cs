/*
 * Fills a BlankItem with settings read from named ranges on its template worksheet, one kind of
 * setting per method. Most methods check that a fixed name exists, read the cell text through
 * GetCellValue and either store it or turn it into a Rule through GetRule. Any text that does not
 * fit raises a plain Exception whose message combines StringTable entries, the sheet name and the
 * bad text. Numbered settings are found by scanning every sheet name for a prefix followed by a
 * positive integer, and the matching list grows to that number. Find_Group and Find_Form2 must run
 * before Find_GroupFormNumber, which reads the groups and the ExistForm2 flag they set.
 */
using System;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Reporter
{
    public partial class Reporter : IReporter
    {
        #region "私有方法：BlankItem相关"
        /// <summary>
        /// Sets the jump-group expression and Rule from one optional named cell. NoInlining keeps
        /// this method as a separate frame and never inlines it into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Find_JumpGroup(BlankItem blank)
        {
            // If the name is absent, the else branch clears both fields, so a BlankItem reused for
            // another sheet keeps no old value.
            if(blank.ExcelSheet.ExistRange(StringTable.Get(1158)))
            {
                blank.JumpGroup.Expression = GetCellValue(blank.ExcelSheet.Range(StringTable.Get(1158)));
                // GetRule parses the expression text. Only the rule codes 1 through 5 are accepted
                // here, and anything else stops the load.
                Rule rule = GetRule(blank.JumpGroup.Expression);
                // Example: a code of 3 is stored, while 0 or 6 falls to the throw below, with the
                // expression text appended to the message.
                if ((int)rule > 0 && (int)rule < 6)
                {
                    blank.JumpGroup.Rule = rule;
                }
                else throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                    StringTable.Get(1666) +
                    string.Format((string)(Translate)StringTable.Get(2098),
                    StringTable.Get(1666)) +
                    StringTable.Get(2146) + blank.JumpGroup.Expression);
            }
            else
            {
                // The reset pair of empty Expression and Rule.None is what the other condition
                // finders below also write when their name is missing.
                blank.JumpGroup.Expression = string.Empty;
                blank.JumpGroup.Rule = Rule.None;
            }
        }

        /// <summary>
        /// Reads a yes/no style flag and an optional target sheet name. The two are looked up
        /// separately, so a name can be stored even while the flag is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Find_SeparateSheet(BlankItem blank)
        {
            if (blank.ExcelSheet.ExistRange(StringTable.Get(130)))
            {
                // The text is compared in upper case against two fixed StringTable entries, so
                // letter case in the cell does not matter.
                string sSeparate = GetCellValue(blank.ExcelSheet.Range(StringTable.Get(130)));
                // The first entry means true and the second means false. Any other text throws,
                // and that includes an empty cell.
                if (sSeparate.ToUpper() == StringTable.Get(2174))
                {
                    blank.SeparateSheet = true;
                }
                else if (sSeparate.ToUpper() == StringTable.Get(2184))
                {
                    blank.SeparateSheet = false;
                }
                else throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                    StringTable.Get(1666) +
                    string.Format((string)(Translate)StringTable.Get(1790),
                    StringTable.Get(1666)) +
                    StringTable.Get(2192) + sSeparate);
            }
            else
            {
                // A missing name counts as false, not as an error.
                blank.SeparateSheet = false;
            }

            if (blank.ExcelSheet.ExistRange(StringTable.Get(160)))
            {
                // The cell text goes through Tools.Left with a length of 31 before it is stored.
                blank.SeparateSheetName = Tools.Left(GetCellValue(blank.ExcelSheet.Range(StringTable.Get(160))), 31);
            }
            else
            {
                // Without the name, SeparateSheetName is the empty string and not null.
                blank.SeparateSheetName = string.Empty;
            }
        }

        /// <summary>
        /// Reads the characters that mark word wrapping. The cell may be missing but may not be
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Find_WordWrapCharacters(BlankItem blank)
        {
            if (blank.ExcelSheet.ExistRange(StringTable.Get(198)))
            {
                blank.WordWrapCharacters = GetCellValue(blank.ExcelSheet.Range(StringTable.Get(198)));
                // A name that exists but holds empty text is treated as a template error rather
                // than as the default.
                if(blank.WordWrapCharacters.Length == 0)
                {
                    throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                        StringTable.Get(1666) +
                        string.Format((string)(Translate)StringTable.Get(2098), StringTable.Get(1666)) +
                        StringTable.Get(2228) + blank.WordWrapCharacters);
                }
            }
            else
            {
                //2008-03-19:设定默认自动换行标记
                blank.WordWrapCharacters = StringTable.Get(2274);
            }
        }

        /// <summary>
        /// Same pattern as Find_JumpGroup for the insert-empty-form condition: an optional name,
        /// rule codes 1 to 5, and a reset to empty and Rule.None when the name is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Find_InsertEmptyFormCondition(BlankItem blank)
        {
            if (blank.ExcelSheet.ExistRange(StringTable.Get(1256)))
            {
                blank.InsertEmptyFormCondition.Expression = GetCellValue(blank.ExcelSheet.Range(StringTable.Get(1256)));
                Rule rule = GetRule(blank.InsertEmptyFormCondition.Expression);
                if ((int)rule > 0 && (int)rule < 6)
                {
                    blank.InsertEmptyFormCondition.Rule = rule;
                }
                else throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                    StringTable.Get(1666) +
                    string.Format((string)(Translate)StringTable.Get(2098),
                    StringTable.Get(1666)) +
                    StringTable.Get(2290) + blank.InsertEmptyFormCondition.Expression);
            }
            else
            {
                blank.InsertEmptyFormCondition.Expression = string.Empty;
                blank.InsertEmptyFormCondition.Rule = Rule.None;
            }
        }

        /// <summary>
        /// Same pattern for the process-record condition. Only the fixed name and the text appended
        /// to the error message differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Find_ProcessRecordCondition(BlankItem blank)
        {
            if (blank.ExcelSheet.ExistRange(StringTable.Get(1110)))
            {
                blank.ProcessRecordCondition.Expression = GetCellValue(blank.ExcelSheet.Range(StringTable.Get(1110)));
                Rule rule = GetRule(blank.ProcessRecordCondition.Expression);
                if ((int)rule > 0 && (int)rule < 6)
                {
                    blank.ProcessRecordCondition.Rule = rule;
                }
                else throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                    StringTable.Get(1666) +
                    string.Format((string)(Translate)StringTable.Get(2098),
                    StringTable.Get(1666)) +
                    StringTable.Get(2348) + blank.ProcessRecordCondition.Expression);
            }
            else
            {
                blank.ProcessRecordCondition.Expression = string.Empty;
                blank.ProcessRecordCondition.Rule = Rule.None;
            }
        }

        /// <summary>
        /// Same pattern for the return condition: an absent name clears it, and a rule code outside
        /// 1 to 5 throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Find_ReturnCondition(BlankItem blank)
        {
            if (blank.ExcelSheet.ExistRange(StringTable.Get(1308)))
            {
                blank.ReturnCondition.Expression = GetCellValue(blank.ExcelSheet.Range(StringTable.Get(1308)));
                Rule rule = GetRule(blank.ReturnCondition.Expression);
                if ((int)rule > 0 && (int)rule < 6)
                {
                    blank.ReturnCondition.Rule = rule;
                }
                else throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                    StringTable.Get(1666) +
                    string.Format((string)(Translate)StringTable.Get(2098),
                    StringTable.Get(1666)) +
                    StringTable.Get(2402) + blank.ReturnCondition.Expression);
            }
            else
            {
                blank.ReturnCondition.Expression = string.Empty;
                blank.ReturnCondition.Rule = Rule.None;
            }
        }

        /// <summary>
        /// Same pattern for the jump condition, which is kept apart from the jump-group expression
        /// read by Find_JumpGroup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Find_JumpCondition(BlankItem blank)
        {
            if (blank.ExcelSheet.ExistRange(StringTable.Get(1180)))
            {
                blank.JumpCondition.Expression = GetCellValue(blank.ExcelSheet.Range(StringTable.Get(1180)));
                Rule rule = GetRule(blank.JumpCondition.Expression);
                if ((int)rule > 0 && (int)rule < 6)
                {
                    blank.JumpCondition.Rule = rule;
                }
                else throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                    StringTable.Get(1666) +
                    string.Format((string)(Translate)StringTable.Get(2098),
                    StringTable.Get(1666)) +
                    StringTable.Get(2442) + blank.JumpCondition.Expression);
            }
            else
            {
                blank.JumpCondition.Expression = string.Empty;
                blank.JumpCondition.Rule = Rule.None;
            }
        }

        /// <summary>
        /// Same pattern for the blank-page counter-reset condition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Find_BlankPageCounterReset(BlankItem blank)
        {
            if (blank.ExcelSheet.ExistRange(StringTable.Get(1210)))
            {
                blank.BlankPageCounterReset.Expression = GetCellValue(blank.ExcelSheet.Range(StringTable.Get(1210)));
                Rule rule = GetRule(blank.BlankPageCounterReset.Expression);
                if ((int)rule > 0 && (int)rule < 6)
                {
                    blank.BlankPageCounterReset.Rule = rule;
                }
                else throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                    StringTable.Get(1666) +
                    string.Format((string)(Translate)StringTable.Get(2098),
                    StringTable.Get(1666)) +
                    StringTable.Get(2478) + blank.BlankPageCounterReset.Expression);
            }
            else
            {
                blank.BlankPageCounterReset.Expression = string.Empty;
                blank.BlankPageCounterReset.Rule = Rule.None;
            }
        }

        /// <summary>
        /// Assigns a form number to groups that Find_Group has already created, matching names by
        /// the same prefix-plus-number scheme under a different prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Find_GroupFormNumber(BlankItem blank)
        {
            // Sheet names are indexed from 1, which is why the loop passes i + 1 to RangeName.
            for (int i = 0; i < blank.ExcelSheet.Names.Count; i++)
            {
                string sName = blank.ExcelSheet.RangeName(i + 1);
                int iNo;
                // A name matches when its leading text equals the prefix, ignoring case, and at
                // least one character follows that parses as an integer above zero. Example: the
                // prefix followed by 2 gives iNo = 2 and targets Groups[1].
                if (Tools.Left(sName, (StringTable.Get(2530)).Length).ToUpper() == StringTable.Get(2530).ToUpper()
                    && sName.Length > (StringTable.Get(2530)).Length && int.TryParse(Tools.Mid(sName, (StringTable.Get(2530)).Length), out iNo) && iNo > 0)
                {
                    // The number must refer to an existing group. A number above Groups.Count
                    // throws here instead of creating the group.
                    if (blank.Groups.Count < iNo) throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                        StringTable.Get(1666) +
                        string.Format((string)(Translate)StringTable.Get(2098),
                        sName));
                    string sFormNumber = GetCellValue(blank.ExcelSheet.Range(sName));
                    int iFormNumber;
                    // A cell that is not an integer and an integer out of range throw with the
                    // same message text.
                    if (int.TryParse(sFormNumber, out iFormNumber))
                    {
                        // 1 is always allowed. 2 is allowed only once ExistForm2 is true, so
                        // Find_Form2 has to run first, or every 2 is rejected.
                        if (iFormNumber == 1 || (iFormNumber == 2 && blank.ExistForm2)) blank.Groups[iNo - 1].FormNumber = iFormNumber;
                        else throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                            StringTable.Get(1666) +
                            string.Format((string)(Translate)StringTable.Get(1790),
                            StringTable.Get(1666)) +
                            sName + StringTable.Get(2564) + sFormNumber);
                    }
                    else throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                        StringTable.Get(1666) +
                        string.Format((string)(Translate)StringTable.Get(1790),
                        StringTable.Get(1666)) +
                        sName + StringTable.Get(2564) + sFormNumber);
                }
            }
        }

        /// <summary>
        /// Collects the numbered group expressions. The Groups list grows so that its index matches
        /// the number in each name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Find_Group(BlankItem blank)
        {
            for (int i = 0; i < blank.ExcelSheet.Names.Count; i++)
            {
                string sName = blank.ExcelSheet.RangeName(i + 1);
                int iNo;
                if (Tools.Left(sName, (StringTable.Get(2574)).Length).ToUpper() == StringTable.Get(2574).ToUpper()
                    && sName.Length > (StringTable.Get(2574)).Length && int.TryParse(Tools.Mid(sName, (StringTable.Get(2574)).Length), out iNo) && iNo > 0)
                {
                    Rule rule;
                    // The name numbers may come in any order or leave gaps. Example: with an empty
                    // list and a name numbered 3, three items are created, and items 1 and 2 keep
                    // whatever their constructor set until their own names are read.
                    if (blank.Groups.Count < iNo)
                    {
                        for (int j = blank.Groups.Count; j < iNo; j++)
                        {
                            // The new object is not kept here. The indexing on the next line needs
                            // the collection to hold iNo items after this loop.
                            new GroupItem(blank.Groups);
                        }
                    }

                    blank.Groups[iNo - 1].Expression = GetCellValue(blank.ExcelSheet.Range(sName));
                    rule = GetRule(blank.Groups[iNo - 1].Expression);
                    // Group expressions accept only rule codes 1 through 5.
                    if ((int)rule > 0 && (int)rule < 6)
                    {
                        blank.Groups[iNo - 1].Rule = rule;
                    }
                    else throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                        StringTable.Get(1666) +
                        string.Format((string)(Translate)StringTable.Get(2098),
                        StringTable.Get(1666)) +
                        sName + StringTable.Get(2564) + blank.Groups[iNo - 1].Expression);
                }
            }
        }

        /// <summary>
        /// Reads a count that cannot be negative. Unlike the other finders, a missing name leaves
        /// EmptyRows unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Find_EmptyRows(BlankItem blank)
        {
            if (blank.ExcelSheet.ExistRange(StringTable.Get(238)))
            {
                string sEmptyRows = GetCellValue(blank.ExcelSheet.Range(StringTable.Get(238)));
                int iEmptyRows;
                if (int.TryParse(sEmptyRows, out iEmptyRows))
                {
                    // Zero is accepted. A negative number throws with the same text as a
                    // non-numeric value.
                    if (iEmptyRows >= 0) blank.EmptyRows = iEmptyRows;
                    else throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                        StringTable.Get(1666) +
                        string.Format((string)(Translate)StringTable.Get(1790),
                        StringTable.Get(1666)) +
                        StringTable.Get(2588) + sEmptyRows);
                }
                else throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                        StringTable.Get(1666) +
                        string.Format((string)(Translate)StringTable.Get(1790),
                        StringTable.Get(1666)) +
                        StringTable.Get(2588) + sEmptyRows);
            }
        }

        /// <summary>
        /// Collects numbered calculated values, each with an optional condition stored under a
        /// second name built from another prefix and the same number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Find_CalculatedValue(BlankItem blank)
        {
            for (int i = 0; i < blank.ExcelSheet.Names.Count; i++)
            {
                string sName = blank.ExcelSheet.RangeName(i + 1);
                int iNo;
                if (Tools.Left(sName, (StringTable.Get(2616)).Length).ToUpper() == StringTable.Get(2616).ToUpper()
                    && sName.Length > (StringTable.Get(2616)).Length && int.TryParse(Tools.Mid(sName, (StringTable.Get(2616)).Length), out iNo) && iNo > 0)
                {
                    Rule eRule;
                    // The list grows up to iNo in the same way as in Find_Group, so gaps leave
                    // items with only their constructor values.
                    if (blank.CalculatedValues.Count < iNo)
                    {
                        for (int j = blank.CalculatedValues.Count; j < iNo; j++)
                        {
                            new CalculatedValueItem(blank.CalculatedValues);
                        }
                    }
                    blank.CalculatedValues[iNo - 1].Expression = GetCellValue(blank.ExcelSheet.Range(sName));

                    eRule = GetRule(blank.CalculatedValues[iNo - 1].Expression);
                    // Calculated values accept the ordinary rule codes 1 to 5 and also any code
                    // from 101 to 199. Example: 150 is stored, while 100 or 200 throws.
                    if ((int)eRule > 0 && (int)eRule < 6 || (int)eRule > 100 && (int)eRule < 200)
                    {
                        blank.CalculatedValues[iNo - 1].Rule = eRule;
                    }
                    else throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                        StringTable.Get(1666) +
                        string.Format((string)(Translate)StringTable.Get(2098),
                        StringTable.Get(1666)) +
                        sName + StringTable.Get(2564) + blank.CalculatedValues[iNo - 1].Expression);

                    // Reusing sName is harmless because the next pass of the loop reads it again
                    // from RangeName. Example: number 4 looks up the condition prefix followed by
                    // 4.
                    sName = StringTable.Get(2650) + iNo;
                    // When there is no condition name, CalcValueCondition keeps its earlier
                    // contents and is not reset.
                    if (blank.ExcelSheet.ExistRange(sName))
                    {
                        blank.CalculatedValues[iNo - 1].CalcValueCondition.Expression = GetCellValue(blank.ExcelSheet.Range(sName));
                        eRule = GetRule(blank.CalculatedValues[iNo - 1].CalcValueCondition.Expression);
                        // The condition itself is limited to codes 1 to 5, without the 101 to 199
                        // range.
                        if ((int)eRule > 0 && (int)eRule < 6)
                        {
                            blank.CalculatedValues[iNo - 1].CalcValueCondition.Rule = eRule;
                        }
                        else throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                            StringTable.Get(1666) +
                            string.Format((string)(Translate)StringTable.Get(2098),
                            StringTable.Get(1666)) +
                            sName + StringTable.Get(2564) + blank.CalculatedValues[iNo - 1].CalcValueCondition.Expression);
                    }
                }
            }
        }

        /// <summary>
        /// Marks whether the sheet has a second form and, when row templates are in use, records
        /// where that form's multi-row area sits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Find_Form2(BlankItem blank)
        {
            if (blank.ExcelSheet.ExistRange(StringTable.Get(1770)))
            {
                blank.ExistForm2 = true;
                // ExistRowTemplates must already be set when this runs. The area fields stay
                // untouched when it is false.
                if (blank.ExistRowTemplates)
                {
                    // A second form with row templates but without the area name is a template
                    // error.
                    if (!blank.ExcelSheet.ExistRange(StringTable.Get(2690)))
                        throw new Exception(string.Format((string)(Translate)StringTable.Get(1618), blank.ExcelSheet.Name) +
                        StringTable.Get(1666) +
                        string.Format((string)(Translate)StringTable.Get(2720),
                        StringTable.Get(2690)));
                    // The row is stored relative to the second form's own range. Example: if the
                    // area starts on row 12 and the form range on row 10, X_MultiRowArea2 is 2.
                    blank.X_MultiRowArea2 = blank.ExcelSheet.Range(StringTable.Get(2690)).Row - blank.ExcelSheet.Range(StringTable.Get(1770)).Row;
                    // The column is the area's absolute column on the sheet, not an offset.
                    blank.Y_MultiRowArea2 = blank.ExcelSheet.Range(StringTable.Get(2690)).Column;
                    // The height is the number of rows in the named area.
                    blank.RowsCount_MultiRowArea2 = blank.ExcelSheet.Range(StringTable.Get(2690)).Rows.Count;
                }
            }
            else blank.ExistForm2 = false;
        }
        #endregion
    }
}
