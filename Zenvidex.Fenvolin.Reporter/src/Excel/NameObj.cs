/*
 * Wraps one Excel Name object, so that a defined name can be read, resolved to the cells it
 * covers, or removed. Each member makes one late-bound call on the inherited Obj. Name converts
 * Excel's text through Converter, RefersToRange wraps the returned object in a new Range on every
 * read, and Delete removes the name from its workbook.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Zenvidex.Fenvolin.Reporter.Excel {
    /// <summary>
    /// Объект, который представляет имя в Microsoft Excel. Объект имени можно использовать для доступа к диапазону ссылок.<para/>
    /// Используется оболочный объект COM-объекта для кодирования и декодирования оригинального COM-объекта. Это необходимо для исключения
    /// возможности вызывающая ошибку "Недоступен RPC-сервер" после выполнения методов COM-объекта. Таким образом этот класс является
    /// аналогом обычного кода. Но вместо "oBook.Close(false);" пишут "new Book(oBook).Close(false);".<para/>
    /// </summary>
    [ComVisible(false)]
    internal class NameObj: BaseExcel, Name {
        /// <summary>
        /// obj must hold an Excel Name, because member names are checked only when a member is
        /// used. RefersToRange fails inside Excel when the name refers to a constant or a formula
        /// rather than to cells.
        /// </summary>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
         internal NameObj( object obj ) : base( obj ) {
        }

        // Методы, соответствующие COM-объектам.

        /// <summary>
        /// Имя объекта.
        /// </summary>
        public string Name { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Zenvidex.Fenvolin.Tools.Converter.ToString(Obj["Name"]);}}

        /// <summary>
        /// Возвращает объект Range, представляющий объект ссылки имени.
        /// </summary>
        /// <value>Объект <see cref="Range"/>, представляющий объект ссылки имени.(Read-only Range)</value>
        public Range RefersToRange { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return new Range( Obj["RefersToRange"] ); } }

        /// <summary>
        /// Удаляет имя
        /// </summary>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
        public void Delete() { Obj.Invoke("Delete"); }
    }
}
