/*
 * Gives the query builder a typed view of a dependency table with four columns. The constructor
 * hands the owner and alias to TableBase, registers ID, ObjectID, DependentObjectID and
 * ForeignKeyID through AddColumn, and stores them in readonly fields. The properties return those
 * same SourceColumn objects. Each row links an ObjectID to a DependentObjectID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.General
{
    [ComVisible(false)]
    public sealed class Dependencies : TableBase
    {
        #region Columns Variables

        private readonly SourceColumn idColumn;

        private readonly SourceColumn objectIdColumn;

        private readonly SourceColumn dependentObjectIdColumn;

        private readonly SourceColumn foreignKeyIdColumn;

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dependencies(SelectQueryBase owner, String alias) : base(owner, alias)
        {
            ProtectionRuntime.Initialize();

            idColumn = AddColumn(EncryptedStrings.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            // ObjectID and DependentObjectID are both Identifier columns but have different name
            // arguments, so queries can tell the two ends of the link apart.
            objectIdColumn = AddColumn(EncryptedStrings.Get(33236), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            dependentObjectIdColumn = AddColumn(EncryptedStrings.Get(35946), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            // ForeignKeyID is registered as Integer, not Identifier, even though its name ends in
            // ID like the other three columns.
            foreignKeyIdColumn = AddColumn(EncryptedStrings.Get(43638), Zenvidex.Fenvolin.Data.PropertyType.Integer);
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

        public SourceColumn ObjectID
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return objectIdColumn;
            }
        }

        public SourceColumn DependentObjectID
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dependentObjectIdColumn;
            }
        }

        public SourceColumn ForeignKeyID
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return foreignKeyIdColumn;
            }
        }

        #endregion
    }
}
