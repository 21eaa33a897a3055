/*
 * Describes the columns of a view of calculated specification lines so that a query can select,
 * filter and sort by them. The constructor hands the owning query and alias to ViewBase, then
 * creates each column once through AddColumn with a name and a PropertyType. The read-only fields
 * keep the returned SourceColumn objects, and the properties only hand them back. An instance is
 * therefore tied to one query under one alias, and all its columns exist once construction ends.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Zenvidex.Fenvolin.Data;

    /// <summary>
    /// ComVisible(false) hides the class from COM; ViewId carries the
    /// Views.CalculatedSpecificationItems value that pairs this class with its view.
    /// </summary>
    [ComVisible(false)]
    [ViewId(Zenvidex.Fenvolin.QB.Views.CalculatedSpecificationItems)]
    public sealed class CalculatedSpecificationItems : ViewBase
    {
        /// <summary>
        /// Each field is set only in the constructor, so a property returns the same SourceColumn
        /// instance on every call for the life of the view.
        /// </summary>
        private readonly SourceColumn id;
        private readonly SourceColumn clDocId;
        private readonly SourceColumn nomenclatureId;
        private readonly SourceColumn nomenclatureNotation;
        private readonly SourceColumn nomenclatureName;
        /// <summary>
        /// Quantity, Cost and Sum are Float columns, so comparisons and totals on them work with
        /// floating point values rather than integers.
        /// </summary>
        private readonly SourceColumn quantity;
        private readonly SourceColumn measureId;
        private readonly SourceColumn measureNotation;
        private readonly SourceColumn measureName;
        private readonly SourceColumn cost;
        private readonly SourceColumn sum;
        private readonly SourceColumn comment;
        private readonly SourceColumn sortOrder;
        /// <summary>
        /// Serial number and batch data each come as an Identifier column plus Text columns for the
        /// number and its comment.
        /// </summary>
        private readonly SourceColumn serialNumberId;
        private readonly SourceColumn serialNumber;
        private readonly SourceColumn serialNumberComment;
        private readonly SourceColumn nomenclatureBatchId;
        private readonly SourceColumn batchNumber;
        private readonly SourceColumn batchComment;

        /// <summary>
        /// The base constructor runs first, so the view is bound to its owner and alias before any
        /// column is added. The AddColumn calls then run in the order written. The quoted strings
        /// are the only link to the view's columns: renaming a field or property changes nothing in
        /// the query, while editing a string changes which column is asked for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public CalculatedSpecificationItems(SelectQueryBase owner, string alias) : base(owner, alias)
        {
            id = AddColumn("ID", PropertyType.Identifier);
            // ClDocID is declared as an Identifier, the same PropertyType as ClDocs.ID.
            clDocId = AddColumn("ClDocID", PropertyType.Identifier);
            nomenclatureId = AddColumn("NomenclatureID", PropertyType.Identifier);
            nomenclatureNotation = AddColumn("NomenclatureNotation", PropertyType.Text);
            nomenclatureName = AddColumn("NomenclatureName", PropertyType.Text);
            quantity = AddColumn("Quantity", PropertyType.Float);
            measureId = AddColumn("MeasureID", PropertyType.Identifier);
            measureNotation = AddColumn("MeasureNotation", PropertyType.Text);
            measureName = AddColumn("MeasureName", PropertyType.Text);
            cost = AddColumn("Cost", PropertyType.Float);
            sum = AddColumn("Sum", PropertyType.Float);
            comment = AddColumn("Comment", PropertyType.Text);
            // SortOrder is the only Integer column of this view.
            sortOrder = AddColumn("SortOrder", PropertyType.Integer);
            serialNumberId = AddColumn("SerialNumberID", PropertyType.Identifier);
            serialNumber = AddColumn("SerialNumber", PropertyType.Text);
            serialNumberComment = AddColumn("SerialNumberComment", PropertyType.Text);
            nomenclatureBatchId = AddColumn("NomenclatureBatchID", PropertyType.Identifier);
            batchNumber = AddColumn("BatchNumber", PropertyType.Text);
            batchComment = AddColumn("BatchComment", PropertyType.Text);
        }

        /// <summary>
        /// Properties have getters only, so callers cannot replace a column after construction.
        /// </summary>
        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }
        }

        public SourceColumn ClDocID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return clDocId;
            }
        }

        public SourceColumn NomenclatureID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureId;
            }
        }

        public SourceColumn NomenclatureNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureNotation;
            }
        }

        public SourceColumn NomenclatureName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureName;
            }
        }

        public SourceColumn Quantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return quantity;
            }
        }

        public SourceColumn MeasureID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return measureId;
            }
        }

        public SourceColumn MeasureNotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return measureNotation;
            }
        }

        public SourceColumn MeasureName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return measureName;
            }
        }

        public SourceColumn Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return cost;
            }
        }

        public SourceColumn Sum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sum;
            }
        }

        public SourceColumn Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return comment;
            }
        }

        public SourceColumn SortOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sortOrder;
            }
        }

        public SourceColumn SerialNumberID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return serialNumberId;
            }
        }

        public SourceColumn SerialNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return serialNumber;
            }
        }

        public SourceColumn SerialNumberComment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return serialNumberComment;
            }
        }

        public SourceColumn NomenclatureBatchID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureBatchId;
            }
        }

        public SourceColumn BatchNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return batchNumber;
            }
        }

        /// <summary>
        /// The last column pairs with NomenclatureBatchID and BatchNumber to describe the batch of
        /// a line.
        /// </summary>
        public SourceColumn BatchComment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return batchComment;
            }
        }
    }
}
