/*
 * Describes the TranslationCoefficient table for the query builder as five columns: a row ID, an
 * ObjectID, two measure IDs and a Float coefficient. The constructor passes owner and alias to
 * TableBase, then registers the columns with AddColumn and stores each result in a readonly field
 * that a matching property returns.
 */
namespace Zenvidex.Fenvolin.QB.Schema.General
{
	using Zenvidex.Fenvolin;
	using Zenvidex.Fenvolin.Data;

	#pragma warning disable 1591

	/// <summary>
	/// Represents a TranslationCoefficient table which can be put to SqlQuery in From expressions.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class TranslationCoefficient : TableBase
	{
		#region Class Fields
		
		/// <summary>
		/// These fields are assigned only in the constructor; they are readonly and never replaced.
		/// </summary>
		private readonly SourceColumn id;
		private readonly SourceColumn objectId;
		private readonly SourceColumn inMeasureId;
		private readonly SourceColumn toMeasureId;
		private readonly SourceColumn coefficient;
		#endregion

		#region Constructors
		
		/// <summary>
		/// Initialize an instance of the <see cref="TranslationCoefficient">TranslationCoefficient</see> class.
		/// </summary>
		/// <param name="owner">There is an instance of the <see cref="SelectQueryBase">SelectQueryBase</see> class to which the <see cref="TableBase">TableBase</see> belong.</param>
		/// <param name="alias">The alias of the <see cref="TableBase">TableBase</see> instance.</param>
		public TranslationCoefficient(SelectQueryBase owner, string alias)
			:base(owner, alias)
		{
			this.id = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.objectId = AddColumn("ObjectID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// InMeasureID and ToMeasureID are separate Identifier columns of the same type, and
			// this class gives them no direction beyond their names.
			this.inMeasureId = AddColumn("InMeasureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.toMeasureId = AddColumn("ToMeasureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// Coefficient is Float, so it can hold fractional factors such as 0.5 as well as large
			// ones such as 1000.0.
			this.coefficient = AddColumn("Coefficient", Zenvidex.Fenvolin.Data.PropertyType.Float);
		}
		#endregion

		#region Public Properties
		
		/// <summary>
		/// Gets the ID column of the <see cref="TranslationCoefficient">TranslationCoefficient</see> table.
		/// </summary>
		public SourceColumn ID
		{
			// The getter returns the handle stored by the constructor, never a new column.
			get
			{
				return this.id;
			}
		}

		/// <summary>
		/// Gets the ObjectID column of the <see cref="TranslationCoefficient">TranslationCoefficient</see> table.
		/// </summary>
		public SourceColumn ObjectID
		{
			get
			{
				return this.objectId;
			}
		}

		/// <summary>
		/// Gets the InMeasureID column of the <see cref="TranslationCoefficient">TranslationCoefficient</see> table.
		/// </summary>
		public SourceColumn InMeasureID
		{
			get
			{
				return this.inMeasureId;
			}
		}

		/// <summary>
		/// Gets the ToMeasureID column of the <see cref="TranslationCoefficient">TranslationCoefficient</see> table.
		/// </summary>
		public SourceColumn ToMeasureID
		{
			get
			{
				return this.toMeasureId;
			}
		}

		/// <summary>
		/// Gets the Coefficient column of the <see cref="TranslationCoefficient">TranslationCoefficient</see> table.
		/// </summary>
		public SourceColumn Coefficient
		{
			get
			{
				return this.coefficient;
			}
		}

		#endregion
	}
}
