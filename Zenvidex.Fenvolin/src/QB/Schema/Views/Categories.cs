/*
 * Describes a category view with four columns for use in queries. The constructor binds the view
 * to its owning query and alias, then creates ID, Name, ObjectTypeID and UID through AddColumn,
 * and the properties return those same column objects.
 */
namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Zenvidex.Fenvolin.Data;

    [ComVisible(false)]
    [ViewId(Zenvidex.Fenvolin.QB.Views.Categories)]
    public sealed class Categories : ViewBase
    {
        private readonly SourceColumn id;
        private readonly SourceColumn name;
        private readonly SourceColumn objectTypeId;
        private readonly SourceColumn uid;

        /// <summary>
        /// Columns are created once, after the base constructor has bound the view; the fields are
        /// read-only, so they never change afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public Categories(SelectQueryBase owner, string alias) : base(owner, alias)
        {
            id = AddColumn("ID", PropertyType.Identifier);
            name = AddColumn("Name", PropertyType.Text);
            objectTypeId = AddColumn("ObjectTypeID", PropertyType.Identifier);
            // UID is typed as Text, not as an Identifier like ID.
            uid = AddColumn("UID", PropertyType.Text);
        }

        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }
        }

        public SourceColumn Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
        }

        public SourceColumn ObjectTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return objectTypeId;
            }
        }

        public SourceColumn UID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return uid;
            }
        }
    }
}
