/*
 * Describes the ClDocs table for the query builder as a sealed TableBase source. The constructor
 * hands owner and alias to the base, then registers nine columns with AddColumn, each with its
 * database name and PropertyType. It keeps each returned SourceColumn in a readonly field that a
 * property returns unchanged. Column types span identifiers, a Boolean flag, a DateTime, Text and
 * a Float sum, and ClSpecifications rows carry a ClDocID identifier named after this table.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Stock
{
    using Zenvidex.Fenvolin.Data;

    /// <summary>This source provides data from a database table.</summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class ClDocs : TableBase
    {
        private readonly SourceColumn _ID;

        /// <summary>
        /// One of four Identifier columns in this table, alongside ID, CounteragentID and StateID.
        /// </summary>
        private readonly SourceColumn _LinkTypeID;

        private readonly SourceColumn _CounteragentID;

        /// <summary>
        /// Boolean flag, the only one in this table.
        /// </summary>
        private readonly SourceColumn _IsAccept;

        /// <summary>
        /// The only DateTime column among the tables in these files.
        /// </summary>
        private readonly SourceColumn _Date;

        /// <summary>
        /// Registered as Text rather than Integer, so comparisons and ordering follow text rules:
        /// "10" sorts before "9".
        /// </summary>
        private readonly SourceColumn _Number;

        /// <summary>
        /// Float, like the line-item quantities and sums in ClSpecifications; nothing in this class
        /// adds those up into this value.
        /// </summary>
        private readonly SourceColumn _Sum;

        private readonly SourceColumn _Comment;

        private readonly SourceColumn _StateID;

        /// <summary>Initializes a new instance of the <see cref="ClDocs"/> class with specified owner query and an alias for a table in the query.</summary>
        /// <param name="owner">An instance of the <see cref="Zenvidex.Fenvolin.QB.SelectQueryBase"/> class that contains the query of this source.</param>
        /// <param name="alias">An alias assigned to a table in the SQL query.</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ClDocs(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            // Runs after base(owner, alias). Each literal is the database column name handed to
            // AddColumn, independent of the property name. The PropertyType picked here is the
            // only type information the column carries in this class.
            this._ID = AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._LinkTypeID = AddColumn("LinkTypeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._CounteragentID = AddColumn("CounteragentID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this._IsAccept = AddColumn("IsAccept", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            this._Date = AddColumn("Date", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
            this._Number = AddColumn("Number", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this._Sum = AddColumn("Sum", Zenvidex.Fenvolin.Data.PropertyType.Float);
            this._Comment = AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
            // Registered last; each readonly field is assigned exactly once in this constructor.
            this._StateID = AddColumn("StateID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
        }

        ///<summary>Gets the <c>ID</c> column.</summary>
        public SourceColumn ID
        {
            // NoInlining keeps each getter a separate call instead of letting the JIT inline it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the field assigned in the constructor, the same object on every call.
                return this._ID;
            }
        }

        ///<summary>Gets the <c>LinkTypeID</c> column.</summary>
        public SourceColumn LinkTypeID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._LinkTypeID;
            }
        }

        ///<summary>Gets the <c>CounteragentID</c> column.</summary>
        public SourceColumn CounteragentID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._CounteragentID;
            }
        }

        ///<summary>Gets the <c>IsAccept</c> column.</summary>
        public SourceColumn IsAccept
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._IsAccept;
            }
        }

        ///<summary>Gets the <c>Date</c> column.</summary>
        public SourceColumn Date
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._Date;
            }
        }

        ///<summary>Gets the <c>Number</c> column.</summary>
        public SourceColumn Number
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the Text-typed column, so anything built on it treats numbers as
                // strings.
                return this._Number;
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

        ///<summary>Gets the <c>Comment</c> column.</summary>
        public SourceColumn Comment
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._Comment;
            }
        }

        ///<summary>Gets the <c>StateID</c> column.</summary>
        public SourceColumn StateID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._StateID;
            }
        }
    }
}
