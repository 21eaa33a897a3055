/*
 * Wraps one Excel Range so report code can address cells, read and write values and formulas, size
 * rows and columns, and copy, clear or delete cells. Every member is a single late-bound call on
 * the inherited Obj. Scalar results are returned raw or converted to int. Any member that yields
 * another range wraps the new COM object in a new Range, so a chain such as Columns followed by
 * this[1, 1] creates a new wrapper at each step. Members that take another Range, such as Copy,
 * pass Excel its raw object through Obj.Instance.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Zenvidex.Fenvolin.Reporter.Excel {
    /// <summary>
    /// Обертка COM-объекта Range. Методы у обертки тоже предоставлены такие же, как и методы COM-объекта<para/>
    /// Используется оболочный объект COM-объекта для кодирования и декодирования оригинального COM-объекта. Это необходимо для исключения
    /// возможности вызывающая ошибку "Недоступен RPC-сервер" после выполнения методов COM-объекта. Таким образом этот класс является
    /// аналогом обычного кода. Но вместо "oBook.Close(false);" пишут "new Book(oBook).Close(false);".<para/>
    /// </summary>
    [ComVisible(false)]
    internal class Range: BaseExcel {
        /// <summary>
        /// obj must be an Excel Range or an object with the same members, because names are
        /// resolved only when called. Wrappers are never cached: two reads of Columns give two
        /// distinct Range objects over the same cells, so compare ranges by Row and Column rather
        /// than by reference. A null destination given to Copy throws NullReferenceException before
        /// Excel is called. When no cell matches, SpecialCells raises an error inside Excel instead
        /// of returning an empty range.
        /// </summary>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
         internal Range( object obj ) : base( obj ) {
        }

        // Индексаторы

        /// <summary>
        /// Получить обернутый объект диапозона по его номеру.
        /// </summary>
        /// <param name="index1">Номер строки.</param>
        /// <param name="index2">Номер столбца.</param>
        /// <returns>Возвращает замотанный диапозон таблицы по номерам строки и столбца.</returns>
        public Range this[ int index1, int index2 ] { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return new Range( Obj[index1, index2] ); } }

        /// <summary>
        /// Sends only rowIndex to Item. Item counts cells across each row and then down, starting
        /// at 1, so on A1:C3 index 4 is A2. Called on the Rows collection, the same call returns a
        /// whole row. The second argument is ignored, and it must not be an int, because an int
        /// selects this[int, int]; Type.Missing works. The string indexer below passes both of its
        /// arguments to Obj, and that indexer sends only the string to Item.
        /// </summary>
        public Range this[ int index ] { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return new Range( Obj[index] ); } }

        public Range this[ int rowIndex, object systemTypeMissing ] { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return new Range( Obj[rowIndex] ); } }

        /// <summary>
        /// Возвращает объект Range, который представляет одно ячейку или диапозон ячеек.
        /// </summary>
        /// <param name="diapason">Диапазон ячеек.</param>
        /// <param name="systemTypeMissing">Не используется.</param>
        /// <returns>Возвращает обернутый объект диапозона переданных ячеек. Диапозон задается строкой.</returns>
        public Range this[ string diapason, object systemTypeMissing ] { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return new Range( Obj[diapason, systemTypeMissing] ); } }


        /// <summary>
        /// Выбор колонок и столбцов
        /// </summary>
        /// <value>Диапозон колонок или столбцов, в которых находится выделенный диапозон указанного объекта.</value>
        public Range Columns { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return new Range( Obj["Columns"] ); } }

        /// <summary>
        /// Количество выделенных ячеек в виде целочисленного числа.
        /// </summary>
        /// <value>Количество выделенных ячеек в виде целочислиельного числа.</value>
        public int Count { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Zenvidex.Fenvolin.Tools.Converter.ToInt32(Obj["Count"]);} }

        /// <summary>
        /// Ширина колонки или значения, чтобы установить для всех колонок в проямоугольном диапазоне. Доступны для чтения/записи.
        /// </summary>
        /// <remarks>Эта ширина колонки, измеренная количеством символов стандартного шрифта.</remarks>
        /// <value>Значение ширины колонки или значение свойства.</value>
        public object ColumnWidth { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["ColumnWidth"]; }
            // Writing sets every column in the range at once. The unit is the width of one
            // character of the standard font, so 10 fits about ten digits. Reading across columns
            // of different widths returns DBNull instead of a number.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["ColumnWidth"] = value; }
        }

        /// <summary>
        /// Возвращает номер строки первой строки в первой области указанного ячейки.
        /// </summary>
        /// <value>В <see cref="Int32"/> номер строки.(Read-only Integer)</value>
        public int Row { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Zenvidex.Fenvolin.Tools.Converter.ToInt32(Obj["Row"]); } }

        /// <summary>
        /// Возвращает номер первого столбца в первой области указанного диапазона.
        /// </summary>
        /// <value>в <see cref="Int32"/> номер колонки.</value>
        public int Column { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Zenvidex.Fenvolin.Tools.Converter.ToInt32(Obj["Column"]); } }

        /// <summary>
        /// Читает и назначает значения в ячейке указанного диапозона.
        /// </summary>
        public object Value2 { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["Value2"]; }
            // Value2 skips Excel's date and currency conversion, so dates read back as double
            // serial day numbers. For a range of several cells it reads and writes an object[,]
            // array indexed from 1, so filling a block is one call instead of one per cell. For a
            // single cell it is one scalar value.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["Value2"] = value; }
        }

        /// <summary>
        /// Записать, или получить формулу в выбранный объект для локального размещения.
        /// </summary>
        public object FormulaR1C1Local { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["FormulaR1C1Local"]; }
            // Uses R1C1 references and the user's formula language, so function names and argument
            // separators follow Excel's regional settings. The same text may fail on an
            // installation set to another language, while FormulaR1C1 below does not depend on the
            // language.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["FormulaR1C1Local"] = value; }
        }

        /// <summary>
        /// Записать, или получить формулу в выбранном объекте.
        /// </summary>
        /// <value>Текст формулы для указанного объекта в стиле ссылок "R1C1".</value>
        public object FormulaR1C1 { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["FormulaR1C1"]; }
            // R1C1 references are relative to the cell holding the formula. Writing "=R[-1]C+1" to
            // B5 makes it read B4 plus 1. Writing it to a whole range gives every cell its own
            // relative formula in one call.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["FormulaR1C1"] = value; }
        }

        /// <summary>
        /// Выбор строки
        /// </summary>
        public Range Rows { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return new Range( Obj["Rows"] ); } }

        /// <summary>
        /// Объединенная область, в которую входит указанная ячейка.
        /// </summary>
        /// <value>Объект <see cref="Range"/> диапазона объединенных ячеек, содержащего указанную ячейку.</value>
        public Range MergeArea { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return new Range( Obj["MergeArea"] ); } }

        /// <summary>
        /// Читает значение ширины объекта, находящегося в указанном диапазоне.
        /// </summary>
        public object Width { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["Width"]; } }

        /// <summary>
        /// Distance in points from the left edge of column A to the left edge of the range,
        /// returned unconverted.
        /// </summary>
        public object Left { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["Left"]; } }

        /// <summary>
        /// Distance in points from the top of row 1 to the top edge of the range. Together with
        /// Left, Width and Height it gives the range's rectangle on the sheet.
        /// </summary>
        public object Top { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["Top"]; } }

        /// <summary>
        /// Читает высоту объекта, находящегося в указанном диапазоне, в точках.
        /// </summary>
        public object Height { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["Height"]; } }

        /// <summary>
        /// Возвращает объект <see cref="Font"/>, который отвечает за установку свойств шрифта для указанных объектов.
        /// </summary>
        /// <value>Обернутый объект шрифта ячейки.(Read-only Font)</value>
        public Font Font { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return new Font( Obj["Font"] ); } }

        /// <summary>
        /// Высота строки в точках.
        /// </summary>
        public object RowHeight { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["RowHeight"]; }
            // Measured in points, 72 to an inch. As with ColumnWidth, reading rows of unequal
            // height returns DBNull, and writing a value sets every row in the range.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["RowHeight"] = value; }
        }

        /// <summary>
        /// Получает и назначает формат форматирования в ссылках относится к объекту.
        /// </summary>
        public object NumberFormat {
            // Returns the format code as text, or DBNull when the cells in the range use different
            // formats.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["NumberFormat"]; }
            // Accepts an Excel format code, such as "0.00", or "@" for text. The code is applied
            // to every cell of the range and changes only how values are displayed, not the stored
            // values.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["NumberFormat"] = value; }
        }

        /// <summary>
        /// Получение и назначение признака автоматического уменьшения текста по размеру ячейки.
        /// </summary>
        public object ShrinkToFit { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["ShrinkToFit"]; }
            // true makes Excel shrink the displayed font until the text fits the column width.
            // When the cells in the range differ in this setting, the getter returns DBNull, the
            // same as for the other format properties.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["ShrinkToFit"] = value; }
        }

        /// <summary>
        /// Истина если диапозон содержит формулу. Иначе ложь. Применяет свойство к диапозону, возвращая <see cref="bool"/>, или <see cref="DBNull"/>
        /// </summary>
        /// <value>В <see cref="object"/> численным значением <see cref="bool"/>.</value>
        public object HasFormula { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["HasFormula"]; } }


        // Оболочка для TopLeftCell
        /// <summary>
        /// Ячейка в левом верхнем углу первой области объекта.
        /// </summary>
        /// <value>Объект <see cref="Range"/>, представляющий одну ячейку.(Only-read Range)</value>
        public Range TopLeftCell { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return new Range( Obj["TopLeftCell"] ); } }

        /// <summary>
        /// Диапозон в правом нижнем углу первой области указанного объекта.
        /// </summary>
        /// <value><see cref="Range"/>, представляющий ячейку в правом нижнем углу первой области объекта.(Read-only Range)</value>
        public Range BottomRightCell { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return new Range( Obj["BottomRightCell"] ); } }


        // Методы, соответствующие COM-объектам.

        /// <summary>
        /// Выбирает текущий диапозон ячеек объекта. Метод класса.
        /// </summary>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
        public void Select() { Obj.Invoke("Select"); }

        /// <summary>
        /// Возвращает объект <see cref="Range"/>, который представляет все ячейки с определенного типа.
        /// </summary>
        /// <param name="type">Передает <see cref="XlCellType"/></param>
        /// <param name="systemTypeMissing">Не используется.</param>
        /// <returns>Возвращает диапазон определенных видов ячеек в виде <see cref="Range"/></returns>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
        public Range SpecialCells( XlCellType type, object systemTypeMissing ) {return new Range( Obj.Invoke("SpecialCells", type) );}

        /// <summary>
        /// Копирует диапозон в заданный адрес диапозона <see cref="Range"/><para/>
        /// <paramref name="destination"/> требует получения оригинального объекта как <see cref="Range"/> для копирования.
        /// </summary>
        /// <param name="destination">Объект диапозона, в который копируется содержимое. Объект <see cref="Range"/>.</param>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
        public void Copy( Range destination ) { Obj.Invoke( "Copy", destination.Obj.Instance ); }

        /// <summary>
        /// Удаляет диапазон указанного объекта. Смещение ячейки, остающихся в диапазоне.
        /// </summary>
        /// <param name="shift">
        /// Удаление опции. <para/>
        /// Может быть: <para/>
        /// <list type="bullet">
        /// <item>
        /// <term>xlShiftToLeft.</term><description>Ячейки перемещаются влево.</description>
        /// </item>
        /// <item>
        /// <term>xlShiftUp.</term><description>Ячейки перемещаются вверх.</description>
        /// </item>
        /// </list>
        /// </param>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
        public void Delete( object shift ) { Obj.Invoke( "Delete", shift ); }

        /// <summary>
        /// Очищает все ячейки в указанном диапозоне. Значения форматирования в ячейках остается неизменным.
        /// </summary>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
        public void ClearContents() { Obj.Invoke("ClearContents"); }

        /// <summary>
        /// Подбирает ширину столбцов или высоту строк диапазона по содержимому.
        /// </summary>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
        public void AutoFit() { Obj.Invoke("AutoFit"); }
    }
}
