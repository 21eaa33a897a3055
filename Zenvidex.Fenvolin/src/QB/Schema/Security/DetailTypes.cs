/*
 * Lets a query refer to the columns of one aliased table by typed property instead of by string.
 * The constructor passes the owning query and alias to TableBase, then registers five columns
 * through AddColumn and keeps each returned SourceColumn in a readonly field. The matching
 * property returns that field.
 */
using System;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB.Schema;

namespace Zenvidex.Fenvolin.QB.Schema.Security
{
	/// <summary>
	/// Sealed and hidden from COM. Every column field is readonly, so the constructor is the only
	/// place a column can be added or replaced.
	/// </summary>
	[ComVisible(false)]
	public sealed class DetailTypes: TableBase
	{
		readonly SourceColumn idColumn;
		readonly SourceColumn objectTypeIdColumn;
		readonly SourceColumn notationColumn;
		readonly SourceColumn commentColumn;
		readonly SourceColumn internalNameColumn;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DetailTypes(SelectQueryBase owner, String alias): base(owner, alias)
		{
			// ID and ObjectTypeID are registered as Identifier, and the remaining three columns as
			// Text.
			idColumn = AddColumn("ID", PropertyType.Identifier);
			objectTypeIdColumn = AddColumn("ObjectTypeID", PropertyType.Identifier);
			notationColumn = AddColumn("Notation", PropertyType.Text);
			commentColumn = AddColumn("Comment", PropertyType.Text);
			internalNameColumn = AddColumn("InternalName", PropertyType.Text);
		}
		
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return idColumn; }
		}

		public SourceColumn ObjectTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return objectTypeIdColumn; }
		}

		public SourceColumn Notation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return notationColumn; }
		}

		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return commentColumn; }
		}

		public SourceColumn InternalName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return internalNameColumn; }
		}
	}

}
