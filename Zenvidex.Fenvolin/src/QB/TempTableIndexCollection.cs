/*
 * Keeps a temp table's indexes by name. Add builds an index over the given union columns, unique
 * or not, and stores it. Validation calls the base check and then OnTempTableIndexValidate on the
 * owning temp table.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB
{
	[ComVisible(false)]
	public class TempTableIndexCollection : NamedObjectCollection<TempTableIndex,TempTable>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TempTableIndexCollection(TempTable owner) : base(owner)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TempTableIndex Add(string name, bool unique, params UnionColumn[] columns)
		{
			TempTableIndex ttIndex = new TempTableIndex(base.Owner, name, unique, columns);
			this.Add(ttIndex);
			return ttIndex;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnValidate(TempTableIndex ttIndex)
		{
			base.OnValidate(ttIndex);
			Owner.OnTempTableIndexValidate(ttIndex);
		}
	}	
}
