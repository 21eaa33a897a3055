/*
 * Loads the recorded field changes of one logged event. Each row carries the changed column as
 * Property, its old and new values, and the old and new object names, type IDs and type names.
 * BuildQuery selects these from the EventDetails view and filters them on the EventID parameter,
 * which the class attribute declares as the owner ID with a default of -1. The PropertyDef
 * accessors look definitions up by string key, so each key has to match a column name or alias
 * that the query produces.
 */
using System.Xml.Serialization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.QB.Schema;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Represents the collection of the Changes records of the EventXmlData business object from the server side.
	/// </summary>
	[Caption("Fenvolin_EventXmlData_EventXMLData")]
	[Param("EventID",ParamType.LongInt, -1, PropertyRole.OwnerID)]
	[ComVisible(false)]
	public sealed class EventDetails : DataObjectList<EventDetailsItem>, IEventDetails
	{

		#region Properties

		/// <summary>
		/// Gets the EventID property.
		/// </summary>
		public PropertyDef EventID
		{
			// Keyed "EventID", the same name as the view column and the filter parameter.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["EventID"]; }
		}

		/// <summary>
		/// Gets the Property property (returns the ColumnName column value).
		/// </summary>
		public PropertyDef Property
		{
			// Keyed "Property" rather than "ColumnName" because BuildQuery renames the view's
			// ColumnName column to that alias; renaming only one side breaks the lookup.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["Property"]; }
		}

		/// <summary>
		/// Gets the OldValue property.
		/// </summary>
		public PropertyDef OldValue
		{
			// OldValue and NewValue come from the same row, so together they describe one field
			// change.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["OldValue"]; }
		}

		/// <summary>
		/// Gets the NewValue property.
		/// </summary>
		public PropertyDef NewValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["NewValue"]; }
		}

		/// <summary>
		/// Gets the OldObjectName property.
		/// </summary>
		public PropertyDef OldObjectName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["OldObjectName"]; }
		}

		/// <summary>
		/// Gets the NewObjectName property.
		/// </summary>
		public PropertyDef NewObjectName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["NewObjectName"]; }
		}

		/// <summary>
		/// Gets the OldObjectTypeID property.
		/// </summary>
		public PropertyDef OldObjectTypeID
		{
			// Type ID and type name are read as separate columns of the view; nothing here looks
			// the name up from the ID.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["OldObjectTypeID"]; }
		}
		
		/// <summary>
		/// Gets the OldObjectTypeName property.
		/// </summary>
		public PropertyDef OldObjectTypeName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["OldObjectTypeName"]; }
		}

		/// <summary>
		/// Gets the NewObjectTypeID property.
		/// </summary>
		public PropertyDef NewObjectTypeID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["NewObjectTypeID"]; }
		}

		/// <summary>
		/// Gets the NewObjectTypeName property.
		/// </summary>
		public PropertyDef NewObjectTypeName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PropertyDefs["NewObjectTypeName"]; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Sets the SqlQuery and SqlQuery properties to an object that represents the SQL query that selects data from a data source.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			// Call parent's method
			base.BuildQuery();

			// The base BuildQuery has already run, but its result does not survive: the assignment
			// at the end overwrites SelectSqlQuery with this query.
			SelectQuery qr = SqlQuery.CreateSelectQuery();
            var ev = qr.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.EventDetails>("ev");
            qr.Columns.Add(ev.EventID);
            // The alias "Property" is what the Property accessor and the list items see; the name
            // ColumnName is not in the result.
            qr.Columns.Add(ev.ColumnName, "Property");
            qr.Columns.Add(ev.OldValue);
            qr.Columns.Add(ev.NewValue);
            qr.Columns.Add(ev.OldObjectName);
            qr.Columns.Add(ev.NewObjectName);
            qr.Columns.Add(ev.OldObjectTypeID);
            qr.Columns.Add(ev.OldObjectTypeName);
            qr.Columns.Add(ev.NewObjectTypeID);
            qr.Columns.Add(ev.NewObjectTypeName);
            // Limits the rows to one event by requiring ev.EventID to equal the EventID parameter,
            // which is registered as a long integer under the same name as the class-level Param.
            // For EventID 42, only the changes recorded for event 42 come back.
            qr.Where.EqualTo(ev.EventID, qr.Parameters.Add("EventID", PropertyType.LongInt));
			// ---
			base.SelectSqlQuery = (SqlQuery)qr;
		}

		#endregion Methods

	}
}
