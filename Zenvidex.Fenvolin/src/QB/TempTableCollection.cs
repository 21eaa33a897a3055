/*
 * Keeps the temp tables of a SqlQuery by name. The Add overloads construct a table tied to the
 * owning query, either plain or through CreateWithQuery, and store it. Each insert, remove and
 * clear runs the base handling first and then tells the owning query through its matching
 * callback.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB
{
	[ComVisible(false)]
	public class TempTableCollection : NamedObjectCollection<TempTable,SqlQuery>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TempTableCollection(SqlQuery owner) : base(owner)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TempTable AddWithQuery(string name)
		{
			TempTable tempTable = TempTable.CreateWithQuery(base.Owner, name);
			this.Add(tempTable);
			return tempTable;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TempTable Add(string name)
		{
			TempTable tempTable = new TempTable(base.Owner, name);
			this.Add(tempTable);
			return tempTable;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnInsert(int index, TempTable value)
		{
			base.OnInsert(index, value);
			Owner.OnTempTableInsert(index, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnRemove(int index, TempTable value)
		{
			base.OnRemove(index, value);
			Owner.OnTempTableRemove(index, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnClear()
		{
			base.OnClear();
			Owner.OnTempTablesClear();
		}
	}	
}
