/*
 * Typed business object list, hidden from COM, that redeclares the members of the COM list. It
 * adds edit, delete and insert permissions, a read-write update batch size, SaveAll, CancelAll and
 * AddNew. Because T is declared out, a list of a derived type can be used as a list of its base
 * type.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(false)]
	public interface IBizObjectList<out T> : IBizObjectList, IEnumerable<T>, IEnumerable where T : BizObject, new()
	{
		string Caption
		{
			get;
		}

		bool IsActive
		{
			get;
		}

		int Count
		{
			get;
		}

		bool CanEdit
		{
			get;
		}

		bool CanDelete
		{
			get;
		}

		bool CanInsert
		{
			get;
		}

		int UpdateBatchSize
		{
			get;
			set;
		}

		T this[int index]
		{
			get;
		}

		void Open();

		void Close();

		void Refresh();

		void SaveAll();

		void CancelAll();

		T AddNew();
	}
}
