/*
 * Lets a temporary table act as a union source in a query, naming it "#temp.#" plus the table's
 * name. Every constructor stores the temp table, passes it to InitUnion and only then calls
 * InitColumns. Cloning finds the temp table again by name in the cloned query's MainQuery, so it
 * never points back at the original's table. XML saves the temp table itself under "TempTable",
 * and the XmlInfo constructor reads it back.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	[ComVisible(false)]
	public class TempTableSource : UnionSourceBase<SelectQuery,SelectQueryNestedUnion>, ICloneableInternal
	{
		#region Fields
		private TempTable _tempTable;
		#endregion

		#region Constructors

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TempTableSource(SelectQueryBase owner, TempTable tempTable, string alias) : base(owner, alias)
		{
			// Both arguments are checked before anything is stored, since InitUnion and
			// AliasPrefix read _tempTable without a null check.
			if (owner == null)
        {
                throw new ArgumentNullException("owner", (string)(Translate)"owner cannot be null");
        }

        if (tempTable == null)
        {
                throw new ArgumentNullException("tempTable", (string)(Translate)"tempTable cannot be null");
        }

        _tempTable       = tempTable;
			base.InitUnion(_tempTable);
			base.InitColumns();
		}

		#endregion

		#region TempTableSource Members

		public TempTable TempTable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _tempTable; 
			}
		}

		/// <summary>
		/// Unlike the constructors, this calls InitUnion but not InitColumns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetTempTable(TempTable table)
		{
			_tempTable = table;
			base.InitUnion(_tempTable);
		}

		public override string SourceName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.Alias ?? this.TempTableName; }
		}

		/// <summary>
		/// Alias prefixes come from the temp table's name, e.g. "T1".
		/// </summary>
		internal override string AliasPrefix
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _tempTable.Name; }
		}

		private string TempTableName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// For a temp table named "T1" this gives "#temp.#T1".
				return "#temp.#" + _tempTable.Name; 
			}
		}

		/// <summary>
		/// Overridden with an empty body, so changes of union root are ignored for this source.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnRootChange(UnionRootChangeEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			if(this.Alias == null)
				return this.BracketedName;
			else
				return String.Format("{0} AS {1}", this.TempTableName, this.Alias); 
		}

		#endregion

		#region Private constructor

		[MethodImpl(MethodImplOptions.NoInlining)]
		private TempTableSource(TempTableSource original, SelectQueryBase ownerClone) : base(original, ownerClone)
		{
			string name = original._tempTable.Name;
			// Looks up the table by name in the cloned query's temp tables, so that query must
			// already hold a temp table with that name when sources are cloned.
			TempTable cloneTable = ownerClone.Owner.MainQuery.TempTables[name];
			_tempTable = cloneTable;
			base.InitUnion(_tempTable);
			base.InitColumns();
		}

		#endregion

		#region ICloneableInternal Members

		[MethodImpl(MethodImplOptions.NoInlining)]
		object ICloneableInternal.Clone(object ownerClone)
		{
			return new TempTableSource(this, (SelectQueryBase)ownerClone);
		}

		#endregion

		#region XmlSerialization Members
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ToXml(XmlInfo info)
		{
			info.AddValue(_tempTable, "TempTable");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TempTableSource(XmlInfo info) : base(info)
		{
			_tempTable = (TempTable) info.GetValue("TempTable");
			base.InitUnion(_tempTable);
			base.InitColumns();
		}
		#endregion
	}
}
