/*
 * Keeps a capped stack of references, with the most recent item at the end of the list. Every
 * change except Clear runs Compact, which merges adjacent duplicates and trims the oldest entries
 * from the front so at most count items remain. Items are compared by reference, because == on a
 * class-constrained T uses reference equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// <para>Represents the limited LIFO (last-in, first-out) collection of objects.</para>
    /// <para>This class cannot be inherited.</para>
    /// </summary>
    /// <typeparam name="T">The specified type.</typeparam>
    public sealed class MostRecentlyUsedList<T> where T : class
    {
        /// <summary>
        /// Ordered oldest first and newest last.
        /// </summary>
        private readonly List<T> _items;
        private readonly int _count;

        /// <summary>
        /// Initializes a new instance of <see cref="MostRecentlyUsedList{T}"/>.
        /// </summary>
        /// <param name="count">The maximum size of the internal buffer.</param>
        public MostRecentlyUsedList(int count)
        {
            if (count <= 0)
            {
                throw new ArgumentOutOfRangeException("count");
            }
            _count = count;
            _items = new List<T>(count);
        }

        /// <summary>
        /// Walks backwards so RemoveAt never shifts an unvisited index. Only neighbours are merged,
        /// so [a,b,a] stays as it is. Trimming drops the front: with count 3, [a,b,c,d] becomes
        /// [b,c,d].
        /// </summary>
        private void Compact()
        {
            for (int i = _items.Count - 1; i > 0; i--)
            {
                if (_items[i - 1] == _items[i])
                {
                    _items.RemoveAt(i);
                }
            }

            if (_items.Count > _count)
            {
                _items.RemoveRange(0, _items.Count - _count);
            }
        }

        /// <summary>
        /// Adds the specified item to the list.
        /// </summary>
        /// <param name="item">The specified item to add.</param>
        public void Push(T item)
        {
            // Pushing the current top does nothing. Pushing null onto an empty list also returns
            // here, because Peek gives null.
            if (Peek() == item)
            {
                return;
            }
            _items.Add(item);
            Compact();
        }

        /// <summary>
        /// Removes the specified item from the list.
        /// </summary>
        /// <param name="item">The specified item to remove.</param>
        public void Remove(T item)
        {
            // Removing every occurrence can make equal items neighbours: removing b from [a,b,a]
            // leaves [a,a], which Compact turns into [a].
            _items.RemoveAll(x => x == item);
            Compact();
        }

        /// <summary>
        /// Removes all items.
        /// </summary>
        public void Clear()
        {
            _items.Clear();
        }

        /// <summary>
        /// Removes the last item from the list.
        /// </summary>
        public void Pop()
        {
            if (_items.Count == 0)
            {
                return;
            }
            _items.RemoveAt(_items.Count - 1);
            Compact();
        }

        /// <summary>
        /// Returns the latest added item without removing it from the list.
        /// </summary>
        /// <returns>The latest added item.</returns>
        public T Peek()
        {
            // Returns null when the list is empty.
            return _items.LastOrDefault();
        }
    }
}
