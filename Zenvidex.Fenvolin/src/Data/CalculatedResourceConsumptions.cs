/*
 * Lists the consumption rows of one calculated specification, read from the CLMaterialConsumptions
 * view and written through three stored procedures. The CalculatedSpecificationID parameter,
 * declared with a default of -1, drives both directions. BuildQuery filters the select on it, and
 * each new row copies it during initialization. The property definition getters give typed, named
 * access to the column definitions of the row class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin;

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Список матерьиалов расхода.
	/// </summary>
	[ComVisible(false)]
	[Caption("Fenvolin_LangId_MaterialConsumptions")]
	[ObjectType(SystemObjectTypes.CalculatedResourceConsumptions)]
	[DataSource(Zenvidex.Fenvolin.QB.Views.CLMaterialConsumptions)]
	[Param("CalculatedSpecificationID", ParamType.LongInt, -1)]
	public sealed class CalculatedResourceConsumptions : BaseObjectList<CalculatedResourceConsumption>, ICalculatedResourceConsumptions
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Created()
		{
			base.Created();
			this.InsertSQL = "exec Fenvolin.Data.CalculatedResourceConsumption_INS @Result = @Result out";
			this.UpdateSQL = "exec Fenvolin.Data.CalculatedResourceConsumption_UPD @Result = @Result out";
			this.DeleteSQL = "exec Fenvolin.Data.CalculatedResourceConsumption_DEL @Result = @Result out";
		}

		/// <summary>
		/// The base builds the select over the data source first, and only then is the filter added
		/// to it. For example, with CalculatedSpecificationID 42 only rows whose ClSpecificationID
		/// is 42 load; at the default -1, only rows stored with -1 would match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildQuery()
		{
			base.BuildQuery();
			// The filter goes on the first select of the query only.
			SelectQuery selectQuery = this.SelectSqlQuery.FirstQuery;
			// The query parameter is a LongInt that shares its name with the list's declared
			// Param.
			QueryParameter queryParameter = this.SelectSqlQuery.Parameters.Add("CalculatedSpecificationID", PropertyType.LongInt);
			// The column is resolved through the data source alias, so the condition targets the
			// view's ClSpecificationID column. That is the same column the row class marks as a
			// key and fills on new rows.
			selectQuery.Where.EqualTo(selectQuery.From[this.DataSourceAlias()].Columns["ClSpecificationID"], queryParameter);
		}

		/// <summary>
		/// ClSpecificationID
		/// </summary>
		public FieldPropertyDef ClSpecificationID
		{
			// Each getter looks up a definition by name in PropertyDefs and casts it to
			// FieldPropertyDef. The key must match the property spelled in the row class, and
			// renaming a row property means changing the string here as well.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["ClSpecificationID"];
			}
		}
		/// <summary>
		/// NomenclatureID
		/// </summary>
		public FieldPropertyDef NomenclatureID
		{
			// The key follows the row property name NomenclatureID, not the NomenclatureId column
			// name given in the row's FieldName attribute.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["NomenclatureID"];
			}
		}
		/// <summary>
		/// MeasureID
		/// </summary>
		public FieldPropertyDef MeasureID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["MeasureID"];
			}
		}
		/// <summary>
		/// Количество
		/// </summary>
		public FieldPropertyDef Quantity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["Quantity"];
			}
		}
		/// <summary>
		/// ResourceMeasureID
		/// </summary>
		public FieldPropertyDef ResourceMeasureID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["ResourceMeasureID"];
			}
		}
		/// <summary>
		/// ResourceQuantity
		/// </summary>
		public FieldPropertyDef ResourceQuantity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["ResourceQuantity"];
			}
		}
		/// <summary>
		/// NomenclatureBatchID
		/// </summary>
		public FieldPropertyDef NomenclatureBatchID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["NomenclatureBatchID"];
			}
		}
		/// <summary>
		/// SerialNumberID
		/// </summary>
		public FieldPropertyDef SerialNumberID
		{
			// As with the other lookups, this returns the definition of the ID column only; the
			// mapped display columns have their own getters below.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["SerialNumberID"];
			}
		}
		/// <summary>
		/// Comment.
		/// </summary>
		public FieldPropertyDef Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["Comment"];
			}
		}
		/// <summary>
		/// NomenclatureNotation
		/// </summary>
		public FieldPropertyDef NomenclatureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["NomenclatureNotation"];
			}
		}
		/// <summary>
		/// NomenclatureName
		/// </summary>
		public FieldPropertyDef NomenclatureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["NomenclatureName"];
			}
		}
		/// <summary>
		/// MeasureNotation
		/// </summary>
		public FieldPropertyDef MeasureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["MeasureNotation"];
			}
		}
		/// <summary>
		/// Имя измерения
		/// </summary>
		public FieldPropertyDef MeasureName
		{
			// MeasureName and MeasureNotation have definitions here even though no lookup in the
			// row class fills them.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["MeasureName"];
			}
		}
		/// <summary>
		/// ResourceMeasureNotation
		/// </summary>
		public FieldPropertyDef ResourceMeasureNotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["ResourceMeasureNotation"];
			}
		}
		/// <summary>
		/// ResourceMeasureName
		/// </summary>
		public FieldPropertyDef ResourceMeasureName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["ResourceMeasureName"];
			}
		}
		/// <summary>
		/// BatchNumber
		/// </summary>
		public FieldPropertyDef BatchNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["BatchNumber"];
			}
		}
		/// <summary>
		/// BatchComment
		/// </summary>
		public FieldPropertyDef BatchComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["BatchComment"];
			}
		}
		/// <summary>
		/// SerialNumber
		/// </summary>
		public FieldPropertyDef SerialNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["SerialNumber"];
			}
		}
		/// <summary>
		/// SerialNumberComment
		/// </summary>
		public FieldPropertyDef SerialNumberComment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 
					(FieldPropertyDef)this.PropertyDefs["SerialNumberComment"];
			}
		}
	}
}
