/*
 * Keeps an ordered list of items in a private List that is tied to one owner, which must not be
 * null. Every change runs through the same fixed steps: optional validation, a protected hook that
 * raises CollectionChanging, the change to the list, and a matching Complete hook that raises
 * CollectionChanged. Derived lists override these hooks to check items or react to changes, and
 * they must call the base hook to keep the events. Reads, searches, copies and conversions all go
 * straight to the backing list. A custom enumerator walks that same live list by index.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.QB
{
    /// <summary>
    /// 集合类基底。
    /// </summary>
    /// <typeparam name="T">集合项的类型。</typeparam>
    /// <typeparam name="TOwner">集合的所有者类型。</typeparam>
    [System.Diagnostics.DebuggerDisplay("Count={Count,nq}")]
    [ComVisible(false)]
    public abstract class CollectionBase<T, TOwner> :
        MarshalByRefObject,
        IList<T>,
        IOwned<TOwner>
        where TOwner : class
    {
        /// <summary>
        /// This is the only store of items. Every read and every change goes through it, so the
        /// events and hooks always describe this list.
        /// </summary>
        private readonly List<T> _list;

        /// <summary>
        /// 构造初始化。
        /// </summary>
        /// <param name="owner">集合所有者。</param>
        internal CollectionBase(TOwner owner)
        {
            // The backing list is created before the owner check, so a null owner throws with the
            // list already built, but no object is returned.
            _list = new List<T>();

            // 初始化所有者。
            if (owner == null)
            {
                // Because null is refused here, Owner never returns null for a constructed
                // collection.
                throw new ArgumentNullException("owner");
            }
            _owner = owner;
        }

        /// <summary>
        /// 从集合中搜索与指定谓词所定义的条件匹配的第一个项。
        /// </summary>
        /// <param name="match">要搜索的条件。</param>
        /// <returns>如果找到与 <paramref name="match" /> 所定义的条件相匹配的第一个元素，则为该元素；否则，为它类型的缺省值。</returns>
        public T Find(Predicate<T> match)
        {
            // When nothing matches, this returns default(T), so a matched default item cannot be
            // told apart from no match.
            return _list.Find(match);
        }

        /// <summary>
        /// 返回指定项在集合中的第一个匹配项的从零开始索引。
        /// </summary>
        /// <param name="item">项的对象。</param>
        /// <returns>如果找到，则为元素的第一个匹配项（从零开始）的索引；否则为 -1。</returns>
        public int IndexOf(T item)
        {
            // Equality follows the default comparer of T, so for reference types this finds the
            // first item that Equals the argument, not only the same instance.
            return _list.IndexOf(item);
        }

        /// <summary>
        /// 将一个元素插入列表中的指定索引处。插入前触发 <see cref="CollectionChanging" /> 事件，成功插入列表之后，将立即触发 <see cref="CollectionChanged" /> 事件。
        /// </summary>
        /// <param name="index">
        /// 应插入 <paramref name="item" /> 的以零开始的索引。
        /// </param>
        /// <param name="item">
        /// 要添加到列表的对象。对于引用类型，值可以为空引用 (Visual Basic 中为 Nothing)。
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="index" />小于零。
        /// -或-
        /// <paramref name="index" /> 大于 <see cref="Count" />。
        /// </exception>
        public virtual void Insert(int index, T item)
        {
            // Validation comes first, so a rejected item throws before any event is raised and the
            // list is unchanged. The index is not checked before OnInsert, so an out-of-range
            // index raises CollectionChanging, then List.Insert throws and OnInsertComplete is
            // never called.
            OnValidate(item);
            OnInsert(index, item);
            _list.Insert(index, item);
            OnInsertComplete(index, item);
        }

        /// <summary>
        /// 删除集合的指定索引处的项。删除前触发 <see cref="CollectionChanging" /> 事件，成功从集合中删除后，将立即触发 <see cref="CollectionChanged" /> 事件。
        /// </summary>
        /// <param name="index">要移除的元素的索引（从零开始）。</param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="index" />小于零。
        /// -或-
        /// <paramref name="index" /> 等于或大于 <see cref="Count" />。
        /// </exception>
        public virtual void RemoveAt(int index)
        {
            // Reading the old value through the indexer throws on a bad index before OnRemove
            // runs, so no event is raised. The same value is passed to both hooks.
            T value = this[index];
            OnRemove(index, value);
            _list.RemoveAt(index);
            OnRemoveComplete(index, value);
        }

        /// <summary>
        /// 获取或设置指定索引处的元素。
        /// </summary>
        /// <param name="index">要获得或设置的元素的从零开始的索引。</param>
        /// <returns>指定索引处的元素。</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="index" />小于零。
        /// -或-
        /// <paramref name="index" /> 等于或大于 <see cref="Count" />。
        /// </exception>
        public T this[int index]
        {
            get
            {
                return _list[index];
            }
            set
            {
                // The old value is read first, so a bad index throws before OnSet. Replacement
                // does not call OnValidate. By default OnSet and OnSetComplete raise no events, so
                // listeners are not told about replacements.
                T replaced = _list[index];
                OnSet(index, replaced, value);
                _list[index] = value;
                OnSetComplete(index, replaced, value);
            }
        }

        /// <summary>
        /// 将对象添加到列表的结尾处。添加前触发 <see cref="CollectionChanging" /> 事件，成功添加到列表之后，将立即触发 <see cref="CollectionChanged" /> 事件。
        /// </summary>
        /// <param name="item">要添加到列表的对象。对于引用类型，值可以为空引用 (Visual Basic 中为 Nothing)。</param>
        public virtual void Add(T item)
        {
            OnValidate(item);
            // The new position is the count before the add. With three items, the added item is
            // reported at index 3 in both events.
            int index = this.Count;
            OnInsert(index, item);
            _list.Add(item);
            OnInsertComplete(index, item);
        }

        /// <summary>
        /// 从列表中移除所有元素。移除前触发 <see cref="CollectionChanging" /> 事件，成功从集合中删除后，将立即触发 <see cref="CollectionChanged" /> 事件。
        /// </summary>
        public virtual void Clear()
        {
            // Clear goes through its own pair of hooks, not one Remove per item, so listeners get
            // one change pair for the whole clear.
            OnClear();
            _list.Clear();
            OnClearComplete();
        }

        /// <summary>
        /// 委托
        /// </summary>
        public event EventHandler<CollectionChangeEventArgs<T>> CollectionChanged;

        /// <summary>
        /// 引发 <see cref="CollectionChanged" /> 事件。
        /// </summary>
        private void RaiseCollectionChanged(CollectionChangeEventArgs<T> e)
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot cause a null call.
            EventHandler<CollectionChangeEventArgs<T>> handler = this.CollectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 引发 <see cref="CollectionChanging" /> 事件。
        /// </summary>
        private void RaiseCollectionChanging(CollectionChangeEventArgs<T> e)
        {
            EventHandler<CollectionChangeEventArgs<T>> handler = this.CollectionChanging;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 委托
        /// </summary>
        public event EventHandler<CollectionChangeEventArgs<T>> CollectionChanging;

        /// <summary>
        /// 在 Clear 操作前引发 <see cref="CollectionChanging" /> 事件。
        /// </summary>
        protected virtual void OnClear()
        {
            // A clear has no single item, so the event uses the Refresh action with index -1 and
            // default(T).
            RaiseCollectionChanging(new CollectionChangeEventArgs<T>(CollectionChangeAction.Refresh, -1, default(T)));
        }

        /// <summary>
        /// 在 Clear 操作后引发 <see cref="CollectionChanged" /> 事件。
        /// </summary>
        protected virtual void OnClearComplete()
        {
            RaiseCollectionChanged(new CollectionChangeEventArgs<T>(CollectionChangeAction.Refresh, -1, default(T)));
        }

        /// <summary>
        /// 在插入之前引发 <see cref="CollectionChanging" /> 事件。
        /// </summary>
        /// <param name="index">要插入的索引处。</param>
        /// <param name="value">要插入的值。</param>
        protected virtual void OnInsert(int index, T value)
        {
            // Both Add and Insert call this hook. An override that skips the base call silences
            // CollectionChanging for every insertion.
            RaiseCollectionChanging(new CollectionChangeEventArgs<T>(CollectionChangeAction.Add, index, value));
        }

        /// <summary>
        /// 在插入之后引发 <see cref="CollectionChanged" /> 事件。
        /// </summary>
        /// <param name="index">已插入的索引处。</param>
        /// <param name="value">已插入的值。</param>
        protected virtual void OnInsertComplete(int index, T value)
        {
            // This runs only after the list change succeeded, so listeners see the item already at
            // index.
            RaiseCollectionChanged(new CollectionChangeEventArgs<T>(CollectionChangeAction.Add, index, value));
        }

        /// <summary>
        /// 在移除之前引发 <see cref="CollectionChanging" /> 事件。
        /// </summary>
        /// <param name="index">要移除的索引处。</param>
        /// <param name="value">要移除的值。</param>
        protected virtual void OnRemove(int index, T value)
        {
            // This is shared by RemoveAt and Remove. In both cases it runs while the item is still
            // in the list at index.
            RaiseCollectionChanging(new CollectionChangeEventArgs<T>(CollectionChangeAction.Remove, index, value));
        }

        /// <summary>
        /// 在移除之后引发 <see cref="CollectionChanged" /> 事件。
        /// </summary>
        /// <param name="index">已移除的索引处。</param>
        /// <param name="value">已移除的值。</param>
        protected virtual void OnRemoveComplete(int index, T value)
        {
            // At this point the item is gone, and the items after it have shifted down by one.
            RaiseCollectionChanged(new CollectionChangeEventArgs<T>(CollectionChangeAction.Remove, index, value));
        }

        /// <summary>
        /// 在设置值之前调用。
        /// </summary>
        /// <param name="index">要设置的值的索引。</param>
        /// <param name="oldValue">原来的值。</param>
        /// <param name="newValue">新值。</param>
        protected virtual void OnSet(int index, T oldValue, T newValue)
        {
        }

        /// <summary>
        /// 在设置值之后调用。
        /// </summary>
        /// <param name="index">已设置的值的索引。</param>
        /// <param name="oldValue">原来的值。</param>
        /// <param name="newValue">新值。</param>
        protected virtual void OnSetComplete(int index, T oldValue, T newValue)
        {
        }

        /// <summary>
        /// 验证集合中一个元素的值并引发异常。
        /// </summary>
        /// <param name="value">要验证的值</param>
        protected virtual void OnValidate(T value)
        {
        }

        /// <summary>
        /// 确定集合是否包含特定值。
        /// </summary>
        /// <param name="item">要查找的对象。对于引用类型，值可以为空引用 (Visual Basic 中为 Nothing)。</param>
        /// <returns>如果找到 <paramref name="item" />，则为 true；否则为 false。</returns>
        public bool Contains(T item)
        {
            // This uses the same default equality as IndexOf.
            return _list.Contains(item);
        }

        /// <summary>
        /// 将整个集合复制到兼容的单维数组中，从目标数组的指定索引位置开始。
        /// </summary>
        /// <param name="array">作为从集合复制的元素的目标位置的一维数组。 数组必须具有从零开始的索引。</param>
        /// <param name="arrayIndex">在 <paramref name="array" /> 中从零开始的索引，将从该索引处开始复制。</param>
        /// <exception cref="ArgumentNullException">
        ///<paramref name="array" />为空引用（Visual Basic 中为 Nothing）。
        ///</exception>
        ///<exception cref="ArgumentException">
        ///<paramref name="arrayIndex" />小于零。
        ///
        ///-或-
        ///<paramref name="arrayIndex" />等于或大于 <paramref name="array" /> 的长度。
        ///
        ///<para>或-</para>
        /// <para>集合中的元素个数大于从 <paramref name="arrayIndex" /> 到目标 <paramref name="array" />末尾之间的可用空间。</para>
        /// </exception>
        public void CopyTo(T[] array, int arrayIndex)
        {
            // Argument checks and exceptions come from List.CopyTo. The target gets the items in
            // list order.
            _list.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// 获取集合包含的元素数。
        /// </summary>
        /// <returns> 包含在集合中的元素数。</returns>
        public int Count
        {
            get { return _list.Count; }
        }

        /// <summary>
        /// 获取一个值，该值指示集合是否为只读。
        /// </summary>
        /// <returns>始终为 false。</returns>
        public bool IsReadOnly
        {
            // This is always false, so callers holding only IList<T> may always try to change the
            // collection.
            get { return false; }
        }

        /// <summary>
        /// 从列表中移除特定对象的第一个匹配项。移除前触发 <see cref="CollectionChanging" /> 事件，成功移除对象后，将立即触发 <see cref="CollectionChanged" /> 事件。
        /// </summary>
        /// <param name="item">要移除的对象。对于引用类型，该值可以为空引用 (Visual Basic 中为 Nothing)。</param>
        /// <returns>如果已成功移除 <paramref name="item" />，则为 true；否则为 false。如果在集合中没有找到 <paramref name="item" />，则返回 false。</returns>
        public virtual bool Remove(T item)
        {
            // IndexOf and List.Remove both find the first equal item, so the events report the
            // item that is actually removed. For example, removing a from [a, b, a] reports index
            // 0 and leaves [b, a]. When the item is not found, no event is raised and false is
            // returned.
            int index = IndexOf(item);
            if (index > -1)
            {
                OnRemove(index, item);
            }
            bool result = _list.Remove(item);
            if (result)
            {
                OnRemoveComplete(index, item);
            }
            return result;
        }

        /// <summary>
        /// 返回循环访问集合的枚举器。
        /// </summary>
        /// <returns>集合的 <see cref="IEnumerator{T}" />。</returns>
        public IEnumerator<T> GetEnumerator()
        {
            // Each call returns a new enumerator over the live backing list, not over a copy.
            return new Enumerator(this);
        }

        /// <summary>
        /// state is 0 before the first MoveNext, 1 while positioned on an item, and -1 once past
        /// the end. There is no check for changes during enumeration. Each MoveNext reads whatever
        /// is at the next index at that moment.
        /// </summary>
        private sealed class Enumerator : MarshalByRefObject, IEnumerator<T>
        {
            private int state;
            private int i;
            private readonly CollectionBase<T, TOwner> __this;
            
            public Enumerator(CollectionBase<T, TOwner> external)
            {
                state = 0;
                __this = external;
            }

            public bool MoveNext()
            {
                // The first call starts at 0, and each later call moves one on. Past the end, i
                // keeps growing and MoveNext keeps returning false.
                if (state == 0)
                {
                    i = 0;
                }
                else
                {
                    i++;
                }
                state = -1;
                if (i < __this._list.Count)
                {
                    current = __this._list[i];
                    state = 1;
                    return true;
                }
                return false;
            }

            void System.Collections.IEnumerator.Reset()
            {
                // Reset always throws, so starting over needs a new enumerator from GetEnumerator.
                throw new NotSupportedException();
            }

            void IDisposable.Dispose()
            {
            }

            T System.Collections.Generic.IEnumerator<T>.Current
            {
                // This returns the last item read. It is default(T) before the first MoveNext and
                // stays the final item after enumeration ends.
                get { return current; }
            }

            object System.Collections.IEnumerator.Current
            {
                get { return current; }
            }

            private T current;
        }

        System.Collections.IEnumerator
        System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic path returns the same custom enumerator.
            return GetEnumerator();
        }

        /// <summary>
        /// 将集合中所有项复制到新数组。
        /// </summary>
        public T[] ToArray()
        {
            // The array is a separate snapshot. Later changes to the collection do not touch it.
            return _list.ToArray();
        }

        /// <summary>
        /// 获取兼容索引数据类型。
        /// </summary>
        /// <remarks>兼容数据类型：Int32, String。</remarks>
        internal static Type GetCompatibleIndexType(object index)
        {
            // Each integer type, signed or unsigned and up to 64 bits, maps to int. string and
            // char map to string. Anything else, such as decimal, double or bool, maps to object.
            // For example, 5L gives int and 'x' gives string. A null index throws at GetType.
            if (index.GetType() == typeof(byte))
            {
                return typeof(int);
            }
            else if (index.GetType() == typeof(sbyte))
            {
                return typeof(int);
            }
            else if (index.GetType() == typeof(short))
            {
                return typeof(int);
            }
            else if (index.GetType() == typeof(int))
            {
                return typeof(int);
            }
            else if (index.GetType() == typeof(ushort))
            {
                return typeof(int);
            }
            else if (index.GetType() == typeof(uint))
            {
                return typeof(int);
            }
            else if (index.GetType() == typeof(long))
            {
                return typeof(int);
            }
            else if (index.GetType() == typeof(ulong))
            {
                return typeof(int);
            }
            else if (index.GetType() == typeof(string))
            {
                return typeof(string);
            }
            else if (index.GetType() == typeof(char))
            {
                return typeof(string);
            }
            else
            {
                return typeof(object);
            }
        }

        /// <summary>
        /// 返回集合中是否存在与指定谓词相匹配的元素。
        /// </summary>
        /// <param name="match">要在传入元素中搜寻的谓词</param>
        /// <exception cref="ArgumentNullException">
        ///<paramref name="match" /> （在 Visual Basic 中为 Nothing）为 null 。
        ///</exception>
        public bool Exists(Predicate<T> match)
        {
            // Null is refused up front. Because the loop below enumerates this collection, an
            // empty collection returns false without calling match.
            if (match == null)
            {
                throw new ArgumentNullException("match");
            }

            // This goes through the custom enumerator and stops at the first item for which match
            // returns true.
            foreach (T item in this)
            {
                if (match(item))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 将集合中的每个数据转换为指定的新数据类型
        /// </summary>
        /// <param name="converter">转换方法。</param>
        public System.Collections.Generic.List<TOutput> ConvertAll<TOutput>(Converter<T, TOutput> converter)
        {
            // The result is a new List, independent of this collection and its owner. No events
            // are raised.
            return _list.ConvertAll<TOutput>(converter);
        }

        /// <summary>
        /// 所有者。
        /// </summary>
        public TOwner Owner
        {
            get
            {
                // This returns the owner set in the constructor. It cannot change afterwards.
                return _owner;
            }
        }

        /// <summary>
        /// This is assigned once in the constructor after the null check and is read-only from then
        /// on.
        /// </summary>
        private readonly TOwner _owner;
    }
}
