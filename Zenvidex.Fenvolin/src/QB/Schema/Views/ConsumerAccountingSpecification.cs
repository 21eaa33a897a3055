/*
 * Describes a query-builder view of consumer accounting specification lines. Each line belongs to
 * an accounting document (AccDocID), has a position (SortOrder) and names a nomenclature item with
 * quantity, sum and comment. A line also carries its registration card (identifier, number,
 * comment, cost and a closed flag), unit text, batch and serial text, and a counterparty type and
 * identifier. The constructor registers twenty-two columns on the aliased view and stores each
 * SourceColumn in a readonly field that a property returns unchanged. Unlike ConsumedResources,
 * measure, batch and serial number appear here only as text, with no identifier columns.
 */
using System;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// View: Учетные данные спецификации потребителя
	/// <para>
	/// <para>Используемые таблицы:
	/// <code>qb_ConsumerAccountingSpecifications</code>.
	/// </para>
	/// <para>Используемые представления:
	/// <code>Nomenclature</code>,
	/// <code>Measures</code>,
	/// <code>RegCards</code>,
	/// <code>SerialNumbers</code>,
	/// <code>NomenclatureBatches</code>,
	/// <code>Counteragents</code>,
	/// <code>Employees</code>.
	/// </para>
	/// </para>
	/// <para>
	/// <code>[Comment("Учетные данные спецификации потребителя")]</code>
	/// <para>Scheme C#:
	/// <code>Source.AddView&lt;ConsumerAccountingSpecification&gt;()</code>
	/// </para>
	/// <para>Scheme SQL:
	/// <code>[qb].[ConsumerAccountingSpecification]</code>
	/// </para>
	/// <para>Spec: 
	/// <code>QB.1.4.15a</code>
	/// </para>
	/// <para>
	/// <list type="bullet">
	/// <item>Файл C#:
	/// <code>Data/QB/SDB/Schema/Zenvidex.Fenvolin.QB.Schema.Views/ConsumerAccountingSpecification.cs</code></item>
	/// <item>Файл SQL:
	/// <code>Data/QB/SDB/Schema/Types/Scheme/Views/qb/ConsumerAccountingSpecification.sql</code></item>
	/// </list>
	/// </para>
	/// </para>
	/// </summary>
	[ViewId(Zenvidex.Fenvolin.QB.Views.ConsumerAccountingSpecification)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class ConsumerAccountingSpecification : ViewBase
	{
		/// <summary>
		/// Direct construction raises an Obsolete warning; From.AddView&lt;T&gt;(alias) is the
		/// route that passes in the owning query and alias forwarded to ViewBase.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
		public ConsumerAccountingSpecification(SelectQueryBase owner, string alias)
			: base(owner, alias)
		{
			// Precedes every AddColumn call; new columns belong after this statement.
			Zenvidex.Fenvolin.Data.Helper.EnsureDefine();

			// The name strings match the schema names in the property comments; types mix
			// Identifier, Integer, Text, Float and Boolean, and each column keeps the type chosen
			// here.
			this.idColumn = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// AccDocID groups lines by document, so selecting one document's lines means filtering
			// on this column.
			this.accDocIdColumn = AddColumn("AccDocID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			// SortOrder is the only Integer column; ordering a document's lines by it gives their
			// position within that document.
			this.sortOrderColumn = AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
			this.nomenclatureIdColumn = AddColumn("NomenclatureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.nomenclatureNotationColumn = AddColumn("NomenclatureNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.nomenclatureNameColumn = AddColumn("NomenclatureName", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// Quantity, Sum and later RegCardCost are the three Float columns, so all monetary and
			// amount values are fractional.
			this.quantityColumn = AddColumn("Quantity", Zenvidex.Fenvolin.Data.PropertyType.Float);
			this.sumColumn = AddColumn("Sum", Zenvidex.Fenvolin.Data.PropertyType.Float);
			this.commentColumn = AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// The registration card block: identifier, number, comment and cost, with its closed
			// flag registered separately further down.
			this.regCardIdColumn = AddColumn("RegCardID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
			this.regCardNumberColumn = AddColumn("RegCardNumber", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.regCardCommentColumn = AddColumn("RegCardComment", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.regCardCostColumn = AddColumn("RegCardCost", Zenvidex.Fenvolin.Data.PropertyType.Float);
			// Only notation and name of the unit are registered; no MeasureID column exists in
			// this view, so the unit can be filtered only by text.
			this.measureNotationColumn = AddColumn("MeasureNotation", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.measureNameColumn = AddColumn("MeasureName", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// Batch and serial number are likewise exposed as text and comment only, without
			// identifier columns.
			this.batchNumberColumn = AddColumn("BatchNumber", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.batchCommentColumn = AddColumn("BatchComment", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.serialNumberColumn = AddColumn("SerialNumber", Zenvidex.Fenvolin.Data.PropertyType.Text);
			this.serialNumberCommentColumn = AddColumn("SerialNumberComment", Zenvidex.Fenvolin.Data.PropertyType.Text);
			// RegCardClosed is a Boolean flag about the registration card, registered after the
			// batch and serial columns rather than with the card block.
			this.regCardClosedColumn = AddColumn("RegCardClosed", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
			// CounteragentType is registered as Boolean, so in queries it holds a two-valued flag
			// and is compared as a boolean, not as a code or identifier.
			this.counteragentTypeColumn = AddColumn("CounteragentType", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
			// The last column; CounteragentID identifies the counterparty and is used together
			// with CounteragentType.
			this.counteragentIdColumn = AddColumn("CounteragentID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
		}

		/// <summary>
		/// Each field is readonly and set once in the constructor, so every property returns the
		/// same SourceColumn for the life of this aliased view.
		/// </summary>
		private readonly SourceColumn idColumn;
		/// <summary>
		/// Столбец: Идентификатор
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[ID]</code>.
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
		/// Backing field for the document key; joins from a document to its lines go through this
		/// reference.
		/// </summary>
		private readonly SourceColumn accDocIdColumn;
		/// <summary>
		/// Столбец: Идентификатор документа учета расходов
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[AccDocID]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn AccDocID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.accDocIdColumn;
			}
		}

		/// <summary>
		/// Backing field for the Integer SortOrder column used to order lines within one document.
		/// </summary>
		private readonly SourceColumn sortOrderColumn;
		/// <summary>
		/// Столбец: Порядковый номер
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[SortOrder]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn SortOrder
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.sortOrderColumn;
			}
		}

		private readonly SourceColumn nomenclatureIdColumn;
		/// <summary>
		/// Столбец: Идентификатор номенклатуры
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[NomenclatureID]</code>.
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
		/// <code>[qb].[ConsumerAccountingSpecification].[NomenclatureNotation]</code>.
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
		/// <code>[qb].[ConsumerAccountingSpecification].[NomenclatureName]</code>.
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

		private readonly SourceColumn quantityColumn;
		/// <summary>
		/// Столбец: Количество
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[Quantity]</code>.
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
		/// Backing field for Sum, a Float column kept apart from RegCardCost, which is the card's
		/// own cost.
		/// </summary>
		private readonly SourceColumn sumColumn;
		/// <summary>
		/// Столбец: Сумма
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[Sum]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn Sum
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.sumColumn;
			}
		}

		private readonly SourceColumn commentColumn;
		/// <summary>
		/// Столбец: Комментарий
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[Comment]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.commentColumn;
			}
		}

		/// <summary>
		/// Backing field for the card identifier; RegCardNumber, RegCardComment and RegCardCost
		/// give the card's number, comment and cost beside it.
		/// </summary>
		private readonly SourceColumn regCardIdColumn;
		/// <summary>
		/// Столбец: Идентификатор учетной карты
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[RegCardID]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn RegCardID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.regCardIdColumn;
			}
		}

		private readonly SourceColumn regCardNumberColumn;
		/// <summary>
		/// Столбец: Номер учетной карты
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[RegCardNumber]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn RegCardNumber
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.regCardNumberColumn;
			}
		}

		private readonly SourceColumn regCardCommentColumn;
		/// <summary>
		/// Столбец: Комментарий к учетной карте
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[RegCardComment]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn RegCardComment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.regCardCommentColumn;
			}
		}

		private readonly SourceColumn regCardCostColumn;
		/// <summary>
		/// Столбец: Стоимость
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[RegCardCost]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn RegCardCost
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.regCardCostColumn;
			}
		}

		/// <summary>
		/// Backing field for the unit notation; there is no unit identifier field in this class.
		/// </summary>
		private readonly SourceColumn measureNotationColumn;
		/// <summary>
		/// Столбец: Обозначение ед. измерения номенклатуры
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[MeasureNotation]</code>.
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
		/// <code>[qb].[ConsumerAccountingSpecification].[MeasureName]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn MeasureName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.measureNameColumn;
			}
		}

		private readonly SourceColumn batchNumberColumn;
		/// <summary>
		/// Столбец: Номер партии
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[BatchNumber]</code>.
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
		/// <code>[qb].[ConsumerAccountingSpecification].[BatchComment]</code>.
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

		private readonly SourceColumn serialNumberColumn;
		/// <summary>
		/// Столбец: Серийный номер
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[SerialNumber]</code>.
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
		/// <code>[qb].[ConsumerAccountingSpecification].[SerialNumberComment]</code>.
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
		/// Backing field for the Boolean RegCardClosed column.
		/// </summary>
		private readonly SourceColumn regCardClosedColumn;
		/// <summary>
		/// Столбец: Признак использованного средства учета
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[RegCardClosed]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn RegCardClosed
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.regCardClosedColumn;
			}
		}

		/// <summary>
		/// Backing field for the Boolean CounteragentType column.
		/// </summary>
		private readonly SourceColumn counteragentTypeColumn;
		/// <summary>
		/// Столбец: Тип контрагента, принявшего разборку
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[CounteragentType]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn CounteragentType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.counteragentTypeColumn;
			}
		}

		private readonly SourceColumn counteragentIdColumn;
		/// <summary>
		/// Столбец: Контрагент-получатель
		/// <para>
		/// <para>Схема:
		/// <code>[qb].[ConsumerAccountingSpecification].[CounteragentID]</code>.
		/// </para>
		/// </para>
		/// </summary>
		public SourceColumn CounteragentID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Returns the stored reference only; nothing is computed or registered per call,
				// so the value is stable across reads.
				return this.counteragentIdColumn;
			}
		}

	}
}
