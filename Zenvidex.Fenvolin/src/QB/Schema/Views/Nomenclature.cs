/*
 * Describes the Nomenclature view as four typed columns: an Identifier key and three Text columns.
 * Each is built once by AddColumn in the constructor and returned unchanged by its property.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// ViewId binds this class to the Nomenclature entry of QB.Views.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [global::Zenvidex.Fenvolin.QB.ViewId(global::Zenvidex.Fenvolin.QB.Views.Nomenclature)]
    public sealed class Nomenclature : ViewBase
    {
        /// <summary>
        /// Calling this constructor directly raises the Obsolete warning, as with the other views.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public Nomenclature(SelectQueryBase owner, string @alias): base(owner, @alias)
        {
            id = AddColumn("ID", PropertyType.Identifier);
            notation = AddColumn("Notation", PropertyType.Text);
            name = AddColumn("Name", PropertyType.Text);
            // Comment is Text, like the Comment column of NomenclatureBatches.
            comment = AddColumn("Comment", PropertyType.Text);
        }

        private readonly SourceColumn id;

        public SourceColumn ID { [MethodImpl(MethodImplOptions.NoInlining)] get => id; }

        private readonly SourceColumn notation;

        public SourceColumn Notation { [MethodImpl(MethodImplOptions.NoInlining)] get => notation; }

        private readonly SourceColumn name;

        public SourceColumn Name { [MethodImpl(MethodImplOptions.NoInlining)] get => name; }

        private readonly SourceColumn comment;

        public SourceColumn Comment { [MethodImpl(MethodImplOptions.NoInlining)] get => comment; }
    }
}
