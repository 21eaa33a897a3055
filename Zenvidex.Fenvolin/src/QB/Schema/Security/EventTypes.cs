/*
 * Gives the query builder typed access to seven columns of one aliased table. The constructor lets
 * TableBase take the owner and alias first, then calls AddColumn per column and keeps every
 * returned SourceColumn in a readonly field for its property. ID here is registered as Identifier,
 * the same type as EventTypeID in Events.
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
	public sealed class EventTypes: TableBase
	{
		readonly SourceColumn idColumn;
		readonly SourceColumn notationColumn;
		readonly SourceColumn nameColumn;
		readonly SourceColumn eventDetailsDescriptionColumn;
		readonly SourceColumn iconIdColumn;
		readonly SourceColumn isSystemColumn;
		readonly SourceColumn uidColumn;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EventTypes(SelectQueryBase owner, String alias): base(owner, alias)
		{
			idColumn = AddColumn("ID", PropertyType.Identifier);
			notationColumn = AddColumn("Notation", PropertyType.Text);
			nameColumn = AddColumn("Name", PropertyType.Text);
			eventDetailsDescriptionColumn = AddColumn("EventDetailsDescription", PropertyType.Text);
			// IconID is registered as Identifier, like ID.
			iconIdColumn = AddColumn("IconID", PropertyType.Identifier);
			isSystemColumn = AddColumn("IsSystem", PropertyType.Boolean);
			// UID is registered as Text, not Identifier, so it does not share the type of ID or
			// IconID.
			uidColumn = AddColumn("UID", PropertyType.Text);
		}
		
		/// <summary>
		/// Returns the stored field, so the property costs no lookup and always gives the instance
		/// created in the constructor.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return idColumn; }
		}

		public SourceColumn Notation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return notationColumn; }
		}

		public SourceColumn Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return nameColumn; }
		}

		public SourceColumn EventDetailsDescription
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return eventDetailsDescriptionColumn; }
		}

		public SourceColumn IconID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return iconIdColumn; }
		}

		public SourceColumn IsSystem
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isSystemColumn; }
		}

		public SourceColumn UID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return uidColumn; }
		}
	}

}
