/*
 * Gives the query builder a typed view of a division table with four columns: ID, Notation, Name
 * and Comment. The constructor passes the owner and alias to TableBase, registers each column
 * through AddColumn, and keeps the results in readonly fields. The properties return those fixed
 * SourceColumn objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.General
{
    [ComVisible(false)]
    public sealed class Divisions : TableBase
    {
        #region Columns Variables

        private readonly SourceColumn idColumn;

        private readonly SourceColumn notationColumn;

        private readonly SourceColumn nameColumn;

        private readonly SourceColumn commentColumn;

        #endregion

        #region Constructors

        /// <summary>
        /// The four AddColumn calls below use the same name arguments and types as the ID,
        /// Notation, Name and Comment columns of CustomObjects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Divisions(SelectQueryBase owner, String alias) : base(owner, alias)
        {
            ProtectionRuntime.Initialize();

            idColumn = AddColumn(EncryptedStrings.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            notationColumn = AddColumn(EncryptedStrings.Get(34848), Zenvidex.Fenvolin.Data.PropertyType.Text);

            nameColumn = AddColumn(EncryptedStrings.Get(34760), Zenvidex.Fenvolin.Data.PropertyType.Text);

            commentColumn = AddColumn(EncryptedStrings.Get(31842), Zenvidex.Fenvolin.Data.PropertyType.Text);
        }
        #endregion

        #region Columns

        public SourceColumn ID
        {

            // NoInlining stops the JIT from inlining this getter. It returns the column stored by
            // the constructor.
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
