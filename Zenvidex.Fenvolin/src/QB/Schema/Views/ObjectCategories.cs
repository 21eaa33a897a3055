/*
 * Describes the ObjectCategories view as just two Identifier columns, registered in the
 * constructor and read through read-only properties; unlike the other views it has no ID column of
 * its own.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// ViewId binds this class to the ObjectCategories entry of QB.Views.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [global::Zenvidex.Fenvolin.QB.ViewId(global::Zenvidex.Fenvolin.QB.Views.ObjectCategories)]
    public sealed class ObjectCategories : ViewBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public ObjectCategories(SelectQueryBase owner, string @alias): base(owner, @alias)
        {
            // Both columns use PropertyType.Identifier.
            objectId = AddColumn("ObjectID", PropertyType.Identifier);
            categoryId = AddColumn("CategoryID", PropertyType.Identifier);
        }

        private readonly SourceColumn objectId;

        public SourceColumn ObjectID { [MethodImpl(MethodImplOptions.NoInlining)] get => objectId; }

        private readonly SourceColumn categoryId;

        public SourceColumn CategoryID { [MethodImpl(MethodImplOptions.NoInlining)] get => categoryId; }
    }
}
