/*
 * Describes a query-builder view of resources consumed under a component specification. Each row
 * ties a ClSpecificationID to a nomenclature item, a serial number, a batch, a quantity and a unit
 * of measure. For nomenclature, serial number, batch and measure the view carries the identifier
 * together with its text fields. A query can therefore filter by an identifier and show notation,
 * name, number or comment without adding those related views itself. The constructor registers
 * fifteen columns on the aliased view, and each property returns its stored SourceColumn
 * unchanged.
 */
using System;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// View: Состав расходных ресурсов
	/// <para>
	/// <para>Используемые таблицы:
	/// <code>qb_ClSpecifications</code>,
	/// <code>qb_Numerators</code>.
	/// </para>
	/// <para>Используемые представления:
	/// <code>Nomenclature</code>,
	/// <code>SerialNumbers</code>,
	/// <code>NomenclatureBatches</code>,
	/// <code>Measures</code>.
	/// </para>
	/// </para>
	/// <para>
	/// <code>[Comment("Состав расходных ресурсов")]</code>
	/// <para>Scheme C#:
	/// <code>Source.AddView&lt;ConsumedResources&gt;()</code>
	/// </para>
	/// <para>Scheme SQL:
	/// <code>[qb].[ConsumedResources]</code>
	/// </para>
	/// <para>Spec: 
	/// <code>CL.1.7.51</code>
	/// </para>
	/// <para>
	/// <list type="bullet">
	/// <item>Файл C#:
	/// <code>Data/QB/SDB/Schema/Zenvidex.Fenvolin.QB.Schema.Views/ConsumedResources.cs</code></item>
	/// <item>Файл SQL:
	/// <code>Data/QB/SDB/Schema/Types/Scheme/Views/qb/ConsumedResources.sql</code></item>
	/// </list>
	/// </para>
	/// </para>
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[ViewId(Zenvidex.Fenvolin.QB.Views.ConsumedResources)]
	public sealed class ConsumedResources : ViewBase
	{
		/// <summary>
		/// Direct calls produce an Obsolete warning; the supported route is
		/// From.AddView&lt;T&gt;(alias), which supplies the owning query and alias passed on to
		/// ViewBase here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public ConsumedResources(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// Called ahead of all column registration; keep it as the first statement of the
			// constructor when columns are added or reordered.
			Zenvidex.Fenvolin.Data.Helper.EnsureDefine();

			// Seven of the fifteen columns are Identifier, seven are Text and one, Quantity, is
			// Float; the name strings match the schema names in the property comments.
			this.idColumn = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// ClSpecificationID is the only column that links a row to its component
			// specification, so grouping or filtering by specification goes through this column.
			this.clSpecificationIdColumn = AddColumn("ClSpecificationID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// NomenclatureID is followed by its notation and name, giving the key and the display
			// text of the item side by side.
			this.nomenclatureIdColumn = AddColumn("NomenclatureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.nomenclatureNotationColumn = AddColumn("NomenclatureNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.nomenclatureNameColumn = AddColumn("NomenclatureName", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// The serial number is exposed three ways: its identifier, the number as text and a
			// comment, so equality tests should use SerialNumberID rather than the text.
			this.serialNumberIdColumn = AddColumn("SerialNumberID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.serialNumberColumn = AddColumn("SerialNumber", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.serialNumberCommentColumn = AddColumn("SerialNumberComment", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// The batch follows the same pattern as the serial number: identifier first, then
			// number and comment as Text.
			this.nomenclatureBatchIdColumn = AddColumn("NomenclatureBatchID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.batchNumberColumn = AddColumn("BatchNumber", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.batchCommentColumn = AddColumn("BatchComment", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// Quantity is the only numeric value in this view and is registered as Float, so
			// fractional amounts are kept rather than truncated.
			this.quantityColumn = AddColumn("Quantity", Zenvidex.Fenvolin.Data.PropertyType.Float);
			// The measure columns close the list: identifier, notation and name of the unit in
			// which Quantity is expressed.
			this.measureIdColumn = AddColumn("MeasureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.measureNotationColumn = AddColumn("MeasureNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.measureNameColumn = AddColumn("MeasureName", Zenvidex.Fenvolin.Data.PropertyType.Text);
		}

		/// <summary>
		/// Each field below is readonly and set only in the constructor, so a property read before
		/// or after query building yields the same column object.
		/// </summary>
		private readonly SourceColumn idColumn;
		/// <summary>
		/// Столбец: Идентификатор
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[ID]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.idColumn;
			}
		}

		/// <summary>
		/// Backing field for ClSpecificationID; the key to filter on when listing what one
		/// specification consumes.
		/// </summary>
		private readonly SourceColumn clSpecificationIdColumn;
		/// <summary>
		/// Столбец: Идентификатор спецификации составных частей
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[ClSpecificationID]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn ClSpecificationID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.clSpecificationIdColumn;
			}
		}

		private readonly SourceColumn nomenclatureIdColumn;
		/// <summary>
		/// Столбец: Идентификатор номенклатуры составной части
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[NomenclatureID]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn NomenclatureID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.nomenclatureIdColumn;
			}
		}

		private readonly SourceColumn nomenclatureNotationColumn;
		/// <summary>
		/// Столбец: Обозначение номенклатуры
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[NomenclatureNotation]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn NomenclatureNotation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.nomenclatureNotationColumn;
			}
		}

		private readonly SourceColumn nomenclatureNameColumn;
		/// <summary>
		/// Столбец: Наименование номенклатуры
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[NomenclatureName]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn NomenclatureName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.nomenclatureNameColumn;
			}
		}

		/// <summary>
		/// Backing field for the serial number identifier; paired with serialNumberColumn and
		/// serialNumberCommentColumn.
		/// </summary>
		private readonly SourceColumn serialNumberIdColumn;
		/// <summary>
		/// Столбец: Идентификатор серийного номера
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[SerialNumberID]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn SerialNumberID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.serialNumberIdColumn;
			}
		}

		private readonly SourceColumn serialNumberColumn;
		/// <summary>
		/// Столбец: Серийный номер
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[SerialNumber]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn SerialNumber
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.serialNumberColumn;
			}
		}

		private readonly SourceColumn serialNumberCommentColumn;
		/// <summary>
		/// Столбец: Комментарий к серийному номеру
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[SerialNumberComment]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn SerialNumberComment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.serialNumberCommentColumn;
			}
		}

		/// <summary>
		/// Backing field for the batch identifier; paired with batchNumberColumn and
		/// batchCommentColumn.
		/// </summary>
		private readonly SourceColumn nomenclatureBatchIdColumn;
		/// <summary>
		/// Столбец: Идентификатор партии номенклатуры
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[NomenclatureBatchID]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn NomenclatureBatchID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.nomenclatureBatchIdColumn;
			}
		}

		private readonly SourceColumn batchNumberColumn;
		/// <summary>
		/// Столбец: Номер партии
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[BatchNumber]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn BatchNumber
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.batchNumberColumn;
			}
		}

		private readonly SourceColumn batchCommentColumn;
		/// <summary>
		/// Столбец: Комментарий к партии
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[BatchComment]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn BatchComment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.batchCommentColumn;
			}
		}

		/// <summary>
		/// Backing field for the Float quantity column; aggregates such as sums over a
		/// specification are built from this reference.
		/// </summary>
		private readonly SourceColumn quantityColumn;
		/// <summary>
		/// Столбец: Количество
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[Quantity]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn Quantity
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.quantityColumn;
			}
		}

		/// <summary>
		/// Backing field for MeasureID; this view registers the unit identifier, unlike
		/// ConsumerAccountingSpecification, which exposes only unit text.
		/// </summary>
		private readonly SourceColumn measureIdColumn;
		/// <summary>
		/// Столбец: Идентификатор ед. измерения номенклатуры
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[MeasureID]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn MeasureID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.measureIdColumn;
			}
		}

		private readonly SourceColumn measureNotationColumn;
		/// <summary>
		/// Столбец: Обозначение ед. измерения номенклатуры
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[MeasureNotation]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn MeasureNotation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.measureNotationColumn;
			}
		}

		private readonly SourceColumn measureNameColumn;
		/// <summary>
		/// Столбец: Наименование ед. измерения номенклатуры
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumedResources].[MeasureName]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn MeasureName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Returns the stored reference; no new column is created per call, so repeated
				// reads are interchangeable in expressions.
				return this.measureNameColumn;
			}
		}

	}
}
