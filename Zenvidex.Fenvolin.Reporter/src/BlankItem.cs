/*
 * Holds one report template's settings and drives its output: the two form layouts of the source
 * sheet, header cells, record groups, calculated values and page-count cells. Properties such as
 * Row_Form, RowsCount_Form, HeadingCount and Heading pick the form 1 or form 2 settings by
 * CurFormNumber, so changing that field retargets every later call. Insert copies the current
 * form's rows to the result sheet at NextSPointer and adds a page break, after which FillHeadings
 * writes header values relative to the new SPointer. Settings round-trip through XmlInfo by
 * matching key names, while page numbers, sheets and collected cells are runtime state set outside
 * the XML.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Reporter.OpenXml;
using System;
using System.Runtime.InteropServices;
using System.Text;
using DataColumn= System.Data.DataColumn;
using DataRow = System.Data.DataRow;
using DataTable = System.Data.DataTable;

namespace Zenvidex.Fenvolin.Reporter
{
    /// <summary>
    /// Бланк, включая элементы параметров: строк, групп записей,
    /// рассчитываетых значений, расположения шапки и правил вывода данных
    /// </summary>
    [ComVisible(false)]
    internal class BlankItem : IXmlAware
    {
        /// <summary>
        /// Родительский список - коллекция бланков
        /// </summary>
        private BlankList _blanks;


        /// <summary>
        /// Excel-рабочая таблица-бланк (из шаблона)
        /// </summary>
        public ReportWorksheet ExcelSheet;

        /// <summary>
        /// Рабочая таблица-бланк (из шаблона)
        /// </summary>
        public Worksheet Sheet;

        /// <summary>
        /// Рабочая таблица-результат
        /// </summary>
        public Worksheet ResSheet;

        /// <summary>
        /// Имеются ли строки-шаблоны
        /// </summary>
        public bool ExistRowTemplates;

        /// <summary>
        /// Имеется ли бланк формы 2
        /// </summary>
        public bool ExistForm2;

        /// <summary>
        /// Количество пустых строк, необходимых для форматирования бланка
        /// при переходе к новой группе записей и по окончании вывода всех данных
        /// </summary>
        public int EmptyRows;

        /// <summary>
        /// Начальная строка первой формы бланка-шаблона 
        /// </summary>
        public int Row_Form1;

        /// <summary>
        /// Начальная строка второй формы бланка-шаблона 
        /// </summary>
        public int Row_Form2;

        /// <summary>
        /// Количество строк первой формы бланка-шаблона 
        /// </summary>
        public int RowsCount_Form1;

        /// <summary>
        /// Количество строк второй формы бланка-шаблона 
        /// </summary>
        public int RowsCount_Form2;

        /// <summary>
        /// Source of blank data
        /// </summary>
        public ExpressionItem DataSource;

        /// <summary>
        /// Условие обработки записей
        /// </summary>
        public ExpressionItem ProcessRecordCondition;

        /// <summary>
        /// Группа для перехода
        /// </summary>
        public ExpressionItem JumpGroup;

        /// <summary>
        /// Количество записей для вывода на автоматически формируемых новых группах записей
        /// </summary>
        public int RecordForNewGroups;

        /// <summary>
        /// Условие перехода к следующей группе
        /// </summary>
        public ExpressionItem JumpCondition;

        /// <summary>
        /// Условие сброса счетчика страниц в пустых формах
        /// </summary>
        public ExpressionItem BlankPageCounterReset;

        /// <summary>
        /// Условие вставки пустой формы 2
        /// </summary>
        public ExpressionItem InsertEmptyFormCondition;

        /// <summary>
        /// Условие возврата
        /// </summary>
        public ExpressionItem ReturnCondition;

        /// <summary>
        /// Символы переноса для разбивки данных на множественные строки в ячейках
        /// </summary>
        public string WordWrapCharacters;

        /// <summary>
        /// Выводить бланк на отдельный лист
        /// </summary>
        public bool SeparateSheet;

        /// <summary>
        /// Имя листа для вывода бланка (используется только, если SeparateSheet = true)
        /// </summary>
        public string SeparateSheetName;

                /// <summary>
        /// Правило перехода к следующей группе
        /// </summary>
        public Rule JumpOrder_Rule;
        /// <summary>
        /// Номер формы для возврата
        /// </summary>
        public int ReturnFormNumber;


        /// <summary>
        /// Номер строки для вывода общего количества страниц
        /// </summary>
        public int PageTotal_RowNumber;

        /// <summary>
        /// Номер строки для вывода строки болванки
        /// </summary>
        public int EmptyRow_RowNumber;

        /// <summary>
        /// X-координата (left) верхнего левого угла области множественных строк формы 1
        /// </summary>
        public int X_MultiRowArea1;

        /// <summary>
        /// X-координата (left) верхнего левого угла области множественных строк формы 2
        /// </summary>
        public int X_MultiRowArea2;

        /// <summary>
        /// Y-координата (top) верхнего левого угла области множественных строк формы 1
        /// </summary>
        public int Y_MultiRowArea1;

        /// <summary>
        /// Y-координата (top) верхнего левого угла области множественных строк формы 2
        /// </summary>
        public int Y_MultiRowArea2;

        /// <summary>
        /// Количество строк в области множественных строк формы 1
        /// </summary>
        public int RowsCount_MultiRowArea1;

        /// <summary>
        /// Количество строк в области множественных строк формы 2
        /// </summary>
        public int RowsCount_MultiRowArea2;

        /// <summary>
        /// Количество колонок в области множественных строк обеих форм
        /// </summary>
        public int ColumnsCount_MultiRowArea;

        /// <summary>
        /// Строки бланка
        /// </summary>
        public RowList Rows;

        /// <summary>
        /// Рассчитываемые значения
        /// </summary>
        public CalculatedValueList CalculatedValues;

        /// <summary>
        /// Группы записей
        /// </summary>
        public GroupList Groups;


        /// <summary>
        /// Шапка первой формы
        /// </summary>
        public HeadingList HeadingF1;

        /// <summary>
        /// Шапка второй формы
        /// </summary>
        public HeadingList HeadingF2;
        /// <summary>
        /// Created empty by SetFields and saved or read under the key "Connections". Unlike the
        /// lists below, it is built without a reference to this item.
        /// </summary>
        public Connections Connections;
        /// <summary>
        /// Like Connections, it is built without an owner and serialized under its own key.
        /// </summary>
        public UserQueryList UserQueries;

        /// <summary>
        /// Список ячеек, содержащих формулу для подсчета общего количества листов
        /// </summary>
        public CellList CellsForBlankPagesTotal;

        //Интерфейс

        /// <summary>
        /// Общее количество выведенных страниц
        /// </summary>
        public int PageNumber;

        /// <summary>
        /// Номер формы, обрабатываемой в данный момент
        /// </summary>
        public int CurFormNumber;


        /// <summary>
        /// Начальная строка для размещения строк-шаблонов обеих форм
        /// </summary>
        public int RowTemplates_StartRow;

        /// <summary>
        /// Начальная колонка (код) для размещения строк-шаблонов обеих форм
        /// </summary>
        public string RowTemplates_StartColumn;

        /// <summary>
        /// Конечная колонка (код) для размещения строк-шаблонов обеих форм.
        /// Количество колонок определяется разностью конечной и начальной колонки.
        /// </summary>
        public string RowTemplates_EndColumn;

        #region Методы, Свойства

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="blanks">Родительская коллекция бланков</param>
        public BlankItem(BlankList blanks)
            : base()
        {
            // The parent is set first so that Reporter works as soon as the item exists.
            this._blanks = blanks;
            // SetFields runs before the item is added, so the item enters the list with all its
            // collections already built.
            SetFields();

            // Registration happens here, not in the caller: creating a BlankItem with a list
            // always grows that list by one.
            blanks.Add(this);
        }

        /// <summary>
        /// Builds fresh, empty collections and expressions, most of them owned by this item, and
        /// resets the runtime counters. Calling it again discards any rows, groups, headings and
        /// conditions already configured. Layout numbers such as Row_Form1 or X_MultiRowArea1 are
        /// left untouched.
        /// </summary>
        public void SetFields()
        {
            Rows = new RowList(this);
            CalculatedValues = new CalculatedValueList(this);
            Groups = new GroupList(this);
            HeadingF1 = new HeadingList(this);
            HeadingF2 = new HeadingList(this);
            DataSource = new ExpressionItem(this);
            ProcessRecordCondition = new ExpressionItem(this);
            JumpGroup = new ExpressionItem(this);
            JumpCondition = new ExpressionItem(this);
            BlankPageCounterReset = new ExpressionItem(this);
            InsertEmptyFormCondition = new ExpressionItem(this);
            ReturnCondition = new ExpressionItem(this);
            this.Connections = new Connections();
            UserQueries = new UserQueryList();

            CellsForBlankPagesTotal = new CellList();

            // -1 marks both the blank-row and page-total row numbers as not set. The XML
            // constructor reads them from stored settings instead of using this default.
            EmptyRow_RowNumber = -1;

            // Output starts on form 1 with no pages counted; neither value is saved to XML.
            PageNumber = 0;
            CurFormNumber = 1;
            PageTotal_RowNumber = -1;
        }

        /// <summary>
        /// Родительский объект - отчет
        /// </summary>
        public Reporter Reporter { get { return _blanks.Reporter; } }

        /// <summary>
        /// Родительская коллекция бланков
        /// </summary>
        public BlankList Blanks
        {
            get { return this._blanks; }
            // The public setter lets a list be attached later. The XML constructor needs this
            // because it leaves _blanks null, and until it is set Reporter throws
            // NullReferenceException. Setting it does not add the item to the list.
            set { this._blanks = value; }
        }

        /// <summary>
        /// Возвращает X-координату (left) верхнего левого угла 
        /// области множественных строк текущей формы
        /// Свойство - интерфейс
        /// </summary>
        public int X_MultiRowArea
        {
            // Any CurFormNumber other than 1 selects form 2's values: 2 gives X_MultiRowArea2, and
            // so would 0 or 3. Every other property that switches between the two forms uses the
            // same test.
            get { return CurFormNumber == 1 ? X_MultiRowArea1 : X_MultiRowArea2; }
        }

        /// <summary>
        /// Возвращает Y-координату (top) верхнего левого угла 
        /// области множественных строк текущей формы 
        /// Свойство - интерфейс
        /// </summary>
        public int Y_MultiRowArea
        {
            get { return CurFormNumber == 1 ? Y_MultiRowArea1 : Y_MultiRowArea2; }
        }

        /// <summary>
        /// Возвращает количество строк в области множественных 
        /// строк текущей формы
        /// Свойство - интерфейс
        /// </summary>
        public int RowsCount_MultiRowArea
        {
            get { return CurFormNumber == 1 ? RowsCount_MultiRowArea1 : RowsCount_MultiRowArea2; }
        }

        /// <summary>
        /// Возвращает заданный набор элементов шапки для текущей формы
        /// </summary>
        /// <param name="idx">Индекс элемента шапки</param>
        /// <returns>Экземпляр элемента шапки</returns>
        public HeadingItem Heading(int idx)
        {
            // idx indexes the current form's heading list, so valid values run from 0 to
            // HeadingCount - 1. HeadingF1 and HeadingF2 can hold different numbers of items.
            return CurFormNumber == 1 ? HeadingF1[idx] : HeadingF2[idx];
        }

        /// <summary>
        /// Возвращает количество элементов шапки текущей формы
        /// Свойство - интерфейс
        /// </summary>
        public int HeadingCount
        {
            get { return CurFormNumber == 1 ? HeadingF1.Count : HeadingF2.Count; }
        }

        /// <summary>
        /// Возвращает максимальную строку перед 
        /// очередным итогом для текущей формы
        /// Свойство - интерфейс
        /// </summary>
        /// <param name="idx">Индекс итога</param>
        /// <returns>Номер максимальной строки</returns>
        public int MaxRow(int idx)
        {
            // idx selects an entry of Rows, which both forms share; only the choice of MaxRowF1 or
            // MaxRowF2 depends on the form.
            return CurFormNumber == 1 ? Rows[idx].MaxRowF1 : Rows[idx].MaxRowF2;
        }

        /// <summary>
        /// Возвращает начальную строку текущей формы
        /// Свойство - интерфейс
        /// </summary>
        public int Row_Form
        {
            // Insert uses this with RowsCount_Form as the first source row and the number of rows
            // to copy from Sheet.
            get { return CurFormNumber == 1 ? Row_Form1 : Row_Form2; }
        }

        /// <summary>
        /// Возвращает количество строк для обработки на текущей форме
        /// Свойство - интерфейс
        /// </summary>
        public int RowsCount_Form
        {
            get { return CurFormNumber == 1 ? RowsCount_Form1 : RowsCount_Form2; }
        }

        /// <summary>
        /// Возвращает имя текущей формы
        /// Свойство - интерфейс
        /// </summary>
        public string Form
        {
            // Builds the name from the number itself, so it yields "Form1" or "Form2" only while
            // CurFormNumber is 1 or 2.
            get { return "Form" + CurFormNumber.ToString(); }
        }

        /// <summary>
        /// Возвращает имя именованной области множественных строк
        /// текущей формы
        /// Свойство - интерфейс
        /// </summary>
        public string MultiRowArea
        {
            // Follows the same naming rule; for example, form 1 gives "MultiRowArea1".
            get { return "MultiRowArea" + CurFormNumber; }
        }

        /// <summary>
        /// Обрабатывает группы записей
        /// </summary>
        public void CheckGroups()
        {
            // Recomputes Change for every group from Tools.CheckCondition on the group itself,
            // overwriting each group's previous flag whether the result is true or false.
            for (int i = 0; i < Groups.Count; i++)
                Groups[i].Change = Tools.CheckCondition(Groups[i]);
        }

        /// <summary>
        /// Устанавливает для всех групп Change = true
        /// </summary>
        public void ChangeGroupsTrue()
        {
            // Marks every group as changed without checking any condition, unlike CheckGroups.
            for (int i = 0; i < Groups.Count; i++)
                Groups[i].Change = true;
        }

        /// <summary>
        /// Расчитывает рассчитываемые значения
        /// </summary>
        public void CalculateValues()
        {
            // A value is updated only when its CalcValueCondition passes. Otherwise CurCalcValue
            // keeps what it held, so values can carry over between calls.
            for (int i = 0; i < CalculatedValues.Count; i++)
                if (Tools.CheckCondition(CalculatedValues[i].CalcValueCondition))
                    CalculatedValues[i].CurCalcValue = CalculatedValues[i].Value;
        }

        /// <summary>
        /// Производит вставку строк шаблона на результирующий лист
        /// </summary>
        public void Insert()
        {
            // The new block starts where the previous one ended. SPointer then becomes the anchor
            // FillHeadings uses for header cells.
            ResSheet.SPointer = ResSheet.NextSPointer;

            // Copies RowsCount_Form rows, starting at Row_Form of the current form on the template
            // sheet, to the result sheet at SPointer.
            _blanks.Reporter.Workbook.CopyRows(this.Sheet, Row_Form, RowsCount_Form,
                this.ResSheet, ResSheet.SPointer);

            // NextSPointer has not been advanced yet, so it still equals SPointer and the break
            // goes on the row just before the new block. The guard skips the very first block at
            // row 1 and keeps the value given to Convert.ToUInt32 at 1 or more.
            if (ResSheet.NextSPointer > 1)
                ResSheet.AddRowBreak(Convert.ToUInt32(ResSheet.NextSPointer - 1));

            // For example, with NextSPointer 1 and a 20-row form 1, the rows are copied to row 1
            // with no break, leaving NextSPointer at 21. A following 15-row form 2 is then copied
            // to row 21, breaks at row 20 and leaves NextSPointer at 36.
            ResSheet.NextSPointer =
                ResSheet.SPointer + RowsCount_Form;
        }

        /// <summary>
        /// Заполняет ячейки, содержащие значения элементов шапки 
        /// </summary>
        public void FillHeadings()
        {
            // This must follow Insert, because cells are addressed from the current SPointer and
            // the headings come from the form chosen by CurFormNumber.
            for (int i = 0; i < HeadingCount; i++)
            {
                HeadingItem heading = Heading(i);
                // heading.X is a row offset from the start of the block and heading.Y is passed as
                // the column; for example, SPointer 21 and X 3 write to row 24.
                Cell dstCell =
                    ResSheet.Cells(ResSheet.SPointer +
                        heading.X, heading.Y);

                // The value is read once and used both as the cell text and as the picture
                // argument.
                string headingValue = heading.Value;
                dstCell.OnlyText = heading.OnlyText;
                dstCell.Value = headingValue;

                // Picture rules still write the value into the cell first, then pass the cell and
                // the value to the report's InsertPicture.
                if (heading.Rule == Rule.Picture || heading.Rule == Rule.PictureFile)
                    Reporter.InsertPicture(heading, dstCell, headingValue);
                // PagesTotal cells go to the report-wide list and BlankPagesTotal cells to this
                // blank's own list. This method only collects those cells; it computes no totals.
                if (heading.Rule == Rule.PagesTotal)
                    Reporter.CellsForBlankPagesTotal.Add(dstCell);

                if (heading.Rule == Rule.BlankPagesTotal)
                    CellsForBlankPagesTotal.Add(dstCell);
            }
        }

        #endregion

        #region IXmlAware Members

        /// <summary>
        /// Конструктор класса из XML
        /// </summary>
        /// <param name="info">Экземпляр класса XmlInfo</param>
        private BlankItem(XmlInfo info)
            : base()
        {
            // Runtime state is not stored in the XML, so the page count, form number and collected
            // cells are reset here as in SetFields. _blanks, the sheets and the item's place in a
            // BlankList are left unset.
            PageNumber = 0;
            CurFormNumber = 1;
            CellsForBlankPagesTotal = new CellList();

            // This registration comes before every GetValue call below, the same order
            // BaseCollection uses before reading its Blank.
            info.AddToDictionary(this);
            // Each key must match the name written in IXmlAware.ToXml exactly, so the two lists
            // have to change together.
            ExistRowTemplates = info.GetBool("ExistRowTemplates");
            ExistForm2 = info.GetBool("ExistForm2");
            SeparateSheet = info.GetBool("SeparateSheet");
            SeparateSheetName = info.GetString("SeparateSheetName");
            WordWrapCharacters = info.GetString("WordWrapCharacters");
            EmptyRows = info.GetInt("EmptyRows");
            Row_Form1 = info.GetInt("Row_Form1");
            Row_Form2 = info.GetInt("Row_Form2");
            RowsCount_Form1 = info.GetInt("RowsCount_Form1");
            RowsCount_Form2 = info.GetInt("RowsCount_Form2");
            ReturnFormNumber = info.GetInt("ReturnFormNumber");
            // These row numbers are read from storage, so they keep the saved values rather than
            // the -1 set by SetFields.
            PageTotal_RowNumber =
                info.GetInt("PageTotal_RowNumber");
            EmptyRow_RowNumber =
                info.GetInt("EmptyRow_RowNumber");
            X_MultiRowArea1 = info.GetInt("X_MultiRowArea1");
            X_MultiRowArea2 = info.GetInt("X_MultiRowArea2");
            Y_MultiRowArea1 = info.GetInt("Y_MultiRowArea1");
            Y_MultiRowArea2 = info.GetInt("Y_MultiRowArea2");
            RowsCount_MultiRowArea1 = info.GetInt("RowsCount_MultiRowArea1");
            RowsCount_MultiRowArea2 = info.GetInt("RowsCount_MultiRowArea2");
            ColumnsCount_MultiRowArea = info.GetInt("ColumnsCount_MultiRowArea");
            RowTemplates_StartRow = info.GetInt("RowTemplates_StartRow");
            RowTemplates_StartColumn = info.GetString("RowTemplates_StartColumn");
            RowTemplates_EndColumn = info.GetString("RowTemplates_EndColumn");
            // Nested objects are read back and cast to their declared types. Connections and each
            // list are replaced outright, not merged.
            Connections = (Connections)info.GetValue("Connections");
            UserQueries = (UserQueryList)info.GetValue("UserQueries");
            Rows = (RowList)info.GetValue("Rows");
            CalculatedValues = (CalculatedValueList)info.GetValue("CalculatedValues");
            Groups = (GroupList)info.GetValue("Groups");
            HeadingF1 = (HeadingList)info.GetValue("HeadingF1");
            HeadingF2 = (HeadingList)info.GetValue("HeadingF2");
            DataSource = (ExpressionItem)info.GetValue("DataSource");
            ProcessRecordCondition =
                (ExpressionItem)info.GetValue("ProcessRecordCondition");
            JumpGroup = (ExpressionItem)info.GetValue("JumpGroup");
            JumpCondition =
                (ExpressionItem)info.GetValue("JumpCondition");
            BlankPageCounterReset =
                (ExpressionItem)info.GetValue("BlankPageCounterReset");
            InsertEmptyFormCondition =
                (ExpressionItem)info.GetValue("InsertEmptyFormCondition");
            ReturnCondition =
                (ExpressionItem)info.GetValue("ReturnCondition");
            // ToXml stores this as the enum member name, and GetEnum turns it back into a Rule.
            JumpOrder_Rule =
                (Rule)info.GetEnum("JumpOrder_Rule", typeof(Rule));
        }


        /// <summary>
        /// Returns the version string that SaveToXml stores with the "BlankItem" root name.
        /// </summary>
        internal static string Version()
        {
            return "1.0.37267.31569";
        }

        /// <summary>
        /// Сохраняет экземпляр класса в XML
        /// </summary>
        /// <returns>XML</returns>
        internal string SaveToXml()
        {
            // The root name and version are supplied here; info.Serialize then handles this item,
            // and the resulting XML text is returned.
            XmlInfo info = new XmlInfo("BlankItem", Version());
            info.Serialize(this);
            return info.Xml;
        }

        /// <summary>
        /// Writes exactly the settings the XML constructor reads, under the same keys. PageNumber,
        /// CurFormNumber, the sheets and CellsForBlankPagesTotal are runtime state and are not
        /// stored.
        /// </summary>
        void IXmlAware.ToXml(XmlInfo info)
        {
            info.AddBool(ExistRowTemplates, "ExistRowTemplates");
            info.AddBool(ExistForm2, "ExistForm2");
            info.AddBool(SeparateSheet, "SeparateSheet");
            info.AddString(SeparateSheetName, "SeparateSheetName");
            info.AddString(WordWrapCharacters, "WordWrapCharacters");
            info.AddInt(EmptyRows, "EmptyRows");
            info.AddInt(Row_Form1, "Row_Form1");
            info.AddInt(Row_Form2, "Row_Form2");
            info.AddInt(RowsCount_Form1, "RowsCount_Form1");
            info.AddInt(RowsCount_Form2, "RowsCount_Form2");
            info.AddInt(ReturnFormNumber, "ReturnFormNumber");
            info.AddInt(PageTotal_RowNumber, "PageTotal_RowNumber");
            info.AddInt(EmptyRow_RowNumber, "EmptyRow_RowNumber");
            info.AddInt(X_MultiRowArea1, "X_MultiRowArea1");
            info.AddInt(X_MultiRowArea2, "X_MultiRowArea2");
            info.AddInt(Y_MultiRowArea1, "Y_MultiRowArea1");
            info.AddInt(Y_MultiRowArea2, "Y_MultiRowArea2");
            info.AddInt(RowsCount_MultiRowArea1, "RowsCount_MultiRowArea1");
            info.AddInt(RowsCount_MultiRowArea2, "RowsCount_MultiRowArea2");
            info.AddInt(ColumnsCount_MultiRowArea, "ColumnsCount_MultiRowArea");
            info.AddInt(RowTemplates_StartRow, "RowTemplates_StartRow");
            info.AddString(RowTemplates_StartColumn, "RowTemplates_StartColumn");
            info.AddString(RowTemplates_EndColumn, "RowTemplates_EndColumn");
            // Owned collections and expressions are written through AddValue as nested objects,
            // which the XML constructor reads back with GetValue and a cast.
            info.AddValue(Connections, "Connections");
            info.AddValue(UserQueries, "UserQueries");
            info.AddValue(Rows, "Rows");
            info.AddValue(CalculatedValues, "CalculatedValues");
            info.AddValue(Groups, "Groups");
            info.AddValue(HeadingF1, "HeadingF1");
            info.AddValue(HeadingF2, "HeadingF2");
            info.AddValue(DataSource, "DataSource");
            info.AddValue(ProcessRecordCondition, "ProcessRecordCondition");
            info.AddValue(JumpGroup, "JumpGroup");
            info.AddValue(JumpCondition, "JumpCondition");
            info.AddValue(BlankPageCounterReset, "BlankPageCounterReset");
            info.AddValue(InsertEmptyFormCondition, "InsertEmptyFormCondition");
            info.AddValue(ReturnCondition, "ReturnCondition");
            // The enum is written with ToString, which gives its member name; for example,
            // Rule.Picture is stored as "Picture".
            info.AddString(JumpOrder_Rule.ToString(), "JumpOrder_Rule");
        }
        #endregion
    }
}
