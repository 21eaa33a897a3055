/*
 * Maps one query-builder view onto typed source columns so that a select query can refer to its
 * fields. The constructor receives the owning query and an alias. It registers every view column
 * through the base class's AddColumn and keeps each returned SourceColumn in a readonly field. The
 * getters then hand those same objects back to callers. Each column is declared with a
 * PropertyType (Identifier, Integer, Text or Float) that fixes its type in the query. Because the
 * fields are assigned only in the constructor, construction must finish before any getter returns
 * a column.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
	/// <summary>
	/// Представление: запланированные материальные ресурсы
	/// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.BasePlannedMaterialResources)]
    [ComVisible(false)]
    public sealed class BasePlannedMaterialResources : ViewBase
    {

        /// <summary>
        /// Each field holds the SourceColumn that AddColumn returned for one view column. They are
        /// readonly, so each is set once in the constructor, and every later access returns that
        /// same instance for the life of this view object.
        /// </summary>
        private readonly SourceColumn id;
        private readonly SourceColumn plannedMaterialResourceId;
        /// <summary>
        /// The planned and the finished resource identifiers are separate Identifier columns, so a
        /// query can filter or join on either one independently.
        /// </summary>
        private readonly SourceColumn finishedMaterialResourceId;
        private readonly SourceColumn objectId;
        /// <summary>
        /// This is the only Integer column in the view. It ranks a record only among records that
        /// share the same objectId, so it is usually used together with objectId.
        /// </summary>
        private readonly SourceColumn sortOrder;
        private readonly SourceColumn linkTypeId;
        private readonly SourceColumn linkTypeNotation;
        private readonly SourceColumn linkTypeComment;
        /// <summary>
        /// This field is named like an identifier but is registered as Text below, not as
        /// Identifier.
        /// </summary>
        private readonly SourceColumn linkTypeUid;
        private readonly SourceColumn nomenclatureId;
        private readonly SourceColumn nomenclatureNotation;
        private readonly SourceColumn nomenclatureName;
        /// <summary>
        /// This is the only Float column. Its unit lives in measureId and measureNotation, so a
        /// quantity read alone does not carry its unit.
        /// </summary>
        private readonly SourceColumn quantity;
        private readonly SourceColumn measureId;
        private readonly SourceColumn measureNotation;
        private readonly SourceColumn serialNumberId;
        private readonly SourceColumn serialNumber;
        private readonly SourceColumn serialNumberComment;
        private readonly SourceColumn nomenclatureBatchId;
        private readonly SourceColumn nomenclatureBatchNumber;
        private readonly SourceColumn nomenclatureBatchComment;

        /// <summary>
        /// NoInlining keeps the constructor as a distinct call that the JIT does not fold into
        /// callers. Obsolete makes any direct call produce a compiler warning that points to
        /// From.AddView&lt;T&gt;(alias), the route callers are meant to use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public BasePlannedMaterialResources(SelectQueryBase owner, string alias)
        : base(owner, alias)
        {
            // The column keys come from ViewColumns.BasePlannedMaterialResources; inside this class
            // the bare name BasePlannedMaterialResources would resolve to the class itself.
            id = AddColumn(ViewColumns.BasePlannedMaterialResources.ID, PropertyType.Identifier);
            plannedMaterialResourceId = AddColumn(ViewColumns.BasePlannedMaterialResources.PlannedMaterialResourceID, PropertyType.Identifier);
            finishedMaterialResourceId = AddColumn(ViewColumns.BasePlannedMaterialResources.FinishedMaterialResourceID, PropertyType.Identifier);
            objectId = AddColumn(ViewColumns.BasePlannedMaterialResources.ObjectID, PropertyType.Identifier);
            // Integer typing sets SortOrder apart from the Identifier and Text columns registered
            // around it.
            sortOrder = AddColumn(ViewColumns.BasePlannedMaterialResources.SortOrder, PropertyType.Integer);
            linkTypeId = AddColumn(ViewColumns.BasePlannedMaterialResources.LinkTypeID, PropertyType.Identifier);
            linkTypeNotation = AddColumn(ViewColumns.BasePlannedMaterialResources.LinkTypeNotation, PropertyType.Text);
            linkTypeComment = AddColumn(ViewColumns.BasePlannedMaterialResources.LinkTypeComment, PropertyType.Text);
            // Despite the UID in its key, this column is registered as Text, so in queries it is
            // typed as text rather than as an identifier.
            linkTypeUid = AddColumn(ViewColumns.BasePlannedMaterialResources.LinkTypeUID, PropertyType.Text);
            // Nomenclature follows the same shape as the link type group: one Identifier column
            // plus Text columns for its short name and full name.
            nomenclatureId = AddColumn(ViewColumns.BasePlannedMaterialResources.NomenclatureID, PropertyType.Identifier);
            nomenclatureNotation = AddColumn(ViewColumns.BasePlannedMaterialResources.NomenclatureNotation, PropertyType.Text);
            nomenclatureName = AddColumn(ViewColumns.BasePlannedMaterialResources.NomenclatureName, PropertyType.Text);
            // Float is chosen here so that fractional quantities can be represented, unlike the
            // integer sort order.
            quantity = AddColumn(ViewColumns.BasePlannedMaterialResources.Quantity, PropertyType.Float);
            measureId = AddColumn(ViewColumns.BasePlannedMaterialResources.MeasureID, PropertyType.Identifier);
            measureNotation = AddColumn(ViewColumns.BasePlannedMaterialResources.MeasureNotation, PropertyType.Text);
            // Serial number and batch each get an Identifier column, a Text column for the number
            // itself, and a Text column for the comment.
            serialNumberId = AddColumn(ViewColumns.BasePlannedMaterialResources.SerialNumberID, PropertyType.Identifier);
            serialNumber = AddColumn(ViewColumns.BasePlannedMaterialResources.SerialNumber, PropertyType.Text);
            serialNumberComment = AddColumn(ViewColumns.BasePlannedMaterialResources.SerialNumberComment, PropertyType.Text);
            nomenclatureBatchId = AddColumn(ViewColumns.BasePlannedMaterialResources.NomenclatureBatchID, PropertyType.Identifier);
            nomenclatureBatchNumber = AddColumn(ViewColumns.BasePlannedMaterialResources.NomenclatureBatchNumber, PropertyType.Text);
            nomenclatureBatchComment = AddColumn(ViewColumns.BasePlannedMaterialResources.NomenclatureBatchComment, PropertyType.Text);
        }

        /// <summary>
        /// Идентификатор записи.
        /// </summary>
        public SourceColumn ID
        {
            // Every getter carries NoInlining, so each access is a real method call rather than
            // being folded into the caller. The getter only returns the field assigned in the
            // constructor and creates nothing new.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }
        }

        /// <summary>
        /// Идентификатор запланированного материального ресурса.
        /// </summary>
        public SourceColumn PlannedMaterialResourceID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return plannedMaterialResourceId;
            }
        }

        /// <summary>
        /// Идентификатор завершенного материального ресурса.
        /// </summary>
        public SourceColumn FinishedMaterialResourceID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return finishedMaterialResourceId;
            }
        }

        /// <summary>
        /// Идентификатор родительского объекта.
        /// </summary>
        public SourceColumn ObjectID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return objectId;
            }
        }

        /// <summary>
        /// Порядок следования среди записей с одинаковым родителем.
        /// </summary>
        public SourceColumn SortOrder
        {
            // The value ranks records only among siblings under one ObjectID. Ordering by it
            // across different parents mixes unrelated sequences, so order by ObjectID first and
            // then by this column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sortOrder;
            }
        }

        /// <summary>
        /// Идентификатор типа связи.
        /// </summary>
        public SourceColumn LinkTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return linkTypeId;
            }
        }

        /// <summary>
        /// Короткое имя типа связи.
        /// </summary>
        public SourceColumn LinkTypeNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return linkTypeNotation;
            }
        }

        /// <summary>
        /// Пояснения для типа связи.
        /// </summary>
        public SourceColumn LinkTypeComment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return linkTypeComment;
            }
        }

        /// <summary>
        /// Внутренний идентификатор типа связи.
        /// </summary>
        public SourceColumn LinkTypeUID
        {
            // This getter returns the Text-typed column. Compare it against string values, not
            // against the identifier values used by LinkTypeID.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return linkTypeUid;
            }
        }

        /// <summary>
        /// Идентификатор номенклатуры.
        /// </summary>
        public SourceColumn NomenclatureID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureId;
            }
        }

        /// <summary>
        /// Короткое имя номенклатуры.
        /// </summary>
        public SourceColumn NomenclatureNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureNotation;
            }
        }

        /// <summary>
        /// Наименование номенклатуры.
        /// </summary>
        public SourceColumn NomenclatureName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureName;
            }
        }

        /// <summary>
        /// Количество.
        /// </summary>
        public SourceColumn Quantity
        {
            // The returned column is Float-typed. Read MeasureID or MeasureNotation alongside it
            // to know the unit the number is expressed in.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return quantity;
            }
        }

        /// <summary>
        /// Идентификатор единицы измерения.
        /// </summary>
        public SourceColumn MeasureID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return measureId;
            }
        }

        /// <summary>
        /// Короткое имя единицы измерения.
        /// </summary>
        public SourceColumn MeasureNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return measureNotation;
            }
        }

        /// <summary>
        /// Идентификатор серийного номера.
        /// </summary>
        public SourceColumn SerialNumberID
        {
            // This getter returns the identifier of the serial-number record. SerialNumber, below,
            // returns that record's text number.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return serialNumberId;
            }
        }

        /// <summary>
        /// Серийный номер.
        /// </summary>
        public SourceColumn SerialNumber
        {
            // This is the Text column holding the serial number as written. Use SerialNumberID for
            // joins and this column for display or text matching.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return serialNumber;
            }
        }

        /// <summary>
        /// Пояснения для серийного номера.
        /// </summary>
        public SourceColumn SerialNumberComment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return serialNumberComment;
            }
        }

        /// <summary>
        /// Идентификатор партии номенклатуры.
        /// </summary>
        public SourceColumn NomenclatureBatchID
        {
            // This is the batch identifier column, paired with the text NomenclatureBatchNumber in
            // the same way SerialNumberID pairs with SerialNumber.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureBatchId;
            }
        }

        /// <summary>
        /// Номер партии номенклатуры.
        /// </summary>
        public SourceColumn NomenclatureBatchNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureBatchNumber;
            }
        }

        /// <summary>
        /// Пояснения для партии номенклатуры.
        /// </summary>
        public SourceColumn NomenclatureBatchComment
        {
            // This is the last column exposed. Like the other comment columns, it is Text-typed,
            // and each call returns the same instance that the constructor stored.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureBatchComment;
            }
        }

    }
}
