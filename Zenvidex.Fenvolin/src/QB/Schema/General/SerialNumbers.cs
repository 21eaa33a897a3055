/*
 * Describes the SerialNumbers table to the query builder as six columns, registered in the
 * constructor through AddColumn, kept in readonly SourceColumn fields and exposed by getters. A
 * query reaches the table through an instance made with its own SelectQueryBase and an alias,
 * which the base class receives before any column is added.
 */
namespace Zenvidex.Fenvolin.QB.Schema.General
{
	using Zenvidex.Fenvolin;
	using Zenvidex.Fenvolin.Data;

	#pragma warning disable 1591

	/// <summary>
	/// Represents a SerialNumbers table which can be put to SqlQuery in From expressions.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class SerialNumbers : TableBase
	{
		#region Class Fields
		
		/// <summary>
		/// There is one field per column, and the fields are declared in the same order as the
		/// AddColumn calls below.
		/// </summary>
		private readonly SourceColumn id;
		private readonly SourceColumn nomenclatureId;
		private readonly SourceColumn sortOrder;
		private readonly SourceColumn number;
		private readonly SourceColumn comment;
		private readonly SourceColumn stock;
		#endregion

		#region Constructors
		
		/// <summary>
		/// Initialize an instance of the <see cref="SerialNumbers">SerialNumbers</see> class.
		/// </summary>
		/// <param name="owner">There is an instance of the <see cref="SelectQueryBase">SelectQueryBase</see> class to which the <see cref="TableBase">TableBase</see> belong.</param>
		/// <param name="alias">The alias of the <see cref="TableBase">TableBase</see> instance.</param>
		public SerialNumbers(SelectQueryBase owner, string alias)
			:base(owner, alias)
		{
			this.id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// NomenclatureID has the same Identifier type as the ID columns in the other tables of
			// this schema.
			this.nomenclatureId = AddColumn("NomenclatureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// SortOrder is Integer, while Stock, added last, is Float, so stock amounts can hold
			// fractions such as 2.5.
			this.sortOrder = AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			this.number = AddColumn("Number", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.comment = AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.stock = AddColumn("Stock", Zenvidex.Fenvolin.Data.PropertyType.Float);
		}
		#endregion

		#region Public Properties
		
		/// <summary>
		/// Gets the ID column of the <see cref="SerialNumbers">SerialNumbers</see> table.
		/// </summary>
		public SourceColumn ID
		{
			// The getters have no setter and no logic; they only return the handle registered in
			// the constructor.
			get
			{
				return this.id;
			}
		}

		/// <summary>
		/// Gets the NomenclatureID column of the <see cref="SerialNumbers">SerialNumbers</see> table.
		/// </summary>
		public SourceColumn NomenclatureID
		{
			get
			{
				return this.nomenclatureId;
			}
		}

		/// <summary>
		/// Gets the SortOrder column of the <see cref="SerialNumbers">SerialNumbers</see> table.
		/// </summary>
		public SourceColumn SortOrder
		{
			get
			{
				return this.sortOrder;
			}
		}

		/// <summary>
		/// Gets the Number column of the <see cref="SerialNumbers">SerialNumbers</see> table.
		/// </summary>
		public SourceColumn Number
		{
			get
			{
				return this.number;
			}
		}

		/// <summary>
		/// Gets the Comment column of the <see cref="SerialNumbers">SerialNumbers</see> table.
		/// </summary>
		public SourceColumn Comment
		{
			get
			{
				return this.comment;
			}
		}

		/// <summary>
		/// Gets the Stock column of the <see cref="SerialNumbers">SerialNumbers</see> table.
		/// </summary>
		public SourceColumn Stock
		{
			get
			{
				return this.stock;
			}
		}

		#endregion
	}
}
