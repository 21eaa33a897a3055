/*
 * Describes the ClSpecifications table for the query builder as a sealed TableBase source with
 * eleven columns. Its ClDocID column is named after the ClDocs table, and ClMaterialConsumptions
 * names this table through ClSpecificationID, giving a chain of Identifier columns from
 * consumption to document. The constructor hands owner and alias to the base and registers each
 * column with AddColumn under its database name and PropertyType. Every returned SourceColumn is
 * stored in a readonly field that a property returns unchanged. Compared with AccSpecifications,
 * it adds MeasureID, Cost, SerialNumberID and NomenclatureBatchID, and it has no CounteragentType
 * or RegCardID.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Stock
{
    using Zenvidex.Fenvolin.Data;

    /// <summary>This source provides data from a database table.</summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class ClSpecifications : TableBase
    {
        /// <summary>
        /// Set once in the constructor; ClMaterialConsumptions.ClSpecificationID shares its
        /// Identifier type.
        /// </summary>
        private readonly SourceColumn _ID;

        /// <summary>
        /// Identifier column named after the ClDocs table and typed like ClDocs.ID.
        /// </summary>
        private readonly SourceColumn _ClDocID;

        private readonly SourceColumn _NomenclatureID;

        private readonly SourceColumn _Quantity;

        /// <summary>
        /// Identifier column; unlike ClMaterialConsumptions, this table has MeasureID without a
        /// ResourceMeasureID beside it.
        /// </summary>
        private readonly SourceColumn _MeasureID;

        /// <summary>
        /// Cost, Sum and Quantity are three separate Float columns; nothing in this class derives
        /// one from the others.
        /// </summary>
        private readonly SourceColumn _Cost;

        private readonly SourceColumn _Sum;

        /// <summary>
        /// Integer column, so it holds whole numbers only, unlike the Float amounts around it.
        /// </summary>
        private readonly SourceColumn _SortOrder;

        private readonly SourceColumn _SerialNumberID;

        private readonly SourceColumn _NomenclatureBatchID;

        private readonly SourceColumn _Comment;

        /// <summary>Initializes a new instance of the <see cref="ClSpecifications"/> class with specified owner query and an alias for a table in the query.</summary>
        /// <param name="owner">An instance of the <see cref="Zenvidex.Fenvolin.QB.SelectQueryBase"/> class that contains the query of this source.</param>
        /// <param name="alias">An alias assigned to a table in the SQL query.</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ClSpecifications(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            // Runs after base(owner, alias). Each literal is the database column name given to
            // AddColumn, independent of the property name. The PropertyType chosen here is the
            // column's only type information within this class.
            this._ID = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._ClDocID = AddColumn("ClDocID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._NomenclatureID = AddColumn("NomenclatureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._Quantity = AddColumn("Quantity", Zenvidex.Fenvolin.Data.PropertyType.Float);
            this._MeasureID = AddColumn("MeasureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._Cost = AddColumn("Cost", Zenvidex.Fenvolin.Data.PropertyType.Float);
            this._Sum = AddColumn("Sum", Zenvidex.Fenvolin.Data.PropertyType.Float);
            // SortOrder is registered as Integer; the other numeric columns here use Float.
            this._SortOrder = AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
            this._SerialNumberID = AddColumn("SerialNumberID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._NomenclatureBatchID = AddColumn("NomenclatureBatchID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // The last AddColumn call; each readonly field must be assigned here, because C#
            // allows readonly fields to be set only in a constructor or initializer.
            this._Comment = AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
        }

        ///<summary>Gets the <c>ID</c> column.</summary>
        public SourceColumn ID
        {
            // NoInlining keeps this getter a separate call rather than letting the JIT inline it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the constructor's SourceColumn, the same object on every call.
                return this._ID;
            }
        }

        ///<summary>Gets the <c>ClDocID</c> column.</summary>
        public SourceColumn ClDocID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._ClDocID;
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

        ///<summary>Gets the <c>Quantity</c> column.</summary>
        public SourceColumn Quantity
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._Quantity;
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

        ///<summary>Gets the <c>Cost</c> column.</summary>
        public SourceColumn Cost
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the Float Cost column registered in the constructor.
                return this._Cost;
            }
        }

        ///<summary>Gets the <c>Sum</c> column.</summary>
        public SourceColumn Sum
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._Sum;
            }
        }

        ///<summary>Gets the <c>SortOrder</c> column.</summary>
        public SourceColumn SortOrder
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the Integer column; reading it has no side effects.
                return this._SortOrder;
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

        ///<summary>Gets the <c>NomenclatureBatchID</c> column.</summary>
        public SourceColumn NomenclatureBatchID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._NomenclatureBatchID;
            }
        }

        ///<summary>Gets the <c>Comment</c> column.</summary>
        public SourceColumn Comment
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the Text column, the last one registered.
                return this._Comment;
            }
        }
    }
}
