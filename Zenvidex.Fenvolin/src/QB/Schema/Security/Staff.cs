/*
 * Describes one table of staff records to the query builder. The constructor passes the owning
 * query and alias to TableBase, registers five columns through AddColumn and keeps each returned
 * SourceColumn in a readonly field, which its getter returns unchanged.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.QB.Schema;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Security
{
	[ComVisible(false)]
	public sealed class Staff : TableBase
    {
		private readonly SourceColumn _ID;
		private readonly SourceColumn _Name;
		private readonly SourceColumn _DivisionID;
		private readonly SourceColumn _RoleID;
		private readonly SourceColumn _Comment;

		/// <summary>
		/// Each AddColumn call pairs a column name with a PropertyType. ID, DivisionID and RoleID
		/// are Identifier, while Name and Comment are Text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Staff(SelectQueryBase owner, string alias) : base(owner, alias)
		{
            this._ID = base.AddColumn("ID", PropertyType.Identifier);
            this._Name = base.AddColumn("Name", PropertyType.Text);
            this._DivisionID = base.AddColumn("DivisionID", PropertyType.Identifier);
			this._RoleID = base.AddColumn("RoleID", PropertyType.Identifier);
			this._Comment = base.AddColumn("Comment", PropertyType.Text);
		}

		public SourceColumn ID
		{
			// The getter only returns the field set in the constructor. NoInlining stops the JIT
			// from inlining the call.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._ID; }
		}

		
		public SourceColumn Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._Name; }
		}

		
		public SourceColumn DivisionID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._DivisionID; }
		}

		
		public SourceColumn RoleID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._RoleID; }
		}

		
		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._Comment; }
		}
	}
}
