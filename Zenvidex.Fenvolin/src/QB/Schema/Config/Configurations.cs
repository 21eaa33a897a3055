/*
 * Describes the Configurations table to the query builder with three columns: an Identifier ID and
 * the Text columns Notation and Comment. The constructor hands the owning query and alias to
 * TableBase, registers the columns in order with AddColumn and keeps the results in readonly
 * fields for the getters.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Config
{
	using Zenvidex.Fenvolin;
	using Zenvidex.Fenvolin.Data;

	#pragma warning disable 1591

	/// <summary>
	/// Represents a Configurations table which can be put to SqlQuery in From expressions.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class Configurations : TableBase
	{
		#region Class Fields
		
		private readonly SourceColumn id;
		private readonly SourceColumn notation;
		private readonly SourceColumn comment;
		#endregion

		#region Constructors
		
		/// <summary>
		/// Initialize an instance of the <see cref="Configurations">Configurations</see> class.
		/// </summary>
		/// <param name="owner">There is an instance of the <see cref="SelectQueryBase">SelectQueryBase</see> class to which the <see cref="TableBase">TableBase</see> belong.</param>
		/// <param name="alias">The alias of the <see cref="TableBase">TableBase</see> instance.</param>
		public Configurations(SelectQueryBase owner, string alias)
			:base(owner, alias)
		{
			// ID is the only Identifier column here; the DetailFormConfigurations table has a
			// ConfigurationID column of this same type.
			this.id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.notation = AddColumn("Notation", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.comment = AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
		}
		#endregion

		#region Public Properties
		
		/// <summary>
		/// Gets the ID column of the <see cref="Configurations">Configurations</see> table.
		/// </summary>
		public SourceColumn ID
		{
			// Returns the stored handle; this class adds all its columns in the constructor and
			// none afterwards.
			get
			{
				return this.id;
			}
		}

		/// <summary>
		/// Gets the Notation column of the <see cref="Configurations">Configurations</see> table.
		/// </summary>
		public SourceColumn Notation
		{
			get
			{
				return this.notation;
			}
		}

		/// <summary>
		/// Gets the Comment column of the <see cref="Configurations">Configurations</see> table.
		/// </summary>
		public SourceColumn Comment
		{
			get
			{
				return this.comment;
			}
		}

		#endregion
	}
}
