/*
 * Describes the object parameter values table for select queries. The constructor registers
 * twenty-two columns through AddColumn. These are identifiers for the row, its owner, the
 * parameter, a parent and a referenced value; Integer sort order and level; one value column per
 * type; lower and upper bound columns; and Text FullPath and Comment. Each column object is kept
 * in a readonly field and returned as is by its property.
 */
namespace Zenvidex.Fenvolin.QB.Schema.General
{
    using System;

    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class ObjectParameters : TableBase
    {
        public ObjectParameters(SelectQueryBase owner, string alias) : base(owner, alias)
        {
            this.id = this.AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // OwnerID, ParameterID and ParentID carry the Identifier type, the same as ID, so a
            // condition can compare any of them with ID or with identifier columns of other
            // tables.
            this.ownerId = this.AddColumn("OwnerID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.parameterId = this.AddColumn("ParameterID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.parentId = this.AddColumn("ParentID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // SortOrder and Level are typed Integer, while the whole-number value columns
            // IntValue, MinIntValue and MaxIntValue use LongInt; keep the difference in mind when
            // comparing them.
            this.sortOrder = this.AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
            this.level = this.AddColumn("Level", Zenvidex.Fenvolin.Data.PropertyType.Integer);
            // Values are spread across typed columns: RefValueID for an identifier, IntValue as
            // LongInt, then FloatValue, DateValue, StringValue and BoolValue. A query reading a
            // parameter has to pick the column matching its type, since no single column holds
            // every kind.
            this.refValueId = this.AddColumn("RefValueID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.intValue = this.AddColumn("IntValue", Zenvidex.Fenvolin.Data.PropertyType.LongInt);
            this.floatValue = this.AddColumn("FloatValue", Zenvidex.Fenvolin.Data.PropertyType.Float);
            this.dateValue = this.AddColumn("DateValue", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
            this.stringValue = this.AddColumn("StringValue", Zenvidex.Fenvolin.Data.PropertyType.Text);
            // FullPath sits between the value columns but is a separate Text column with no Min or
            // Max counterpart.
            this.fullPath = this.AddColumn("FullPath", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.boolValue = this.AddColumn("BoolValue", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            // Bounds exist only for string, whole-number, float and date values, each with the
            // same type as its value column; for example, MinIntValue and MaxIntValue are LongInt
            // like IntValue. Boolean and reference values have no bound columns.
            this.minStringValue = this.AddColumn("MinStringValue", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.minIntValue = this.AddColumn("MinIntValue", Zenvidex.Fenvolin.Data.PropertyType.LongInt);
            this.minFloatValue = this.AddColumn("MinFloatValue", Zenvidex.Fenvolin.Data.PropertyType.Float);
            this.minDateValue = this.AddColumn("MinDateValue", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
            this.maxStringValue = this.AddColumn("MaxStringValue", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.maxIntValue = this.AddColumn("MaxIntValue", Zenvidex.Fenvolin.Data.PropertyType.LongInt);
            this.maxFloatValue = this.AddColumn("MaxFloatValue", Zenvidex.Fenvolin.Data.PropertyType.Float);
            this.maxDateValue = this.AddColumn("MaxDateValue", Zenvidex.Fenvolin.Data.PropertyType.DateTime);
            this.comment = this.AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
        }

        /// <summary>
        /// The constructor assigns each field once, hence readonly. Adding a column means adding a
        /// field, an AddColumn call and a getter together.
        /// </summary>
        private readonly SourceColumn id;
        private readonly SourceColumn ownerId;
        private readonly SourceColumn parameterId;
        private readonly SourceColumn parentId;
        private readonly SourceColumn sortOrder;
        private readonly SourceColumn level;
        private readonly SourceColumn refValueId;
        private readonly SourceColumn intValue;
        private readonly SourceColumn floatValue;
        private readonly SourceColumn dateValue;
        private readonly SourceColumn stringValue;
        private readonly SourceColumn fullPath;
        private readonly SourceColumn boolValue;
        private readonly SourceColumn minStringValue;
        private readonly SourceColumn minIntValue;
        private readonly SourceColumn minFloatValue;
        private readonly SourceColumn minDateValue;
        private readonly SourceColumn maxStringValue;
        private readonly SourceColumn maxIntValue;
        private readonly SourceColumn maxFloatValue;
        private readonly SourceColumn maxDateValue;
        private readonly SourceColumn comment;

        /// <summary>
        /// Each getter only returns its field, so reading a property never registers a further
        /// column.
        /// </summary>
        public SourceColumn ID
        {
            get { return this.id; }
        }

        public SourceColumn OwnerID
        {
            get { return this.ownerId; }
        }

        public SourceColumn ParameterID
        {
            get { return this.parameterId; }
        }

        public SourceColumn ParentID
        {
            get { return this.parentId; }
        }

        public SourceColumn SortOrder
        {
            get { return this.sortOrder; }
        }

        public SourceColumn Level
        {
            get { return this.level; }
        }

        public SourceColumn RefValueID
        {
            get { return this.refValueId; }
        }

        public SourceColumn IntValue
        {
            get { return this.intValue; }
        }

        public SourceColumn FloatValue
        {
            get { return this.floatValue; }
        }

        public SourceColumn DateValue
        {
            get { return this.dateValue; }
        }

        public SourceColumn StringValue
        {
            get { return this.stringValue; }
        }

        public SourceColumn FullPath
        {
            get { return this.fullPath; }
        }

        public SourceColumn BoolValue
        {
            get { return this.boolValue; }
        }

        public SourceColumn MinStringValue
        {
            get { return this.minStringValue; }
        }

        public SourceColumn MinIntValue
        {
            get { return this.minIntValue; }
        }

        public SourceColumn MinFloatValue
        {
            get { return this.minFloatValue; }
        }

        public SourceColumn MinDateValue
        {
            get { return this.minDateValue; }
        }

        public SourceColumn MaxStringValue
        {
            get { return this.maxStringValue; }
        }

        public SourceColumn MaxIntValue
        {
            get { return this.maxIntValue; }
        }

        public SourceColumn MaxFloatValue
        {
            get { return this.maxFloatValue; }
        }

        public SourceColumn MaxDateValue
        {
            get { return this.maxDateValue; }
        }

        public SourceColumn Comment
        {
            get { return this.comment; }
        }
    }
}
