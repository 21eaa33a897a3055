/*
 * Registers the twelve columns of one aliased table with the query builder and exposes each as a
 * read-only SourceColumn property. TableBase receives the owning query and alias before any
 * AddColumn call runs. Each call's result is then held in a readonly field. The first six columns
 * carry identifiers, the date, the session and the table number. The six Error columns follow
 * them.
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
	public sealed class Events: TableBase
	{
		readonly SourceColumn idColumn;
		readonly SourceColumn objectIdColumn;
		readonly SourceColumn eventTypeIdColumn;
		readonly SourceColumn dateColumn;
		readonly SourceColumn sessionIdColumn;
		readonly SourceColumn tableIdColumn;
		readonly SourceColumn errorNumberColumn;
		readonly SourceColumn errorSeverityColumn;
		readonly SourceColumn errorStateColumn;
		readonly SourceColumn errorProcedureColumn;
		readonly SourceColumn errorLineColumn;
		readonly SourceColumn errorMessageColumn;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Events(SelectQueryBase owner, String alias): base(owner, alias)
		{
			// ObjectID, EventTypeID and SessionID are registered as Identifier like ID.
			// EventTypeID is therefore the same type as ID in EventTypes.
			idColumn = AddColumn("ID", PropertyType.Identifier);
			objectIdColumn = AddColumn("ObjectID", PropertyType.Identifier);
			eventTypeIdColumn = AddColumn("EventTypeID", PropertyType.Identifier);
			// Date is the only DateTime column registered across these tables.
			dateColumn = AddColumn("Date", PropertyType.DateTime);
			sessionIdColumn = AddColumn("SessionID", PropertyType.Identifier);
			// TableID is Integer, the same type as ColumnID in EventDetails, not the Identifier
			// type of the other ID columns.
			tableIdColumn = AddColumn("TableID", PropertyType.Integer);
			// ErrorNumber, ErrorSeverity, ErrorState and ErrorLine are registered as Integer,
			// while ErrorProcedure and ErrorMessage are Text.
			errorNumberColumn = AddColumn("ErrorNumber", PropertyType.Integer);
			errorSeverityColumn = AddColumn("ErrorSeverity", PropertyType.Integer);
			errorStateColumn = AddColumn("ErrorState", PropertyType.Integer);
			errorProcedureColumn = AddColumn("ErrorProcedure", PropertyType.Text);
			errorLineColumn = AddColumn("ErrorLine", PropertyType.Integer);
			errorMessageColumn = AddColumn("ErrorMessage", PropertyType.Text);
		}
		
		/// <summary>
		/// Each getter returns the object the constructor stored, without a lookup. Reading
		/// ErrorMessage twice from one instance yields the same SourceColumn.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return idColumn; }
		}

		public SourceColumn ObjectID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return objectIdColumn; }
		}

		public SourceColumn EventTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return eventTypeIdColumn; }
		}

		public SourceColumn Date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return dateColumn; }
		}

		public SourceColumn SessionID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return sessionIdColumn; }
		}

		public SourceColumn TableID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return tableIdColumn; }
		}

		public SourceColumn ErrorNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return errorNumberColumn; }
		}

		public SourceColumn ErrorSeverity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return errorSeverityColumn; }
		}

		public SourceColumn ErrorState
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return errorStateColumn; }
		}

		public SourceColumn ErrorProcedure
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return errorProcedureColumn; }
		}

		public SourceColumn ErrorLine
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return errorLineColumn; }
		}

		public SourceColumn ErrorMessage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return errorMessageColumn; }
		}
	}

}
