/*
 * Builds a query view of planned labour for an owning select query, under an alias, and gives it
 * thirteen typed source columns. The constructor registers every column with the base view in a
 * fixed order and keeps each returned SourceColumn in a readonly field. The properties only return
 * those stored instances, so construction must finish before any column is read. Column names come
 * from a numeric-key lookup. The shared columns use the same keys as the planned-materials view,
 * so both views name them alike.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// Запланированные работы
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.PlannedLabourResources)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class PlannedLabourResources : ViewBase
    {
        /// <summary>
        /// Every column field is readonly, so it is assigned once in the constructor, and its
        /// getter returns that same SourceColumn instance for the life of the view.
        /// </summary>
        private readonly SourceColumn id;

        private readonly SourceColumn objectID;

        /// <summary>
        /// Registered as Integer, the only integer-typed column in this view.
        /// </summary>
        private readonly SourceColumn sortOrder;

        /// <summary>
        /// The four link-type columns use the same lookup keys and types as the planned-materials
        /// view, which keeps their names the same in both views.
        /// </summary>
        private readonly SourceColumn linkTypeID;

        private readonly SourceColumn linkTypeNotation;

        private readonly SourceColumn linkTypeComment;

        /// <summary>
        /// Registered as Text, not Identifier, unlike the other ID columns in this view.
        /// </summary>
        private readonly SourceColumn linkTypeUID;

        private readonly SourceColumn employeeID;

        private readonly SourceColumn employeeName;

        /// <summary>
        /// Registered as Float, so fractional values such as 7.5 can be carried.
        /// </summary>
        private readonly SourceColumn standardHours;

        private readonly SourceColumn comment;

        /// <summary>
        /// Start and finish are the only DateTime columns in this view.
        /// </summary>
        private readonly SourceColumn startDate;

        private readonly SourceColumn finishDate;

        /// <summary>
        /// Marked Obsolete, so constructing it directly raises a compiler warning that points
        /// callers to *.From.AddView&lt;T&gt;(alias). The owner and alias go straight to ViewBase
        /// before any column exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public PlannedLabourResources(SelectQueryBase owner, string @alias)
            : base(owner, @alias)
        {
            // Runs first, ahead of every AddColumn call below.
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
            // Each AddColumn call pairs a name from the numeric-key lookup with a PropertyType and
            // returns the SourceColumn kept in the matching field. Columns are registered in the
            // order of these calls, and key 31818 is also used for the ID column of the
            // planned-materials view.
            id = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            objectID = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33236), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            sortOrder = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32996), Zenvidex.Fenvolin.Data.PropertyType.Integer);
            linkTypeID = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31896), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            linkTypeNotation = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31920), Zenvidex.Fenvolin.Data.PropertyType.Text);
            linkTypeComment = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33676), Zenvidex.Fenvolin.Data.PropertyType.Text);
            linkTypeUID = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31956), Zenvidex.Fenvolin.Data.PropertyType.Text);
            employeeID = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33710), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            employeeName = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33734), Zenvidex.Fenvolin.Data.PropertyType.Text);
            standardHours = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33762), Zenvidex.Fenvolin.Data.PropertyType.Float);
            // Key 31842 is used only here, because the planned-materials view has no comment
            // column.
            comment = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31842), Zenvidex.Fenvolin.Data.PropertyType.Text);
            startDate = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33792), Zenvidex.Fenvolin.Data.PropertyType.DateTime);
            finishDate = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33814), Zenvidex.Fenvolin.Data.PropertyType.DateTime);
        }
        #region Columns

        /// <summary>
        /// Every getter carries NoInlining, so the JIT keeps it as a real call and does not fold
        /// the field read into the caller.
        /// </summary>
        public Zenvidex.Fenvolin.QB.SourceColumn ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return id; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn ObjectID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return objectID; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn SortOrder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return sortOrder; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn LinkTypeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return linkTypeID; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn LinkTypeNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return linkTypeNotation; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn LinkTypeComment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return linkTypeComment; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn LinkTypeUID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return linkTypeUID; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn EmployeeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return employeeID; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn EmployeeName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return employeeName; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn StandardHours
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return standardHours; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn Comment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return comment; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn StartDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return startDate; }
        }

        /// <summary>
        /// Last column property. A new column needs a readonly field, an AddColumn call in the
        /// constructor and a getter like this one.
        /// </summary>
        public Zenvidex.Fenvolin.QB.SourceColumn FinishDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return finishDate; }
        }

        #endregion
    }
}
