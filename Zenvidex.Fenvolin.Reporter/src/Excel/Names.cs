/*
 * Wraps a workbook's collection of defined names: it counts them, fetches one by position or by
 * text, and creates new ones. Each lookup or creation is one late-bound call through the inherited
 * Obj, and its result is wrapped in a new NameObj. Two lookups of the same name therefore give two
 * distinct wrappers. Arguments are forwarded positionally and unconverted.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Zenvidex.Fenvolin.Reporter.Excel {
    /// <summary>
    /// Обертка COM-объекта Names<para/>
    /// Используется оболочный объект COM-объекта для кодирования и декодирования оригинального COM-объекта. Это необходимо для исключения
    /// возможности вызывающая ошибку "Недоступен RPC-сервер" после выполнения методов COM-объекта. Таким образом этот класс является
    /// аналогом обычного кода. Но вместо "oBook.Close(false);" пишут "new Book(oBook).Close(false)".<para/>
    /// </summary>
    [ComVisible(false)]
    internal class Names: BaseExcel {

        /// <summary>
        /// obj must be an Excel Names collection. A wrong object fails only when one of its members
        /// is first used.
        /// </summary>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
        internal Names( object obj ) : base( obj ) {
        }

        // Методы, соответствующие COM-объектам.

        /// <summary>
        /// Количество имен в коллекции.
        /// </summary>
        public int Count { [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ] get { return Zenvidex.Fenvolin.Tools.Converter.ToInt32(Obj["Count"]);} }

        /// <summary>
        /// Возвращает ссылку на первый объект <see cref="Name"/>, который соответствует указанному имени. Может быть как имя, или номер.
        /// </summary>
        /// <param name="index">Номер, или имя объекта <see cref="Name"/>.</param>
        /// <param name="indexLocal">Имя объекта на языке пользователя.</param>
        /// <param name="refersTo">То, на что ссылается имя.</param>
        /// <returns>Обернутый оригинальный объект <see cref="Name"/>.</returns>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
        public NameObj Item( string index, object indexLocal, object refersTo ) {
            // Excel expects exactly one of index, indexLocal and refersTo to be given, with
            // Type.Missing in the other two. A name that does not exist raises an error inside
            // Excel rather than returning null.
            return new NameObj( Obj.Invoke( "Item", index, indexLocal, refersTo ) );
        }
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
        public NameObj Item( int index, object indexLocal, object refersTo ) {
            // Selects by position counted from 1, so Item(1, ...) is the first name, and a
            // position above Count raises an error.
            return new NameObj( Obj.Invoke( "Item", index, indexLocal, refersTo ) );
        }

        /// <summary>
        /// Создает новое имя. Полная совместимость с API Excel.
        /// </summary>
        /// <param name="name">Имя новой ссылки.</param>
        /// <param name="refersTo">То, на что ссылается имя.</param>
        /// <param name="visible">Видимость имени.</param>
        /// <param name="macroType">Тип макроса. Может быть: xlFunction; xlCommand; xlNotXLM.</param>
        /// <param name="shortcutKey">Горячая клавиша для макроса.</param>
        /// <param name="category">Категория макроса.</param>
        /// <param name="nameLocal">Имя на языке пользователя.</param>
        /// <param name="refersToLocal">То, на что ссылается имя, на языке пользователя.</param>
        /// <param name="categoryLocal">Категория макроса на языке пользователя.</param>
        /// <param name="refersToR1C1">Диапазон, на который ссылается имя.</param>
        /// <param name="refersToR1C1Local">То, на что ссылается имя, в стиле R1C1 на языке пользователя.</param>
        /// <returns>Cсыльку на новое <see cref="Name"/>.</returns>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
        public NameObj Add(
                string name, object refersTo, object visible,
                object macroType, object shortcutKey, object category,
                object nameLocal, object refersToLocal, object categoryLocal,
                Range refersToR1C1, object refersToR1C1Local
        ) {
            // The eleven arguments follow the order of Excel's Names.Add, because late binding
            // matches them by position. Only refersToR1C1 is unwrapped, through Obj.Instance, so
            // Excel receives the raw range. A null refersToR1C1 is passed to Excel
            // as Type.Missing.
            return new NameObj( Obj.Invoke( "Add",
                name, refersTo, visible,
                macroType, shortcutKey, category,
                nameLocal, refersToLocal, categoryLocal,
                refersToR1C1 == null ? System.Type.Missing : refersToR1C1.Obj.Instance, refersToR1C1Local
            ) );

        }
    }
}
