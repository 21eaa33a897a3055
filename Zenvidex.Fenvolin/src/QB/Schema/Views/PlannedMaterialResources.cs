/*
 * Builds a query view of planned material use for an owning select query, under an alias, and
 * registers nineteen typed source columns with its base view. The constructor creates every column
 * in a fixed order and stores each in a readonly field, and the properties only return those
 * stored instances. Its first seven columns use the same lookup keys and types as the first seven
 * of the planned-labour view, so queries over either view address ID, owner, order and link type
 * the same way. The remaining columns describe the item, its quantity and unit, its serial number
 * and its batch.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// Запланированные материалы
    /// </summary>
    [ViewId(Zenvidex.Fenvolin.QB.Views.PlannedMaterialResources)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class PlannedMaterialResources : ViewBase
    {
        /// <summary>
        /// Like every column field here, it is readonly and set once in the constructor, and the
        /// getter below returns the same instance each time.
        /// </summary>
        private readonly SourceColumn id;

        private readonly SourceColumn objectID;

        private readonly SourceColumn sortOrder;

        /// <summary>
        /// The link-type fields match those of the planned-labour view one for one, with the same
        /// keys and the same PropertyType values.
        /// </summary>
        private readonly SourceColumn linkTypeID;

        private readonly SourceColumn linkTypeNotation;

        private readonly SourceColumn linkTypeComment;

        private readonly SourceColumn linkTypeUID;

        /// <summary>
        /// The nomenclature item is carried as three columns: one Identifier, then Text columns for
        /// notation and name.
        /// </summary>
        private readonly SourceColumn nomenclatureID;

        private readonly SourceColumn nomenclatureNotation;

        private readonly SourceColumn nomenclatureName;

        /// <summary>
        /// Registered as Float, so fractional amounts such as 2.5 can be held. The measure columns
        /// that follow carry the unit for this amount.
        /// </summary>
        private readonly SourceColumn quantity;

        private readonly SourceColumn measureID;

        private readonly SourceColumn measureNotation;

        /// <summary>
        /// Serial number and batch follow the same pattern: an Identifier column, then a Text
        /// column for the number and a Text column for a comment.
        /// </summary>
        private readonly SourceColumn serialNumberID;

        private readonly SourceColumn serialNumber;

        private readonly SourceColumn serialNumberComment;

        private readonly SourceColumn nomenclatureBatchID;

        private readonly SourceColumn nomenclatureBatchNumber;

        private readonly SourceColumn nomenclatureBatchComment;

        /// <summary>
        /// Marked Obsolete, so constructing it directly raises a compiler warning that points
        /// callers to *.From.AddView&lt;T&gt;(alias). The owner and alias are handed to ViewBase
        /// before any column is registered.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public PlannedMaterialResources(SelectQueryBase owner, string @alias)
            : base(owner, @alias)
        {
            // Runs first, ahead of every AddColumn call below, as in the planned-labour view.
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
            // The keys from 31818 through the link-type UID key are the same as in the
            // planned-labour view, so both views register the common columns under identical
            // names. The PropertyType passed with each name sets the column's declared type.
            id = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            objectID = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33236), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            sortOrder = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32996), Zenvidex.Fenvolin.Data.PropertyType.Integer);
            linkTypeID = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31896), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            linkTypeNotation = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31920), Zenvidex.Fenvolin.Data.PropertyType.Text);
            linkTypeComment = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33676), Zenvidex.Fenvolin.Data.PropertyType.Text);
            linkTypeUID = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(31956), Zenvidex.Fenvolin.Data.PropertyType.Text);
            // From here on the keys are specific to this view. The order of these calls is the
            // order in which the columns are added to the view.
            nomenclatureID = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32472), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            nomenclatureNotation = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32620), Zenvidex.Fenvolin.Data.PropertyType.Text);
            nomenclatureName = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32664), Zenvidex.Fenvolin.Data.PropertyType.Text);
            // Quantity is the only Float column in this view. The ID columns except the link-type
            // UID are Identifier, and the descriptive columns are Text.
            quantity = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32526), Zenvidex.Fenvolin.Data.PropertyType.Float);
            measureID = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32504), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            measureNotation = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32700), Zenvidex.Fenvolin.Data.PropertyType.Text);
            // The serial number group is registered as one Identifier followed by two Text
            // columns, matching the field layout above.
            serialNumberID = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32588), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            serialNumber = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32906), Zenvidex.Fenvolin.Data.PropertyType.Text);
            serialNumberComment = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32934), Zenvidex.Fenvolin.Data.PropertyType.Text);
            // The batch group repeats the serial-number pattern with its own three keys, and it is
            // the last group registered.
            nomenclatureBatchID = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(32546), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            nomenclatureBatchNumber = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33948), Zenvidex.Fenvolin.Data.PropertyType.Text);
            nomenclatureBatchComment = AddColumn(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(33998), Zenvidex.Fenvolin.Data.PropertyType.Text);
        }
        #region Columns

        /// <summary>
        /// Every getter carries NoInlining, so the JIT keeps it as a separate call and does not
        /// fold the field read into the caller.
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

        /// <summary>
        /// The item properties start here. The getters follow the constructor's registration order,
        /// which makes the two easy to check against each other when a column is added or removed.
        /// </summary>
        public Zenvidex.Fenvolin.QB.SourceColumn NomenclatureID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return nomenclatureID; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn NomenclatureNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return nomenclatureNotation; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn NomenclatureName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return nomenclatureName; }
        }

        /// <summary>
        /// Returns the Float column, and the unit for its amount is read from MeasureID or
        /// MeasureNotation below.
        /// </summary>
        public Zenvidex.Fenvolin.QB.SourceColumn Quantity
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return quantity; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn MeasureID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return measureID; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn MeasureNotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return measureNotation; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn SerialNumberID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return serialNumberID; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn SerialNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return serialNumber; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn SerialNumberComment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return serialNumberComment; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn NomenclatureBatchID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return nomenclatureBatchID; }
        }

        public Zenvidex.Fenvolin.QB.SourceColumn NomenclatureBatchNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return nomenclatureBatchNumber; }
        }

        /// <summary>
        /// Last column property. Adding a column means a readonly field, an AddColumn call with its
        /// key and PropertyType, and a getter like this one.
        /// </summary>
        public Zenvidex.Fenvolin.QB.SourceColumn NomenclatureBatchComment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return nomenclatureBatchComment; }
        }

        #endregion
    }
}
