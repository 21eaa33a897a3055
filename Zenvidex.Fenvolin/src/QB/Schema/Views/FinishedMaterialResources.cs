/*
 * Describes a query view over material lines, each naming the material used, its quantity and
 * unit, and the serial number and batch it came from. The first seven columns are ID, ObjectID,
 * SortOrder and the four link-type columns. They repeat those of FinishedLabourResources with the
 * same names and types, so the two views can be queried side by side on them. The constructor adds
 * nineteen columns through AddColumn and keeps each in a readonly field. The getters return those
 * fields unchanged.
 */
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// Спецификация материалов комплектующего: материал/сырьё.
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.FinishedMaterialResources)]
    [ComVisible(false)]
	public sealed class FinishedMaterialResources : ViewBase
    {
        /// <summary>
        /// Fields appear in the same order as the AddColumn calls and the getters below, which
        /// keeps the three lists easy to match. A new column needs a field, an AddColumn call in
        /// the constructor and a getter.
        /// </summary>
        private readonly SourceColumn _idColumn;
        private readonly SourceColumn _objectIDColumn;
        private readonly SourceColumn _sortOrderColumn;
        private readonly SourceColumn _linkTypeIDColumn;
        private readonly SourceColumn _linkTypeNotationColumn;
        private readonly SourceColumn _linkTypeCommentColumn;
        private readonly SourceColumn _linkTypeUIDColumn;
        private readonly SourceColumn _nomenclatureIDColumn;
        private readonly SourceColumn _nomenclatureNotationColumn;
        private readonly SourceColumn _nomenclatureNameColumn;
        private readonly SourceColumn _quantityColumn;
        private readonly SourceColumn _measureIDColumn;
        private readonly SourceColumn _measureNotationColumn;
        private readonly SourceColumn _serialNumberIDColumn;
        private readonly SourceColumn _serialNumberColumn;
        private readonly SourceColumn _serialNumberCommentColumn;
        private readonly SourceColumn _nomenclatureBatchIDColumn;
        private readonly SourceColumn _nomenclatureBatchNumberColumn;
        private readonly SourceColumn _nomenclatureBatchCommentColumn;

		/// <summary>
		/// Don't use it directly, replace with *.From.AddView<T>(alias)
		/// </summary>
		[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public FinishedMaterialResources(SelectQueryBase owner, string alias)
            : base(owner, alias)
		{
			Zenvidex.Fenvolin.Objects.EmbeddedSchema.ForceTableLoad();

            // ID identifies the material line and ObjectID the object it belongs to. Filtering on
            // ObjectID and ordering on SortOrder lists one object's materials in sequence.
            _idColumn = AddColumn("ID", PropertyType.Identifier);
            _objectIDColumn = AddColumn("ObjectID", PropertyType.Identifier);
            _sortOrderColumn = AddColumn("SortOrder", PropertyType.Integer);
            _linkTypeIDColumn = AddColumn("LinkTypeID", PropertyType.Identifier);
            _linkTypeNotationColumn = AddColumn("LinkTypeNotation", PropertyType.Text);
            _linkTypeCommentColumn = AddColumn("LinkTypeComment", PropertyType.Text);
            // LinkTypeUID is Text while LinkTypeID is an Identifier, matching the labour view.
            _linkTypeUIDColumn = AddColumn("LinkTypeUID", PropertyType.Text);
            // The material is given by three columns: NomenclatureID as an Identifier to filter or
            // join on, and notation and name as Text to show. A query that only needs to match a
            // material can use the ID alone.
            _nomenclatureIDColumn = AddColumn("NomenclatureID", PropertyType.Identifier);
            _nomenclatureNotationColumn = AddColumn("NomenclatureNotation", PropertyType.Text);
            _nomenclatureNameColumn = AddColumn("NomenclatureName", PropertyType.Text);
            // Quantity is Float and is read together with the unit columns below. A value of 2.5
            // means 2.5 of whatever unit that row names, not a count of pieces.
            _quantityColumn = AddColumn("Quantity", PropertyType.Float);
            // The unit of measure is kept per row, as an Identifier plus its Text notation. Two
            // rows of the same material can therefore carry different units, and their quantities
            // should not be summed without checking MeasureID.
            _measureIDColumn = AddColumn("MeasureID", PropertyType.Identifier);
            _measureNotationColumn = AddColumn("MeasureNotation", PropertyType.Text);
            // Serial number and batch each follow the same pattern: an Identifier followed by Text
            // columns for the number and a comment. They are separate column groups, so a row may
            // be filtered by either one on its own.
            _serialNumberIDColumn = AddColumn("SerialNumberID", PropertyType.Identifier);
            _serialNumberColumn = AddColumn("SerialNumber", PropertyType.Text);
            _serialNumberCommentColumn = AddColumn("SerialNumberComment", PropertyType.Text);
            // NomenclatureBatchNumber is Text, so comparing batches by number is a string
            // comparison, while NomenclatureBatchID compares identifiers.
            _nomenclatureBatchIDColumn = AddColumn("NomenclatureBatchID", PropertyType.Identifier);
            _nomenclatureBatchNumberColumn = AddColumn("NomenclatureBatchNumber", PropertyType.Text);
            _nomenclatureBatchCommentColumn = AddColumn("NomenclatureBatchComment", PropertyType.Text);
		}

		/// <summary>
		/// Идентификатор (источник - Objects.FinishedMaterialResources).
		/// </summary>
        public SourceColumn ID
        {
            get { return _idColumn; }
        }

		/// <summary>
		/// Идентификатор (источник - Objects.Documents).
		/// </summary>
        public SourceColumn ObjectID
        {
            get { return _objectIDColumn; }
        }

		/// <summary>
		/// Порядковый номер (источник - Objects.FinishedMaterialResources).
		/// </summary>
        public SourceColumn SortOrder
        {
            get { return _sortOrderColumn; }
        }

		/// <summary>
		/// Идентификатор (источник - Constants.LinkType).
		/// </summary>
        public SourceColumn LinkTypeID
        {
            get { return _linkTypeIDColumn; }
        }

		/// <summary>
		/// Обозначение (источник - Constants.LinkType).
		/// </summary>
        public SourceColumn LinkTypeNotation
        {
            get { return _linkTypeNotationColumn; }
        }

		/// <summary>
		/// Описание (источник - Constants.LinkType).
		/// </summary>
        public SourceColumn LinkTypeComment
        {
            get { return _linkTypeCommentColumn; }
        }

		/// <summary>
		/// Идентификатор (источник - Constants.LinkType).
		/// </summary>
        public SourceColumn LinkTypeUID
        {
            get { return _linkTypeUIDColumn; }
        }

		/// <summary>
		/// Идентификатор материала/сырья (источник - Objects.FinishedMaterialResources).
		/// </summary>
        public SourceColumn NomenclatureID
        {
            get { return _nomenclatureIDColumn; }
        }

		/// <summary>
		/// Обозначение материала/сырья (источник - Objects.FinishedMaterialResources).
		/// </summary>
        public SourceColumn NomenclatureNotation
        {
            get { return _nomenclatureNotationColumn; }
        }

		/// <summary>
		/// Номенклатура (источник - Objects.FinishedMaterialResources).
		/// </summary>
        public SourceColumn NomenclatureName
        {
            get { return _nomenclatureNameColumn; }
        }

		/// <summary>
		/// Количество (источник - Objects.FinishedMaterialResources).
		/// </summary>
        public SourceColumn Quantity
        {
            get { return _quantityColumn; }
        }

		/// <summary>
		/// Идентификатор единицы измерения (источник - Objects.FinishedMaterialResources).
		/// </summary>
        public SourceColumn MeasureID
        {
            get { return _measureIDColumn; }
        }

		/// <summary>
		/// Обозначение единицы измерения (источник - Objects.FinishedMaterialResources).
		/// </summary>
        public SourceColumn MeasureNotation
        {
            get { return _measureNotationColumn; }
        }

		/// <summary>
		/// Идентификатор серии (источник - Objects.FinishedMaterialResources).
		/// </summary>
        public SourceColumn SerialNumberID
        {
            get { return _serialNumberIDColumn; }
        }

		/// <summary>
		/// Серия (источник - Objects.FinishedMaterialResources).
		/// </summary>
        public SourceColumn SerialNumber
        {
            get { return _serialNumberColumn; }
        }

		/// <summary>
		/// Заметка/Описание (источник - Objects.SerialNumbers).
		/// </summary>
        public SourceColumn SerialNumberComment
        {
            get { return _serialNumberCommentColumn; }
        }

		/// <summary>
		/// Идентификатор партии (источник - Objects.FinishedMaterialResources).
		/// </summary>
        public SourceColumn NomenclatureBatchID
        {
            get { return _nomenclatureBatchIDColumn; }
        }

		/// <summary>
		/// Номер партии (источник - Objects.FinishedMaterialResources).
		/// </summary>
        public SourceColumn NomenclatureBatchNumber
        {
            get { return _nomenclatureBatchNumberColumn; }
        }

		/// <summary>
		/// Заметка/Описание (источник - Objects.FinishedMaterialResources).
		/// </summary>
        public SourceColumn NomenclatureBatchComment
        {
            get { return _nomenclatureBatchCommentColumn; }
        }
    }
}
