/*
 * Gives the query builder a typed view of one table with nine columns. The constructor passes the
 * owning SelectQueryBase and the alias straight to TableBase. It then calls AddColumn nine times,
 * each time pairing a name from EncryptedStrings.Get with a PropertyType, and stores each returned
 * SourceColumn in a readonly field. The read-only properties hand those stored objects to callers
 * that build a query, so the columns exist only after construction and cannot be replaced later.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.General
{
    [ComVisible(false)]
    public sealed class ComponentCollections : TableBase
    {
        #region Columns Variables

        /// <summary>
        /// Assigned once in the constructor. ID returns this same object on every call, so all uses
        /// of ID within one query refer to one column instance.
        /// </summary>
        private readonly SourceColumn idColumn;

        private readonly SourceColumn ownerIdColumn;

        private readonly SourceColumn notationColumn;

        private readonly SourceColumn nameColumn;

        private readonly SourceColumn stateIdColumn;

        private readonly SourceColumn commentColumn;

        private readonly SourceColumn sortOrderColumn;

        private readonly SourceColumn numberColumn;

        private readonly SourceColumn linkTypeIdColumn;

        #endregion

        #region Constructors

        /// <summary>
        /// Every instance makes its own nine AddColumn calls under the alias it was given, so the
        /// same table used twice with different aliases gets two separate sets of columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentCollections(SelectQueryBase owner, String alias) : base(owner, alias)
        {
            ProtectionRuntime.Initialize();

            // The name arguments for ID, Notation, Name and Comment match those used in the other
            // tables shown. OwnerID's argument matches the one in Components and DeletedObjects.
            idColumn = AddColumn(EncryptedStrings.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            ownerIdColumn = AddColumn(EncryptedStrings.Get(33268), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            notationColumn = AddColumn(EncryptedStrings.Get(34848), Zenvidex.Fenvolin.Data.PropertyType.Text);

            nameColumn = AddColumn(EncryptedStrings.Get(34760), Zenvidex.Fenvolin.Data.PropertyType.Text);

            stateIdColumn = AddColumn(EncryptedStrings.Get(42882), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            commentColumn = AddColumn(EncryptedStrings.Get(31842), Zenvidex.Fenvolin.Data.PropertyType.Text);

            sortOrderColumn = AddColumn(EncryptedStrings.Get(32996), Zenvidex.Fenvolin.Data.PropertyType.Integer);

            // Number is registered as Integer here. Components passes the same name argument with
            // PropertyType.Text, so the two tables' Number columns carry different types.
            numberColumn = AddColumn(EncryptedStrings.Get(31826), Zenvidex.Fenvolin.Data.PropertyType.Integer);

            linkTypeIdColumn = AddColumn(EncryptedStrings.Get(31896), Zenvidex.Fenvolin.Data.PropertyType.Identifier);
        }
        #endregion

        #region Columns

        public SourceColumn ID
        {

            // NoInlining stops the JIT from inlining this getter. The body only returns the field
            // set in the constructor, and every other getter in this class follows the same
            // pattern.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return idColumn;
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

        public SourceColumn StateID
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return stateIdColumn;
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

        public SourceColumn SortOrder
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sortOrderColumn;
            }
        }

        public SourceColumn Number
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return numberColumn;
            }
        }

        public SourceColumn LinkTypeID
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return linkTypeIdColumn;
            }
        }

        #endregion
    }
}
