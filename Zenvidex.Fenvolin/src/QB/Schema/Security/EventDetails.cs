/*
 * Makes the six columns of one aliased table usable in a query. The constructor hands the owner
 * and alias to TableBase, registers each column through AddColumn and stores the returned
 * SourceColumn for its property to return. EventID is registered as Identifier, the same type as
 * ID in Events.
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
	[ComVisible(false)]
	public sealed class EventDetails: TableBase
	{
		readonly SourceColumn idColumn;
		readonly SourceColumn eventIdColumn;
		readonly SourceColumn columnIdColumn;
		readonly SourceColumn changedColumn;
		readonly SourceColumn oldValueColumn;
		readonly SourceColumn newValueColumn;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EventDetails(SelectQueryBase owner, String alias): base(owner, alias)
		{
			idColumn = AddColumn("ID", PropertyType.Identifier);
			eventIdColumn = AddColumn("EventID", PropertyType.Identifier);
			// ColumnID is registered as Integer rather than Identifier, so it does not share the
			// type of the ID columns in these tables.
			columnIdColumn = AddColumn("ColumnID", PropertyType.Integer);
			// Changed is Boolean. OldValue and NewValue below are both fixed as Text, whatever
			// column ColumnID refers to.
			changedColumn = AddColumn("Changed", PropertyType.Boolean);
			oldValueColumn = AddColumn("OldValue", PropertyType.Text);
			newValueColumn = AddColumn("NewValue", PropertyType.Text);
		}
		
		/// <summary>
		/// Returns the field set in the constructor, so it is the same SourceColumn on every read.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return idColumn; }
		}

		public SourceColumn EventID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return eventIdColumn; }
		}

		public SourceColumn ColumnID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return columnIdColumn; }
		}

		public SourceColumn Changed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return changedColumn; }
		}

		public SourceColumn OldValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return oldValueColumn; }
		}

		public SourceColumn NewValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return newValueColumn; }
		}
	}

}
