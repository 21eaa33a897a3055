/*
 * Reads and writes a worksheet's print layout: the six margins, centering on the page,
 * orientation, scaling and paper size. Each property is one late-bound read or write on the
 * inherited Obj. Margin and centering reads go through Converter to double or bool. Settings that
 * Excel may report either as a number or as false are kept as object and passed through untouched.
 * Writes reach Excel with no checks here, so Excel alone decides whether a value is accepted.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Zenvidex.Fenvolin.Reporter.Excel {
    /// <summary>
    /// Обертка COM-объекта PageSetup.<para/>
    /// Используется оболочный объект COM-объекта для кодирования и декодирования оригинального COM-объекта. Это необходимо для исключения
    /// возможности вызывающая ошибку "Недоступен RPC-сервер" после выполнения методов COM-объекта. Таким образом этот класс является
    /// аналогом обычного кода. Но вместо "oBook.Close(false);" пишут "new Book(oBook).Close(false);".<para/>
    /// </summary>
    [ComVisible(false)]
    internal class PageSetup: BaseExcel {

        /// <summary>
        /// obj must be the PageSetup object of a worksheet. Member names are resolved only when a
        /// property is used.
        /// </summary>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
         internal PageSetup( object obj ) : base( obj ) {
        }

        // Методы, соответствующие COM-объектам.

        /// <summary>
        /// Размер в точках левого поля(точка это 1/72 дюйма). Читает и назначает значения <see cref="double"/>
        /// </summary>
        public double LeftMargin { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Zenvidex.Fenvolin.Tools.Converter.ToDouble(Obj["LeftMargin"]); }
            // Values are in points, 72 to an inch. Half an inch is 36, and a 2 cm margin is about
            // 56.7 (2 / 2.54 × 72).
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["LeftMargin"] = value; }
        }

        /// <summary>
        /// Размер в точках правого поля(точка это 1/72 дюйма). Читает и назначает значения <see cref="double"/>
        /// </summary>
        public double RightMargin { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Zenvidex.Fenvolin.Tools.Converter.ToDouble(Obj["RightMargin"]); }
            // Same unit as LeftMargin: a one-inch right margin is written as 72.0.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["RightMargin"] = value; }
        }

        /// <summary>
        /// Размер в точках верхнего поля(точка это 1/72 дюйма). Читает и назначает значения <see cref="double"/>
        /// </summary>
        public double TopMargin { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Zenvidex.Fenvolin.Tools.Converter.ToDouble(Obj["TopMargin"]); }
            // Measured from the top edge of the paper. The header text is placed by HeaderMargin,
            // so TopMargin needs to be larger than HeaderMargin if the header is not to overlap
            // the first printed rows.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["TopMargin"] = value; }
        }

        /// <summary>
        /// Размер в точках нижнего поля(точка это 1/72 дюйма). Читает и назначает значения <see cref="double"/>
        /// </summary>
        public double BottomMargin { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Zenvidex.Fenvolin.Tools.Converter.ToDouble(Obj["BottomMargin"]); }
            // Measured from the bottom edge of the paper. It pairs with FooterMargin in the same
            // way that TopMargin pairs with HeaderMargin.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["BottomMargin"] = value; }
        }

        /// <summary>
        /// Размер в точках поля для верхнего колонтитула(точка это 1/72 дюйма). Читает и назначает значения <see cref="double"/>
        /// </summary>
        public double HeaderMargin { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Zenvidex.Fenvolin.Tools.Converter.ToDouble(Obj["HeaderMargin"]); }
            // Distance in points from the top edge to the header text. For example, 0.3 inch is
            // written as 21.6.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["HeaderMargin"] = value; }
        }

        /// <summary>
        /// Размер в точках поля для нижнего колонтитула(точка это 1/72 дюйма). Читает и назначает значения <see cref="double"/>
        /// </summary>
        public double FooterMargin { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Zenvidex.Fenvolin.Tools.Converter.ToDouble(Obj["FooterMargin"]); }
            // Distance in points from the bottom edge to the footer text. It should stay below
            // BottomMargin so that the footer clears the last printed row.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["FooterMargin"] = value; }
        }

        /// <summary>
        /// Ориентация бумаги.
        /// </summary>
        public object Orientation { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["Orientation"]; }
            // Holds one of Excel's XlPageOrientation values, portrait or landscape, passed
            // unchanged in both directions.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["Orientation"] = value; }
        }

        /// <summary>
        /// Процент от первоначального размера используется для масштабирования ширины/высоты страницы.
        /// </summary>
        public object Zoom { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["Zoom"]; }
            // Holds either a percentage, which Excel accepts from 10 to 400, or false. Excel
            // applies FitToPagesWide and FitToPagesTall only while Zoom is false, so set Zoom to
            // false before fitting to pages. Zoom = 75 prints at three quarters of full size.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["Zoom"] = value; }
        }

        /// <summary>
        /// Число страниц в ширину, в которое вписывается лист при печати.
        /// </summary>
        public object FitToPagesWide { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["FitToPagesWide"]; }
            // Number of pages across. False leaves the width unconstrained. With FitToPagesWide =
            // 1 and FitToPagesTall = false, all columns fit one page width while the rows run onto
            // as many pages as needed.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["FitToPagesWide"] = value; }
        }

        /// <summary>
        /// Число страниц в высоту, в которое вписывается лист при печати.
        /// </summary>
        public object FitToPagesTall { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["FitToPagesTall"]; }
            // Number of pages down. With both this and FitToPagesWide set to 1, the whole print
            // area shrinks onto a single page.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["FitToPagesTall"] = value; }
        }

        /// <summary>
        /// Размер листа.
        /// </summary>
        public object PaperSize { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Obj["PaperSize"]; }
            // Holds one of Excel's XlPaperSize values, passed through unconverted in both
            // directions.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["PaperSize"] = value; }
        }

        /// <summary>
        /// Выравнивание на странице по горизонтли.
        /// </summary>
        public bool CenterHorizontally { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Zenvidex.Fenvolin.Tools.Converter.ToBoolean(Obj["CenterHorizontally"]);}
            // true centers the printed area between the left and right margins. The getter
            // converts Excel's result to bool through Converter.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["CenterHorizontally"] = value; }
        }

        /// <summary>
        /// Выравнивание на странице по вертикали
        /// </summary>
        public bool CenterVertically { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Zenvidex.Fenvolin.Tools.Converter.ToBoolean(Obj["CenterVertically"]);}
            // true centers the printed area between the top and bottom margins. It can be combined
            // with CenterHorizontally to place a small report in the middle of the page.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] set { Obj["CenterVertically"] = value; }
        }
    }
}
