/*
 * Describes the link types table for the query builder. The constructor registers seven columns,
 * each with its database name and value type, and the matching read-only properties return those
 * same column objects for use in select queries. The owning query and the alias go to the base
 * class, whose constructor runs before any column is added. IsUnique is the only Boolean column;
 * ID, DefaultObjectTypeID and DefaultFolderID are Identifiers, and UID is Text.
 */
namespace Zenvidex.Fenvolin.QB.Schema.General
{
    using System;

    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class LinkTypes : TableBase
    {
        /// <summary>
        /// The string passed to AddColumn is the column's name, not the property's, so renaming a
        /// property leaves the registered column unchanged.
        /// </summary>
        public LinkTypes(SelectQueryBase owner, string alias) : base(owner, alias)
        {
            this.id = this.AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.notation = this.AddColumn("Notation", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.name = this.AddColumn("Name", Zenvidex.Fenvolin.Data.PropertyType.Text);
            this.isUnique = this.AddColumn("IsUnique", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
            this.defaultObjectTypeId = this.AddColumn("DefaultObjectTypeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.defaultFolderId = this.AddColumn("DefaultFolderID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
            this.uid = this.AddColumn("UID", Zenvidex.Fenvolin.Data.PropertyType.Text);
        }

        private readonly SourceColumn id;
        private readonly SourceColumn notation;
        private readonly SourceColumn name;
        private readonly SourceColumn isUnique;
        private readonly SourceColumn defaultObjectTypeId;
        private readonly SourceColumn defaultFolderId;
        private readonly SourceColumn uid;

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

        public SourceColumn IsUnique
        {
            get { return this.isUnique; }
        }

        public SourceColumn DefaultObjectTypeID
        {
            get { return this.defaultObjectTypeId; }
        }

        public SourceColumn DefaultFolderID
        {
            get { return this.defaultFolderId; }
        }

        public SourceColumn UID
        {
            get { return this.uid; }
        }
    }
}
