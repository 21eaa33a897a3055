/*
 * Describes the catalogue items table: an Identifier ID plus four Text columns, Code, Notation,
 * Name and Comment, each created through AddColumn in the constructor and returned unchanged by
 * its property. NomenclatureBatches has an Identifier column named NomenclatureID with the same
 * value type as ID here, so the two can be compared in a join.
 */
namespace Zenvidex.Fenvolin.QB.Schema.General
{
    /// <summary>
    /// Sealed, so the column set defined here is fixed and cannot be extended by a subclass.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class Nomenclature : TableBase
    {
        public Nomenclature(SelectQueryBase owner, string alias) : base(owner, alias)
        {
            this.id = this.AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.code = this.AddColumn("Code", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.notation = this.AddColumn("Notation", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.name = this.AddColumn("Name", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.comment = this.AddColumn("Comment", Zenvidex.Fenvolin.Data.PropertyType.Text);
        }

        private readonly SourceColumn id;
        private readonly SourceColumn code;
        private readonly SourceColumn notation;
        private readonly SourceColumn name;
        private readonly SourceColumn comment;

        public SourceColumn ID
        {
            get { return this.id; }
        }

        public SourceColumn Code
        {
            get { return this.code; }
        }

        public SourceColumn Notation
        {
            get { return this.notation; }
        }

        public SourceColumn Name
        {
            get { return this.name; }
        }

        public SourceColumn Comment
        {
            get { return this.comment; }
        }
    }
}
