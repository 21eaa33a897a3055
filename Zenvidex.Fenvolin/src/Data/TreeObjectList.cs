/*
 * Gives a typed view over a list of tree objects whose rows live in a DataTable. The constructor
 * fixes the item type as T and builds one enumerator. CreateBizObject makes each T and binds it to
 * the row at the given index. The typed indexer, AddNew and the explicit generic IList,
 * ICollection and IEnumerable members all cast the results of the non-generic base members to T.
 * Save batching is forwarded to the list's data adapter.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{



	/// <summary>
	/// Базовый класс для списка объектов.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class TreeObjectList<T> : TreeObjectList, IBizObjectList< T>, System.Collections.Generic.IList<T>
		where T: TreeObject, new()
	{
		private IBizObjectListEnumerator _enumerator;

		/// <summary>
		/// Создает экземпляр класса <see cref="Zenvidex.Vogbit.Data.TreeObjectList`1"/>.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal TreeObjectList() : base()
		{
			// ItemType starts as T, and CreateBizObject compares against it; if ItemType is later
			// set to another type, object creation falls back to the base class.
			ItemType = typeof(T);
			// One enumerator is built per list and returned by every Enumerator call, so all
			// enumerations share this instance.
			_enumerator = new BizObjectListEnumerator<T>(this);
		}

		/// <summary>
		/// Создает новый экземпляр объекта в списке.
		/// </summary>
		/// <param name="index">Позиция, на которую позиционирован обокновляемый запрос.</param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override Zenvidex.Fenvolin.Data.BizObject CreateBizObject(int index)
		{
			// The comparison is on exact types, so even a subclass of T set as ItemType is handed
			// to the base implementation.
			if(typeof(T) == ItemType)
			{
				T obj = new T();
				// The owner is set before the row is attached, so the object already knows its
				// list when AttachToDataRow runs.
				obj.SetOwner(this);
				// A non-negative index picks DataTable.Rows[index], so 0 binds the first loaded
				// row; any negative index attaches a null row, giving an object with no row behind
				// it.
				if(index >= 0)
					obj.AttachToDataRow(this, DataTable.Rows[index]);
				else
					obj.AttachToDataRow(this, null);

				return obj;
			}
			else
				return base.CreateBizObject(index);
		}

		/// <summary>
		/// Размер пакета при сохранении изменений через адаптер данных.
		/// </summary>
		public int UpdateBatchSize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Reads and writes go straight to DataAdapter, so the list keeps no copy of this
				// value.
				return DataAdapter.UpdateBatchSize;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				DataAdapter.UpdateBatchSize = value;
			}
		}

		/// <summary>
		/// Возвращает объект <see cref="Zenvidex.Vogbit.Data.TreeObject"/> по индексу из списка.
		/// </summary>
		/// <value></value>
		public new T this[int index]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The cast through object lets the base item convert to T; an item of another type
				// throws InvalidCastException.
				return (T)(object)base[index];
			}
		}

		/// <summary>
		/// Создает новый экземпляр объект <see cref="Zenvidex.Vogbit.Data.TreeObject"/> и вставляет ее в список.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public new T AddNew()
		{
			// Applies the same cast as the indexer to whatever base.AddNew returns.
			return (T)(object)base.AddNew();
		}

		/// <summary>
		/// Возвращает перечислителя для объекта списка.
		/// </summary>
		/// <value></value>
		protected override IBizObjectListEnumerator Enumerator
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{
				return _enumerator;
			}
		}

		#region IEnumerable<T> Members

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		System.Collections.Generic.IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
		{
			// Relies on the non-generic enumerator also implementing IEnumerator<T>; otherwise
			// this cast throws InvalidCastException.
			return (System.Collections.Generic.IEnumerator<T>)(object)((System.Collections.IEnumerable)this).GetEnumerator();
		}

		#endregion

		#region IList<T> Members

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		int System.Collections.Generic.IList<T>.IndexOf(T item)
		{
			// The generic IList and ICollection members here pass straight to the non-generic
			// IList or ICollection of this list, so missing items and bad indexes behave as those
			// implementations make them.
			return ((System.Collections.IList)this).IndexOf(item);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void System.Collections.Generic.IList<T>.Insert(int index, T item)
		{
			((System.Collections.IList)this).Insert(index, item);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void System.Collections.Generic.IList<T>.RemoveAt(int index)
		{
			((System.Collections.IList)this).RemoveAt(index);
		}

		T System.Collections.Generic.IList<T>.this[int index]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// This is a direct cast, so a null item comes back as null and an item of another
				// type throws.
				return (T)((System.Collections.IList)this)[index];
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				((System.Collections.IList)this)[index] = value;
			}
		}

		#endregion

		#region ICollection<T> Members

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void System.Collections.Generic.ICollection<T>.Add(T item)
		{
			((System.Collections.IList)this).Insert(Count, item);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void System.Collections.Generic.ICollection<T>.Clear()
		{
			((System.Collections.IList)this).Clear();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		bool System.Collections.Generic.ICollection<T>.Contains(T item)
		{
			return ((System.Collections.IList)this).Contains(item);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void System.Collections.Generic.ICollection<T>.CopyTo(T[] array, int arrayIndex)
		{
			((System.Collections.ICollection)this).CopyTo(array, arrayIndex);
		}

		int System.Collections.Generic.ICollection<T>.Count
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ((System.Collections.ICollection)this).Count;
			}
		}

		bool System.Collections.Generic.ICollection<T>.IsReadOnly
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ((System.Collections.IList)this).IsReadOnly;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		bool System.Collections.Generic.ICollection<T>.Remove(T item)
		{
			if(!((System.Collections.IList)this).Contains(item))
				return false;
			((System.Collections.IList)this).Remove(item);
			return true;
		}

		#endregion
	}
}
