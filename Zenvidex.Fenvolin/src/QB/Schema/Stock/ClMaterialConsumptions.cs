/*
 * Describes the ClMaterialConsumptions table for the query builder as a sealed TableBase source.
 * It has the same ten-column layout as AccMaterialConsumptions, except that its link column is
 * ClSpecificationID. The constructor passes owner and alias to the base, registers each column
 * through AddColumn with its database name and PropertyType, and keeps the returned SourceColumn
 * in a readonly field. Properties return those fields unchanged, so every read gives the same
 * object. ClSpecificationID is named after the ClSpecifications table, whose ClDocID in turn names
 * ClDocs.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Stock
{
    using Zenvidex.Fenvolin.Data;

    /// <summary>This source provides data from a database table.</summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class ClMaterialConsumptions : TableBase
    {
        /// <summary>
        /// Assigned once in the constructor; readonly prevents any later replacement.
        /// </summary>
        private readonly SourceColumn _ID;

        /// <summary>
        /// Identifier column named after the ClSpecifications table and typed like its ID; it is
        /// the only column that differs from AccMaterialConsumptions.
        /// </summary>
        private readonly SourceColumn _ClSpecificationID;

        /// <summary>
        /// Identifier paired with ResourceQuantity, as MeasureID is paired with Quantity.
        /// </summary>
        private readonly SourceColumn _ResourceMeasureID;

        /// <summary>
        /// Float column kept apart from Quantity; nothing in this class converts between the two.
        /// </summary>
        private readonly SourceColumn _ResourceQuantity;

        private readonly SourceColumn _NomenclatureID;

        private readonly SourceColumn _MeasureID;

        private readonly SourceColumn _Quantity;

        /// <summary>
        /// Identifier column that also appears, in a different position, in ClSpecifications.
        /// </summary>
        private readonly SourceColumn _NomenclatureBatchID;

        private readonly SourceColumn _SerialNumberID;

        private readonly SourceColumn _Comment;

        /// <summary>Initializes a new instance of the <see cref="ClMaterialConsumptions"/> class with specified owner query and an alias for a table in the query.</summary>
        /// <param name="owner">An instance of the <see cref="Zenvidex.Fenvolin.QB.SelectQueryBase"/> class that contains the query of this source.</param>
        /// <param name="alias">An alias assigned to a table in the SQL query.</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ClMaterialConsumptions(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            // Runs after base(owner, alias). Each literal is the database column name given to
            // AddColumn and stays independent of the property name. Editing a literal changes
            // which column queries reference, while renaming a property does not.
            this._ID = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._ClSpecificationID = AddColumn("ClSpecificationID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._ResourceMeasureID = AddColumn("ResourceMeasureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // Float, so fractional amounts such as 0.25 can be expressed; both quantity columns
            // use it.
            this._ResourceQuantity = AddColumn("ResourceQuantity", Zenvidex.Fenvolin.Data.PropertyType.Float);
            this._NomenclatureID = AddColumn("NomenclatureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._MeasureID = AddColumn("MeasureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._Quantity = AddColumn("Quantity", Zenvidex.Fenvolin.Data.PropertyType.Float);
            this._NomenclatureBatchID = AddColumn("NomenclatureBatchID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._SerialNumberID = AddColumn("SerialNumberID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // Comment is the only Text column; the order of these calls follows the field
            // declaration order.
            this._Comment = AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
        }

        ///<summary>Gets the <c>ID</c> column.</summary>
        public SourceColumn ID
        {
            // NoInlining keeps the getter a separate call rather than letting the JIT inline it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the constructor's SourceColumn, the same object on every call.
                return this._ID;
            }
        }

        ///<summary>Gets the <c>ClSpecificationID</c> column.</summary>
        public SourceColumn ClSpecificationID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the link column to ClSpecifications, unchanged since construction.
                return this._ClSpecificationID;
            }
        }

        ///<summary>Gets the <c>ResourceMeasureID</c> column.</summary>
        public SourceColumn ResourceMeasureID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._ResourceMeasureID;
            }
        }

        ///<summary>Gets the <c>ResourceQuantity</c> column.</summary>
        public SourceColumn ResourceQuantity
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._ResourceQuantity;
            }
        }

        ///<summary>Gets the <c>NomenclatureID</c> column.</summary>
        public SourceColumn NomenclatureID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._NomenclatureID;
            }
        }

        ///<summary>Gets the <c>MeasureID</c> column.</summary>
        public SourceColumn MeasureID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._MeasureID;
            }
        }

        ///<summary>Gets the <c>Quantity</c> column.</summary>
        public SourceColumn Quantity
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._Quantity;
            }
        }

        ///<summary>Gets the <c>NomenclatureBatchID</c> column.</summary>
        public SourceColumn NomenclatureBatchID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._NomenclatureBatchID;
            }
        }

        ///<summary>Gets the <c>SerialNumberID</c> column.</summary>
        public SourceColumn SerialNumberID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._SerialNumberID;
            }
        }

        ///<summary>Gets the <c>Comment</c> column.</summary>
        public SourceColumn Comment
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the Text column; like every getter here, it has no side effects.
                return this._Comment;
            }
        }
    }
}
