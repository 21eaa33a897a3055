/*
 * Describes the units of measure table: an Identifier ID and two Text columns, Notation and Name,
 * registered in the constructor and exposed through getters.
 */
namespace Zenvidex.Fenvolin.QB.Schema.General
{
    /// <summary>
    /// ComVisible(false) keeps this type out of reach of COM clients even when the assembly as a
    /// whole is exposed to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class Measures : TableBase
    {
        public Measures(SelectQueryBase owner, string alias) : base(owner, alias)
        {
            this.id = this.AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.notation = this.AddColumn("Notation", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.name = this.AddColumn("Name", Zenvidex.Fenvolin.Data.PropertyType.Text);
        }

        private readonly SourceColumn id;
        private readonly SourceColumn notation;
        private readonly SourceColumn name;

        public SourceColumn ID
        {
            get { return this.id; }
        }

        public SourceColumn Notation
        {
            get { return this.notation; }
        }

        public SourceColumn Name
        {
            get { return this.name; }
        }
    }
}
