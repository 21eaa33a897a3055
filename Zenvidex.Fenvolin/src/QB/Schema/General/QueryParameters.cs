/*
 * Describes the QueryParameters table to the query builder as ten typed columns, so a select query
 * can list it in From and refer to its fields. The constructor hands the owning query and alias to
 * TableBase, then registers each column with AddColumn and keeps the returned SourceColumn in a
 * readonly field. The read-only properties only hand those fields back. Every instance is bound to
 * one owner and one alias, so using the table twice in one query takes two instances.
 */
namespace Zenvidex.Fenvolin.QB.Schema.General
{
	using Zenvidex.Fenvolin;
	using Zenvidex.Fenvolin.Data;

	#pragma warning disable 1591

	/// <summary>
	/// Represents a QueryParameters table which can be put to SqlQuery in From expressions.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class QueryParameters : TableBase
	{
		#region Class Fields
		
		/// <summary>
		/// The column handles are readonly, so they are set once in the constructor and every later
		/// read sees the same field value.
		/// </summary>
		private readonly SourceColumn id;
		private readonly SourceColumn queryId;
		private readonly SourceColumn employeeId;
		private readonly SourceColumn name;
		private readonly SourceColumn parameterType;
		private readonly SourceColumn intValue;
		private readonly SourceColumn floatValue;
		private readonly SourceColumn dateValue;
		private readonly SourceColumn stringValue;
		private readonly SourceColumn boolValue;
		#endregion

		#region Constructors
		
		/// <summary>
		/// Initialize an instance of the <see cref="QueryParameters">QueryParameters</see> class.
		/// </summary>
		/// <param name="owner">There is an instance of the <see cref="SelectQueryBase">SelectQueryBase</see> class to which the <see cref="TableBase">TableBase</see> belong.</param>
		/// <param name="alias">The alias of the <see cref="TableBase">TableBase</see> instance.</param>
		public QueryParameters(SelectQueryBase owner, string alias)
			:base(owner, alias)
		{
			// The string passed to AddColumn is the column name and is independent of the property
			// that exposes it, so renaming a property leaves the column name unchanged; the
			// PropertyType argument declares the column's data type.
			this.id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.queryId = AddColumn("QueryID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// ID, QueryID and EmployeeID all use the Identifier type, the same type used for the
			// ID columns across these schema classes.
			this.employeeId = AddColumn("EmployeeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.name = AddColumn("Name", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// ParameterType is plain Text here, and this class does not link it to any of the
			// value columns that follow.
			this.parameterType = AddColumn("ParameterType", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// Each value kind has its own column and type: IntValue is LongInt rather than the
			// Integer type used for SortOrder in other tables, followed by Float, DateTime, Text
			// and Boolean columns.
			this.intValue = AddColumn("IntValue", Zenvidex.Fenvolin.Data.PropertyType.LongInt);
			this.floatValue = AddColumn("FloatValue", Zenvidex.Fenvolin.Data.PropertyType.Float);
			this.dateValue = AddColumn("DateValue", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
			this.stringValue = AddColumn("StringValue", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.boolValue = AddColumn("BoolValue", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
		}
		#endregion

		#region Public Properties
		
		/// <summary>
		/// Gets the ID column of the <see cref="QueryParameters">QueryParameters</see> table.
		/// </summary>
		public SourceColumn ID
		{
			// Each getter returns the handle created in the constructor, and no column is added or
			// created on access.
			get
			{
				return this.id;
			}
		}

		/// <summary>
		/// Gets the QueryID column of the <see cref="QueryParameters">QueryParameters</see> table.
		/// </summary>
		public SourceColumn QueryID
		{
			get
			{
				return this.queryId;
			}
		}

		/// <summary>
		/// Gets the EmployeeID column of the <see cref="QueryParameters">QueryParameters</see> table.
		/// </summary>
		public SourceColumn EmployeeID
		{
			get
			{
				return this.employeeId;
			}
		}

		/// <summary>
		/// Gets the Name column of the <see cref="QueryParameters">QueryParameters</see> table.
		/// </summary>
		public SourceColumn Name
		{
			get
			{
				return this.name;
			}
		}

		/// <summary>
		/// Gets the ParameterType column of the <see cref="QueryParameters">QueryParameters</see> table.
		/// </summary>
		public SourceColumn ParameterType
		{
			get
			{
				return this.parameterType;
			}
		}

		/// <summary>
		/// Gets the IntValue column of the <see cref="QueryParameters">QueryParameters</see> table.
		/// </summary>
		public SourceColumn IntValue
		{
			get
			{
				return this.intValue;
			}
		}

		/// <summary>
		/// Gets the FloatValue column of the <see cref="QueryParameters">QueryParameters</see> table.
		/// </summary>
		public SourceColumn FloatValue
		{
			get
			{
				return this.floatValue;
			}
		}

		/// <summary>
		/// Gets the DateValue column of the <see cref="QueryParameters">QueryParameters</see> table.
		/// </summary>
		public SourceColumn DateValue
		{
			get
			{
				return this.dateValue;
			}
		}

		/// <summary>
		/// Gets the StringValue column of the <see cref="QueryParameters">QueryParameters</see> table.
		/// </summary>
		public SourceColumn StringValue
		{
			get
			{
				return this.stringValue;
			}
		}

		/// <summary>
		/// Gets the BoolValue column of the <see cref="QueryParameters">QueryParameters</see> table.
		/// </summary>
		public SourceColumn BoolValue
		{
			get
			{
				return this.boolValue;
			}
		}

		#endregion
	}
}
