/*
 * Describes the DetailFormConfigurations table, in which each row carries a DetailFormID, a
 * ConfigurationID and a SortOrder beside its own ID. The constructor passes owner and alias to
 * TableBase, then registers the four columns with AddColumn and keeps each handle in a readonly
 * field that a property returns.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Config
{
	using Zenvidex.Fenvolin;
	using Zenvidex.Fenvolin.Data;

	#pragma warning disable 1591

	/// <summary>
	/// Represents a DetailFormConfigurations table which can be put to SqlQuery in From expressions.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class DetailFormConfigurations : TableBase
	{
		#region Class Fields
		
		private readonly SourceColumn id;
		private readonly SourceColumn detailFormId;
		private readonly SourceColumn configurationId;
		private readonly SourceColumn sortOrder;
		#endregion

		#region Constructors
		
		/// <summary>
		/// Initialize an instance of the <see cref="DetailFormConfigurations">DetailFormConfigurations</see> class.
		/// </summary>
		/// <param name="owner">There is an instance of the <see cref="SelectQueryBase">SelectQueryBase</see> class to which the <see cref="TableBase">TableBase</see> belong.</param>
		/// <param name="alias">The alias of the <see cref="TableBase">TableBase</see> instance.</param>
		public DetailFormConfigurations(SelectQueryBase owner, string alias)
			:base(owner, alias)
		{
			this.id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// DetailFormID and ConfigurationID are Identifier columns, the same type as the ID
			// columns of the DetailForms and Configurations tables, so a query can relate rows of
			// all three tables.
			this.detailFormId = AddColumn("DetailFormID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.configurationId = AddColumn("ConfigurationID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// SortOrder is Integer, the same type SortOrder has in the SerialNumbers and
			// TreeObjects tables.
			this.sortOrder = AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
		}
		#endregion

		#region Public Properties
		
		/// <summary>
		/// Gets the ID column of the <see cref="DetailFormConfigurations">DetailFormConfigurations</see> table.
		/// </summary>
		public SourceColumn ID
		{
			// The getter only returns the handle created in the constructor.
			get
			{
				return this.id;
			}
		}

		/// <summary>
		/// Gets the DetailFormID column of the <see cref="DetailFormConfigurations">DetailFormConfigurations</see> table.
		/// </summary>
		public SourceColumn DetailFormID
		{
			get
			{
				return this.detailFormId;
			}
		}

		/// <summary>
		/// Gets the ConfigurationID column of the <see cref="DetailFormConfigurations">DetailFormConfigurations</see> table.
		/// </summary>
		public SourceColumn ConfigurationID
		{
			get
			{
				return this.configurationId;
			}
		}

		/// <summary>
		/// Gets the SortOrder column of the <see cref="DetailFormConfigurations">DetailFormConfigurations</see> table.
		/// </summary>
		public SourceColumn SortOrder
		{
			get
			{
				return this.sortOrder;
			}
		}

		#endregion
	}
}
