/*
 * Gives the query builder a typed view of a custom object table with five columns: ID, Notation,
 * Name, ObjectTypeID and Comment. The constructor passes the owner and alias to TableBase,
 * registers each column through AddColumn with a PropertyType, and keeps the results in readonly
 * fields. The properties return those stored SourceColumn objects, so each column is the same
 * instance for the whole life of the table.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.General
{
    [ComVisible(false)]
    public sealed class CustomObjects : TableBase
    {
        #region Columns Variables

        private readonly SourceColumn idColumn;

        private readonly SourceColumn notationColumn;

        private readonly SourceColumn nameColumn;

        private readonly SourceColumn objectTypeIdColumn;

        private readonly SourceColumn commentColumn;

        #endregion

        #region Constructors

        /// <summary>
        /// The alias is forwarded to TableBase unchanged. This instance's five columns are created
        /// only through the AddColumn calls below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CustomObjects(SelectQueryBase owner, String alias) : base(owner, alias)
        {
            ProtectionRuntime.Initialize();

            idColumn = AddColumn(EncryptedStrings.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            notationColumn = AddColumn(EncryptedStrings.Get(34848), Zenvidex.Fenvolin.Data.PropertyType.Text);

            nameColumn = AddColumn(EncryptedStrings.Get(34760), Zenvidex.Fenvolin.Data.PropertyType.Text);

            // ObjectTypeID uses the same name argument as ObjectTypeID in DeletedObjects, and both
            // are Identifier columns.
            objectTypeIdColumn = AddColumn(EncryptedStrings.Get(34772), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            commentColumn = AddColumn(EncryptedStrings.Get(31842), Zenvidex.Fenvolin.Data.PropertyType.Text);
        }
        #endregion

        #region Columns

        public SourceColumn ID
        {

            // NoInlining stops the JIT from inlining this getter. It returns the field set in the
            // constructor.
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

        public SourceColumn Comment
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return commentColumn;
            }
        }

        #endregion
    }
}
