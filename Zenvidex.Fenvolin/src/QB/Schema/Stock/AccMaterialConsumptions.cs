/*
 * Describes two tables for the query builder as sealed TableBase sources: AccMaterialConsumptions
 * and AccSpecifications. Each constructor first passes the owning SelectQueryBase and alias to the
 * base. It then registers every column through AddColumn with its database name and PropertyType,
 * and keeps the returned SourceColumn in a readonly field. Read-only properties hand back those
 * same objects, so repeated reads of a column on one table instance always give one reference. The
 * two tables are linked by name: AccMaterialConsumptions carries an AccSpecificationID identifier,
 * and AccSpecifications carries an AccDocID identifier.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Stock
{
    using Zenvidex.Fenvolin.Data;

    /// <summary>This source provides data from a database table.</summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class AccMaterialConsumptions : TableBase
    {
        /// <summary>
        /// Holds the SourceColumn that AddColumn returned for ID. It is readonly, so it is assigned
        /// once in the constructor, and the ID property always returns that same object.
        /// </summary>
        private readonly SourceColumn _ID;

        /// <summary>
        /// Identifier column named after the AccSpecifications table declared below in this file,
        /// and typed like that table's ID column.
        /// </summary>
        private readonly SourceColumn _AccSpecificationID;

        /// <summary>
        /// Identifier that stands beside ResourceQuantity the way MeasureID stands beside Quantity.
        /// </summary>
        private readonly SourceColumn _ResourceMeasureID;

        /// <summary>
        /// Float column kept apart from Quantity; the class registers both as independent columns,
        /// and nothing here converts one into the other.
        /// </summary>
        private readonly SourceColumn _ResourceQuantity;

        private readonly SourceColumn _NomenclatureID;

        private readonly SourceColumn _MeasureID;

        private readonly SourceColumn _Quantity;

        private readonly SourceColumn _NomenclatureBatchID;

        private readonly SourceColumn _SerialNumberID;

        /// <summary>
        /// The only Text column of this table; every other column here is an Identifier or a Float.
        /// </summary>
        private readonly SourceColumn _Comment;

        /// <summary>Initializes a new instance of the <see cref="AccMaterialConsumptions"/> class with specified owner query and an alias for a table in the query.</summary>
        /// <param name="owner">An instance of the <see cref="Zenvidex.Fenvolin.QB.SelectQueryBase"/> class that contains the query of this source.</param>
        /// <param name="alias">An alias assigned to a table in the SQL query.</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AccMaterialConsumptions(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            // Runs after base(owner, alias), because C# always executes the base constructor
            // first. The string literal is the database column name passed to AddColumn and is
            // independent of the property name. Renaming the property leaves queries unchanged,
            // while editing the literal changes which column is referenced.
            this._ID = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._AccSpecificationID = AddColumn("AccSpecificationID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._ResourceMeasureID = AddColumn("ResourceMeasureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // Float, like Quantity, so fractional amounts such as 0.25 can be expressed.
            this._ResourceQuantity = AddColumn("ResourceQuantity", Zenvidex.Fenvolin.Data.PropertyType.Float);
            this._NomenclatureID = AddColumn("NomenclatureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._MeasureID = AddColumn("MeasureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._Quantity = AddColumn("Quantity", Zenvidex.Fenvolin.Data.PropertyType.Float);
            this._NomenclatureBatchID = AddColumn("NomenclatureBatchID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._SerialNumberID = AddColumn("SerialNumberID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // Field order, registration order and property order all match. Within this class, a
            // new column needs a field, an AddColumn line here and a getter, because the class
            // exposes its columns only through its properties.
            this._Comment = AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
        }

        ///<summary>Gets the <c>ID</c> column.</summary>
        public SourceColumn ID
        {
            // NoInlining stops the JIT from inlining this getter, so it stays a separate call at
            // run time; every getter and constructor in these classes carries the same attribute.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the field set in the constructor, the same object on every call.
                return this._ID;
            }
        }

        ///<summary>Gets the <c>AccSpecificationID</c> column.</summary>
        public SourceColumn AccSpecificationID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._AccSpecificationID;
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
                // Reading the property twice yields the same reference, so two uses of
                // ResourceQuantity in one query refer to one column object.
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
                // Last getter; like the others, it only returns its field and has no side effects.
                return this._Comment;
            }
        }
    }

    /// <summary>This source provides data from a database table.</summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class AccSpecifications : TableBase
    {
        /// <summary>
        /// Set once in the constructor; AccMaterialConsumptions rows name this table through their
        /// AccSpecificationID, which shares this Identifier type.
        /// </summary>
        private readonly SourceColumn _ID;

        /// <summary>
        /// Identifier link column. AccMaterialConsumptions refers to this table through
        /// AccSpecificationID, and this table in turn carries AccDocID.
        /// </summary>
        private readonly SourceColumn _AccDocID;

        /// <summary>
        /// Registered as Boolean despite its Type suffix, so query conditions on it compare with
        /// true or false rather than with an identifier.
        /// </summary>
        private readonly SourceColumn _CounteragentType;

        /// <summary>
        /// Integer, not Float, so it holds whole numbers; AccMaterialConsumptions has no ordering
        /// column of its own.
        /// </summary>
        private readonly SourceColumn _SortOrder;

        private readonly SourceColumn _NomenclatureID;

        private readonly SourceColumn _Quantity;

        /// <summary>
        /// Float like Quantity; nothing in this class derives Sum from Quantity or the reverse,
        /// since both are stored columns.
        /// </summary>
        private readonly SourceColumn _Sum;

        private readonly SourceColumn _RegCardID;

        private readonly SourceColumn _Comment;

        /// <summary>Initializes a new instance of the <see cref="AccSpecifications"/> class with specified owner query and an alias for a table in the query.</summary>
        /// <param name="owner">An instance of the <see cref="Zenvidex.Fenvolin.QB.SelectQueryBase"/> class that contains the query of this source.</param>
        /// <param name="alias">An alias assigned to a table in the SQL query.</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AccSpecifications(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            // Same pattern as AccMaterialConsumptions: base(owner, alias) has already run, and
            // each literal is the database column name, independent of the property name.
            this._ID = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._AccDocID = AddColumn("AccDocID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._CounteragentType = AddColumn("CounteragentType", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            this._SortOrder = AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
            this._NomenclatureID = AddColumn("NomenclatureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._Quantity = AddColumn("Quantity", Zenvidex.Fenvolin.Data.PropertyType.Float);
            // Sum is a plain column name here, registered through AddColumn like any other; the
            // property of the same name only returns it.
            this._Sum = AddColumn("Sum", Zenvidex.Fenvolin.Data.PropertyType.Float);
            this._RegCardID = AddColumn("RegCardID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._Comment = AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
        }

        ///<summary>Gets the <c>ID</c> column.</summary>
        public SourceColumn ID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the SourceColumn created in the constructor, the same object on every
                // call.
                return this._ID;
            }
        }

        ///<summary>Gets the <c>AccDocID</c> column.</summary>
        public SourceColumn AccDocID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._AccDocID;
            }
        }

        ///<summary>Gets the <c>CounteragentType</c> column.</summary>
        public SourceColumn CounteragentType
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._CounteragentType;
            }
        }

        ///<summary>Gets the <c>SortOrder</c> column.</summary>
        public SourceColumn SortOrder
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._SortOrder;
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

        ///<summary>Gets the <c>Sum</c> column.</summary>
        public SourceColumn Sum
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._Sum;
            }
        }

        ///<summary>Gets the <c>RegCardID</c> column.</summary>
        public SourceColumn RegCardID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._RegCardID;
            }
        }

        ///<summary>Gets the <c>Comment</c> column.</summary>
        public SourceColumn Comment
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the Text column registered last in the constructor.
                return this._Comment;
            }
        }
    }
}
