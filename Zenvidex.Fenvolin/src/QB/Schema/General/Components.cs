/*
 * Gives the query builder a typed view of a component tree table with sixteen columns. The
 * constructor hands the owner and alias to TableBase and then registers each column through
 * AddColumn with a name from EncryptedStrings.Get and a PropertyType. Each returned SourceColumn
 * is kept in a readonly field and exposed unchanged by a matching property. The columns cover tree
 * placement (ParentID, SortOrder, TreeLevel, FullPath), what the row refers to (NomenclatureID,
 * LinkTypeID, SourceComponentID), amount and unit (Quantity, MeasureID), and three Boolean
 * inheritance flags.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
namespace Zenvidex.Fenvolin.QB.Schema.General
{
    [ComVisible(false)]
    public sealed class Components : TableBase
    {
        #region Columns Variables

        private readonly SourceColumn idColumn;

        private readonly SourceColumn ownerIdColumn;

        /// <summary>
        /// Holds the parent row's identifier. ParentID, TreeLevel and FullPath together describe
        /// where a row sits in the tree.
        /// </summary>
        private readonly SourceColumn parentIdColumn;

        private readonly SourceColumn sortOrderColumn;

        private readonly SourceColumn treeLevelColumn;

        private readonly SourceColumn numberColumn;

        private readonly SourceColumn fullPathColumn;

        private readonly SourceColumn nomenclatureIdColumn;

        private readonly SourceColumn linkTypeIdColumn;

        private readonly SourceColumn measureIdColumn;

        private readonly SourceColumn quantityColumn;

        private readonly SourceColumn commentColumn;

        private readonly SourceColumn sourceComponentIdColumn;

        private readonly SourceColumn measureInheritedColumn;

        private readonly SourceColumn quantityInheritedColumn;

        private readonly SourceColumn commentInheritedColumn;

        #endregion

        #region Constructors

        /// <summary>
        /// All sixteen fields are readonly and assigned only here, so the set of columns is fixed
        /// for the life of the instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Components(SelectQueryBase owner, String alias) : base(owner, alias)
        {
            ProtectionRuntime.Initialize();

            // The ID, OwnerID, SortOrder, LinkTypeID and Comment columns reuse the same name
            // arguments as the matching columns in ComponentCollections.
            idColumn = AddColumn(EncryptedStrings.Get(31818), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            ownerIdColumn = AddColumn(EncryptedStrings.Get(33268), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            parentIdColumn = AddColumn(EncryptedStrings.Get(35482), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            sortOrderColumn = AddColumn(EncryptedStrings.Get(32996), Zenvidex.Fenvolin.Data.PropertyType.Integer);

            // TreeLevel is the only Integer column here besides SortOrder. The call is split over
            // two lines, but it is one AddColumn call.
            treeLevelColumn = AddColumn(EncryptedStrings.Get(35502),

            Zenvidex.Fenvolin.Data.PropertyType.Integer);

            // Number is Text here, even though ComponentCollections registers the same name
            // argument as Integer. A query that joins the two Number columns compares values of
            // different types.
            numberColumn = AddColumn(EncryptedStrings.Get(31826), Zenvidex.Fenvolin.Data.PropertyType.Text);

            // FullPath is stored as Text, next to ParentID, so a row's position is available both
            // as its parent link and as a text path.
            fullPathColumn = AddColumn(EncryptedStrings.Get(35524), Zenvidex.Fenvolin.Data.PropertyType.Text);

            nomenclatureIdColumn = AddColumn(EncryptedStrings.Get(32472),

            Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            linkTypeIdColumn = AddColumn(EncryptedStrings.Get(31896), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            measureIdColumn = AddColumn(EncryptedStrings.Get(32504), Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            // Quantity is the only Float column in the tables shown.
            quantityColumn = AddColumn(EncryptedStrings.Get(32526),

            Zenvidex.Fenvolin.Data.PropertyType.Float);

            commentColumn = AddColumn(EncryptedStrings.Get(31842), Zenvidex.Fenvolin.Data.PropertyType.Text);

            // SourceComponentID is an identifier column of its own, separate from ParentID.
            sourceComponentIdColumn = AddColumn(EncryptedStrings.Get(35544),

            Zenvidex.Fenvolin.Data.PropertyType.Identifier);

            // The three Boolean flags registered from here on share their names with MeasureID,
            // Quantity and Comment.
            measureInheritedColumn = AddColumn(EncryptedStrings.Get(43444),

            Zenvidex.Fenvolin.Data.PropertyType.Boolean);

            quantityInheritedColumn = AddColumn(EncryptedStrings.Get(43480),

            Zenvidex.Fenvolin.Data.PropertyType.Boolean);

            commentInheritedColumn = AddColumn(EncryptedStrings.Get(43518),

            Zenvidex.Fenvolin.Data.PropertyType.Boolean);
        }
        #endregion

        #region Columns

        public SourceColumn ID
        {
            // NoInlining stops the JIT from inlining this getter. Like every property in this
            // class, it returns the object stored by the constructor.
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

        public SourceColumn ParentID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return parentIdColumn;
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

        public SourceColumn TreeLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return treeLevelColumn;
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

        public SourceColumn FullPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fullPathColumn;
            }
        }

        public SourceColumn NomenclatureID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nomenclatureIdColumn;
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

        public SourceColumn MeasureID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return measureIdColumn;
            }
        }

        public SourceColumn Quantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return quantityColumn;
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

        public SourceColumn SourceComponentID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sourceComponentIdColumn;
            }
        }

        public SourceColumn MeasureInherited
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return measureInheritedColumn;
            }
        }

        public SourceColumn QuantityInherited
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return quantityInheritedColumn;
            }
        }

        public SourceColumn CommentInherited
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return commentInheritedColumn;
            }
        }
        #endregion
    }
}
