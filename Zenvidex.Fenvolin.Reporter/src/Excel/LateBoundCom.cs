/*
 * Wraps one COM object, held as a plain object, and reaches its members by name at run time
 * through Type.InvokeMember, so no Excel interop types are needed. The constructor caches the
 * runtime type once. Every method, property access and indexer first runs ThrowIfDisposed, then
 * makes a single call by name and returns Excel's result unconverted. The Item indexers pass one
 * or two keys to the object's Item member. Instance hands back the raw object so it can be passed
 * as an argument to another COM call.
 */
using System;
using System.Dynamic;
using System.Reflection;
using System.Runtime.InteropServices;


namespace Zenvidex.Fenvolin.Reporter.Excel {
    /// <summary>
    /// Обертка опасного использования COM-объектов в режиме позднего связывания, например <see cref="Excel"/>.<para/>
    /// </summary>
    /// <remarks>
    /// Неверное управление ресурсами при работе с ними, а также постоянные обращения к ним без получения доступа к результирующей
    /// сборки приводят к зависанию Excel.
    /// </remarks>
    [ComVisible(false)]
    internal class LateBoundCom : DynamicObject {

        /// <summary>
        /// Тип объекта Excel.
        /// </summary>
        private readonly Type _type;

        /// <summary>
        /// Объект Excel.
        /// </summary>
        private readonly object _obj;

        /// <summary>
        /// Создает экземпляр обертки COM-объекта.
        /// </summary>
        /// <param name="obj">Оболочный объект COM-объекта.</param>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
        public LateBoundCom( object obj ) {
            // obj must be non-null: GetType on null throws NullReferenceException, and then no
            // wrapper is created.
            _obj = obj;
            // For a COM runtime callable wrapper, GetType returns the generic System.__ComObject
            // type, and InvokeMember on that type dispatches through IDispatch by member name. The
            // type is fetched here once and reused by every call.
            _type = obj.GetType();
        }

        /// <summary>
        /// COM-обекта.
        /// </summary>
        /// <value>Сам COM-объект. Объект, который обернут.</value>
        public object Instance => _obj;

        /// <summary>
        /// Вызывает метод, реализованный в управляемом классе или виртуальном метод вызова обслуживается в требуемом классе в COM-объекте.
        /// </summary>
        /// <param name="methodName">Имя метода. Должно быть открыты.</param>
        /// <param name="args">Параметры метода.</param>
        /// <returns>Возвращает переменная, которое выступает в качестве возвращаемого значения метода. Класс возвращает его в необработанном виде.</returns>
        /// <exception cref="ObjectDisposedException"><para>При освобождении текущего экземпляра класса.</para></exception>
        /// <exception cref="ArgumentException"><para><see langword="methodName"/> равно <see langword="null"/> или не является публичным.</para></exception>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
        public object Invoke( string methodName, params object[] args ) {
            // Runs before the dispatch, so a wrapper with no object fails with
            // ObjectDisposedException naming the runtime class instead of a reflection error.
            ThrowIfDisposed();
            // Arguments are matched to the COM method by position, so their order must follow the
            // Excel method's parameter list. An argument given as Type.Missing reaches Excel as an
            // omitted optional parameter. Errors raised inside Excel come back wrapped in
            // TargetInvocationException.
            return _type.InvokeMember( methodName, BindingFlags.InvokeMethod, null, _obj, args );
        }

        /// <summary>
        /// Читает и устанавливает значение указанного свойства в COM-объекте.
        /// </summary>
        /// <param name="propertyName">Название свойства</param>
        /// <returns>Возвращает значение свойства, только если оно есть</returns>
        /// <exception cref="ObjectDisposedException"><para>При освобождении текущего экземпляра класса.</para></exception>
        /// <exception cref="ArgumentException"><para><see langword="propertyName"/> равно <see langword="null"/> или не является публичным.</para></exception>
        public object this[string propertyName] {
            // Property reads pass a null argument list, so only parameterless properties such as
            // Count, Name or Value2 can be read through this indexer.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
            get {
                ThrowIfDisposed();
                // The result is returned exactly as Excel produced it. When the property yields
                // another COM object, it arrives as a raw object, and the classes in this
                // namespace wrap it themselves, for example in a new Range.
                return _type.InvokeMember( propertyName, BindingFlags.GetProperty, null, _obj , null);
            }

            // A write is one call on its own. Nothing is cached, so reading the same property
            // afterwards asks Excel again.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
            set {
                ThrowIfDisposed();
                // The value travels as a one-element argument array, which is how InvokeMember
                // passes the new value to a property put.
                _type.InvokeMember( propertyName, BindingFlags.SetProperty, null, _obj , new []{value} );
            }
        }

        /// <summary>
        /// Получает объект из COM-объекта, который указывается индексированием.
        /// </summary>
        /// <param name="index">Индекс элемента.</param>
        /// <returns>Возвращает объект полученный требуемым индексированием.</returns>
        /// <exception cref="ObjectDisposedException"><para>При освобождении текущего экземпляра класса.</para></exception>
        public object this[int index] {
            // Item on Excel collections counts from 1, so index 1 is the first sheet or name, and
            // index 0 raises an error inside Excel.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
            get {
                ThrowIfDisposed();
                return _type.InvokeMember( "Item", BindingFlags.GetProperty, null, _obj , new object[]{index} );
            }
        }

        /// <summary>
        /// Получает объект из COM-объекта, который указывается индексированием.
        /// </summary>
        /// <param name="nameItem">Название элемента со свойствами.</param>
        /// <param name="systemTypeMissing">Не используется.</param>
        /// <returns>Возвращает объект полученный требуемым индексированием.</returns>
        /// <exception cref="ObjectDisposedException"><para>При освобождении текущего экземпляра класса.</para></exception>
        public object this[string nameItem, object systemTypeMissing ] {
            // Only nameItem is sent to Item, and the second argument is dropped. It exists because
            // two indexers taking a single string would clash with this[string propertyName].
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
            get {
                ThrowIfDisposed();
                return _type.InvokeMember( "Item", BindingFlags.GetProperty, null, _obj , new object[]{nameItem} );
            }
        }

        /// <summary>
        /// Получает объект из COM-объекта, который указывается индексированием.
        /// </summary>
        /// <param name="index1">Первый индекс.</param>
        /// <param name="index2">Второй индекс.</param>
        /// <returns>Возвращает объект полученный требуемым индексированием.</returns>
        /// <exception cref="ObjectDisposedException"><para>При освобождении текущего экземпляра класса.</para></exception>
        public object this[int index1, int index2] {
            // Both keys go to Item in this order. On a Range they are row and column offsets from
            // the range's top-left cell, counted from 1. For a range starting at B2, [1, 1] is B2
            // and [2, 3] is D3.
            [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
            get {
                ThrowIfDisposed();
                return _type.InvokeMember( "Item", BindingFlags.GetProperty, null, _obj , new object[]{index1, index2} );
            }
        }

        /// <summary>
        /// A member named directly on the wrapper (Obj.Name, Obj.Delete()) that the class itself
        /// does not declare goes to the same by-name calls as the indexer and Invoke.
        /// </summary>
        public override bool TryGetMember( GetMemberBinder binder, out object result ) {
            result = this[binder.Name];
            return true;
        }

        public override bool TrySetMember( SetMemberBinder binder, object value ) {
            this[binder.Name] = value;
            return true;
        }

        public override bool TryInvokeMember( InvokeMemberBinder binder, object[] args, out object result ) {
            result = Invoke( binder.Name, args );
            return true;
        }

        /// <summary>
        /// Проверка на наличие обернутого объекта.
        /// </summary>
        /// <exception cref="ObjectDisposedException"><para>COM-объект отсутствует.</para></exception>
        [ System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining ) ]
        private void ThrowIfDisposed() {
            // Disposal here means only that no object is held. The field is readonly and is set
            // once, in the constructor.
            if( _obj == null )
                throw new ObjectDisposedException( GetType().Name );
        }
    }
}
