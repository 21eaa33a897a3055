/*
 * Describes the LabourResources table to the query builder as ten typed columns. It derives from
 * TableBase, takes its column names from TableSchema and carries no ViewId attribute. The
 * constructor hands the owning query and alias to TableBase, then calls AddColumn for each column
 * with its PropertyType and stores the returned SourceColumn in a readonly field. The getters only
 * return those stored columns, so every column is available as soon as the object is built.
 */
using Zenvidex.Fenvolin.Data;
using System;

namespace Zenvidex.Fenvolin.QB.Schema.Workflow
{
    /// <summary>
    /// <para>Represents a LabourResources table.</para>
    /// <para>Resources.</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class LabourResources : TableBase
    {
        /// <summary>
        /// Each field is assigned exactly once, in the constructor, and cannot change afterwards,
        /// so one instance always exposes the same ten SourceColumn objects.
        /// </summary>
        private readonly SourceColumn _ID;
        private readonly SourceColumn _ObjectID;
        private readonly SourceColumn _SortOrder;
        private readonly SourceColumn _LinkTypeID;
        private readonly SourceColumn _EmployeeID;
        private readonly SourceColumn _StandardHours;
        private readonly SourceColumn _Comment;
        private readonly SourceColumn _StartDate;
        private readonly SourceColumn _FinishDate;
        private readonly SourceColumn _LabourResourceType;

        /// <summary>
        /// NoInlining keeps the JIT from inlining this constructor; with no Obsolete attribute,
        /// calling it directly compiles without a warning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LabourResources(SelectQueryBase owner, String alias)
            : base(owner, alias)
        {
            // Four columns are Identifier: ID, ObjectID, LinkTypeID and EmployeeID.
            _ID = AddColumn(TableSchema.ID, PropertyType.Identifier);
            _ObjectID = AddColumn(TableSchema.ObjectID, PropertyType.Identifier);
            // SortOrder is the only Integer column, so ordering on it is numeric rather than
            // textual.
            _SortOrder = AddColumn(TableSchema.SortOrder, PropertyType.Integer);
            _LinkTypeID = AddColumn(TableSchema.LinkTypeID, PropertyType.Identifier);
            _EmployeeID = AddColumn(TableSchema.EmployeeID, PropertyType.Identifier);
            // StandardHours is declared Float, so fractional values such as 7.5 can be held.
            _StandardHours = AddColumn(TableSchema.StandardHours, PropertyType.Float);
            _Comment = AddColumn(TableSchema.Comment, PropertyType.Text);
            // StartDate and FinishDate are both DateTime; nothing in this class checks that the
            // start comes before the finish.
            _StartDate = AddColumn(TableSchema.StartDate, PropertyType.DateTime);
            _FinishDate = AddColumn(TableSchema.FinishDate, PropertyType.DateTime);
            // LabourResourceType is declared Boolean, so it holds only true or false.
            _LabourResourceType = AddColumn(TableSchema.LabourResourceType, PropertyType.Boolean);
        }

        /// <summary>
        /// <para>ID Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn ID
        {
            // Every getter here carries NoInlining and only returns its readonly field, so
            // repeated reads of a property yield the same SourceColumn.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ID;
            }
        }

        /// <summary>
        /// <para>ObjectID Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn ObjectID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ObjectID;
            }
        }

        /// <summary>
        /// <para>SortOrder Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn SortOrder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _SortOrder;
            }
        }

        /// <summary>
        /// <para>LinkTypeID Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn LinkTypeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _LinkTypeID;
            }
        }

        /// <summary>
        /// <para>EmployeeID Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn EmployeeID
        {
            // Returns the EmployeeID column, an Identifier like ID and ObjectID.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _EmployeeID;
            }
        }

        /// <summary>
        /// <para>StandardHours Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn StandardHours
        {
            // Returns the Float hours column; conditions on it take floating-point values.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _StandardHours;
            }
        }

        /// <summary>
        /// <para>Comment Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn Comment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Comment;
            }
        }

        /// <summary>
        /// <para>StartDate Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn StartDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _StartDate;
            }
        }

        /// <summary>
        /// <para>FinishDate Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn FinishDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _FinishDate;
            }
        }

        /// <summary>
        /// <para>LabourResourceType Column. <para/>
        ///</para>
        /// </summary>
        public SourceColumn LabourResourceType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the Boolean column, the last one registered by the constructor.
                return _LabourResourceType;
            }
        }

    }
}
