/*
 * Gives the query builder a typed view of a deleted-object table with nine columns. The
 * constructor passes the owner and alias to TableBase, registers each column through AddColumn,
 * and stores the returned SourceColumn objects in readonly fields. The properties return those
 * objects unchanged. ID, Notation, Name and ObjectTypeID use the same name arguments and types as
 * in CustomObjects, and OwnerID matches ComponentCollections and Components. Beyond those, the
 * table adds CreateDate and three NamingRef identifier columns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.General
{
    [ComVisible(false)]
    public sealed class DeletedObjects : TableBase
    {
        #region Columns Variables

        private readonly SourceColumn idColumn;

        private readonly SourceColumn notationColumn;

        private readonly SourceColumn nameColumn;

        private readonly SourceColumn objectTypeIdColumn;

        private readonly SourceColumn ownerIdColumn;

        private readonly SourceColumn createDateColumn;

        private readonly SourceColumn namingRef1IdColumn;

        private readonly SourceColumn namingRef2IdColumn;

        private readonly SourceColumn namingRef3IdColumn;

        #endregion

        #region Constructors

        /// <summary>
        /// Every column is registered here and nowhere else. The fields are readonly, so a table
        /// instance never gains or loses a column after construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeletedObjects(SelectQueryBase owner, String alias) : base(owner, alias)
        {
            ProtectionRuntime.Initialize();

            idColumn = AddColumn(EncryptedStrings.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            notationColumn = AddColumn(EncryptedStrings.Get(34848), Zenvidex.Fenvolin.Data.PropertyType.Text);

            nameColumn = AddColumn(EncryptedStrings.Get(34760), Zenvidex.Fenvolin.Data.PropertyType.Text);

            objectTypeIdColumn = AddColumn(EncryptedStrings.Get(34772), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            ownerIdColumn = AddColumn(EncryptedStrings.Get(33268), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            // CreateDate is the only DateTime column in the tables shown.
            createDateColumn = AddColumn(EncryptedStrings.Get(35042), Zenvidex.Fenvolin.Data.PropertyType.DateTime);

            // The three NamingRef columns are all Identifier columns with separate name arguments.
            // Each has its own field and property rather than being indexed.
            namingRef1IdColumn = AddColumn(EncryptedStrings.Get(43554), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            namingRef2IdColumn = AddColumn(EncryptedStrings.Get(43582), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            namingRef3IdColumn = AddColumn(EncryptedStrings.Get(43610), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
        }
        #endregion

        #region Columns

        public SourceColumn ID
        {

            // NoInlining stops the JIT from inlining this getter. Like every getter in this class,
            // it returns the column stored by the constructor.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return idColumn;
            }
        }

        public SourceColumn Notation
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return notationColumn;
            }
        }

        public SourceColumn Name
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nameColumn;
            }
        }

        public SourceColumn ObjectTypeID
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return objectTypeIdColumn;
            }
        }

        public SourceColumn OwnerID
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ownerIdColumn;
            }
        }

        public SourceColumn CreateDate
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return createDateColumn;
            }
        }

        public SourceColumn NamingRef1ID
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return namingRef1IdColumn;
            }
        }

        public SourceColumn NamingRef2ID
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return namingRef2IdColumn;
            }
        }

        public SourceColumn NamingRef3ID
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return namingRef3IdColumn;
            }
        }

        #endregion
    }
}
