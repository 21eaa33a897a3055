/*
 * Describes the batches of catalogue items. The constructor registers six columns: identifiers for
 * the row and its NomenclatureID, an Integer SortOrder, Text Number and Comment, and a Float
 * Stock. Each property returns the column object created for it, ready for use in a select query
 * built by the owning query.
 */
namespace Zenvidex.Fenvolin.QB.Schema.General
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class NomenclatureBatches : TableBase
    {
        public NomenclatureBatches(SelectQueryBase owner, string alias) : base(owner, alias)
        {
            this.id = this.AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.nomenclatureId = this.AddColumn("NomenclatureID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.sortOrder = this.AddColumn("SortOrder", Zenvidex.Fenvolin.Data.PropertyType.Integer);
            this.number = this.AddColumn("Number", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.comment = this.AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
            // Stock is the only Float column in this table, so conditions on it can take
            // fractional values such as 2.5.
            this.stock = this.AddColumn("Stock", Zenvidex.Fenvolin.Data.PropertyType.Float);
        }

        private readonly SourceColumn id;
        private readonly SourceColumn nomenclatureId;
        private readonly SourceColumn sortOrder;
        private readonly SourceColumn number;
        private readonly SourceColumn comment;
        private readonly SourceColumn stock;

        public SourceColumn ID
        {
            get { return this.id; }
        }

        public SourceColumn NomenclatureID
        {
            get { return this.nomenclatureId; }
        }

        public SourceColumn SortOrder
        {
            get { return this.sortOrder; }
        }

        public SourceColumn Number
        {
            get { return this.number; }
        }

        public SourceColumn Comment
        {
            get { return this.comment; }
        }

        public SourceColumn Stock
        {
            get { return this.stock; }
        }
    }
}
