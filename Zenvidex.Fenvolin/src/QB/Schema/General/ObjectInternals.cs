/*
 * Describes a table that links an object identifier to an active file identifier and an active
 * linked file identifier. Its three Identifier columns are registered in the constructor and
 * exposed through getters.
 */
namespace Zenvidex.Fenvolin.QB.Schema.General
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class ObjectInternals : TableBase
    {
        public ObjectInternals(SelectQueryBase owner, string alias) : base(owner, alias)
        {
            this.objectId = this.AddColumn("ObjectID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            // Both file columns share the Identifier type with ObjectID, so any of them can be
            // compared with identifier columns of other tables in a join.
            this.activeFileId = this.AddColumn("ActiveFileID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.activeLinkedFileId = this.AddColumn("ActiveLinkedFileID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
        }

        private readonly SourceColumn objectId;
        private readonly SourceColumn activeFileId;
        private readonly SourceColumn activeLinkedFileId;

        public SourceColumn ObjectID
        {
            get { return this.objectId; }
        }

        public SourceColumn ActiveFileID
        {
            get { return this.activeFileId; }
        }

        public SourceColumn ActiveLinkedFileID
        {
            get { return this.activeLinkedFileId; }
        }
    }
}
