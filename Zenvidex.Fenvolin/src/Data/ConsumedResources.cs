/*
 * Loads and stores consumed-stock entries for one calculation document. The class declares a long
 * parameter CalculatedSpecificationID that defaults to -1 and reads from the ConsumedResources
 * view. Created sets the insert, update and delete statements once, after the base setup.
 * BuildQuery narrows the base select to rows whose ClSpecificationID equals a long parameter. The
 * PropertyDef getters let callers reach the column definitions of the entry fields by name.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin;


namespace Zenvidex.Fenvolin.Data
{
	#region ConsumedResources
	/// <summary>
	/// Запасы, затраченные на создание расчетного документа.
	/// </summary>
	[Param("CalculatedSpecificationID", ParamType.LongInt, -1)]
	[DataSource(Zenvidex.Fenvolin.QB.Views.ConsumedResources)]
	[ComVisible(false)]
	[Caption("Vogbit_ConsumedResources_ConsumedResources")]
	public class ConsumedResources : BaseObjectList<ConsumedResource>, IConsumedResources
	{
		#region Constructor
		
		#pragma warning disable 168
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ConsumedResources() : base ()
		{
		}
		#pragma warning restore 168
		#endregion
		
		
		#region Properties
		
		#region ClSpecificationID
		/// <summary>
		/// Like every PropertyDef getter below, it looks the definition up in PropertyDefs by a
		/// string-table key on each call; nothing is cached. An unknown key fails however the
		/// PropertyDefs indexer handles a missing name.
		/// </summary>
		public PropertyDef ClSpecificationID 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[StringTable.Get(34810)];
			}
		}
		#endregion

		#region NomenclatureID
		public PropertyDef NomenclatureID 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Same string-table key that ConsumedResource passes to its serial-number and
				// batch lookup lists.
				return PropertyDefs[StringTable.Get(32472)];
			}
		}
		#endregion

		#region NomenclatureNotation
		public PropertyDef NomenclatureNotation 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[StringTable.Get(32620)];
			}
		}
		#endregion

		#region NomenclatureName
		public PropertyDef NomenclatureName 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[StringTable.Get(32664)];
			}
		}
		#endregion

		#region SerialNumberID
		public PropertyDef SerialNumberID 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[StringTable.Get(32588)];
			}
		}
		#endregion

		#region SerialNumber
		public PropertyDef SerialNumber 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[StringTable.Get(32906)];
			}
		}
		#endregion

		#region SerialNumberComment
		public PropertyDef SerialNumberComment 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[StringTable.Get(32934)];
			}
		}
		#endregion

		#region NomenclatureBatchID
		public PropertyDef NomenclatureBatchID 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[StringTable.Get(32546)];
			}
		}
		#endregion

		#region BatchNumber
		public PropertyDef BatchNumber 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[StringTable.Get(32852)];
			}
		}
		#endregion

		#region BatchComment
		public PropertyDef BatchComment 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[StringTable.Get(32878)];
			}
		}
		#endregion

		#region Quantity
		public PropertyDef Quantity 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[StringTable.Get(32526)];
			}
		}
		#endregion

		#region MeasureID
		public PropertyDef MeasureID 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[StringTable.Get(32504)];
			}
		}
		#endregion

		#region MeasureNotation
		public PropertyDef MeasureNotation 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return PropertyDefs[StringTable.Get(32700)];
			}
		}
		#endregion
					
		#endregion

		#region Methods
		
		#region Created
		/// <summary>
		/// Overrides the base setup: base.Created runs first, so statements it may assign are
		/// replaced, not kept. The three statements come from the string table and are set once per
		/// list instance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			base.Created();
			InsertSQL = StringTable.Get(72534);
			UpdateSQL = StringTable.Get(72822);
			DeleteSQL = StringTable.Get(73110);
		}
		#endregion

		#region BuildQuery
		/// <summary>
		/// Adds the document filter to the select built by the base class. The base call has to
		/// come first, since the filter is attached to its FirstQuery and From entries.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			base.BuildQuery();
			SelectQuery selectStatement = SelectSqlQuery.FirstQuery;
			// The source is found by this list's own alias. The cast throws InvalidCastException
			// if the entry under that alias is not the ConsumedResources view type.
			Zenvidex.Fenvolin.QB.Schema.Views.ConsumedResources consumedResources = (Zenvidex.Fenvolin.QB.Schema.Views.ConsumedResources)selectStatement.From[DataSourceAlias()];
			// Adds an equality condition on the view's ClSpecificationID column and registers a
			// long parameter under a string-table name. A list for one document therefore returns
			// only that document's entries.
			selectStatement.Where.EqualTo(consumedResources.ClSpecificationID, SelectSqlQuery.Parameters.Add(StringTable.Get(72480), PropertyType.LongInt));
		}
		#endregion
		#endregion
	}
	
	#endregion
}
