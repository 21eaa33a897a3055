/*
 * Abstract base for collections of NamedMultiArrangedObject items. It exposes the name and
 * notation property definitions by looking them up in the inherited PropertyDefs under fixed keys.
 */
namespace Zenvidex.Fenvolin.Data
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public abstract class NamedMultiArrangedObjects<T> : MultiArrangedObjects<T> where T: NamedMultiArrangedObject, new()
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected NamedMultiArrangedObjects()
        {
        }

        /// <summary>
        /// Each read does a fresh lookup with the key "&lt;Name&gt;" rather than caching the
        /// definition, so it reflects PropertyDefs as it stands at that moment.
        /// </summary>
        public PropertyDef Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.PropertyDefs["<Name>"]; }
        }

        public PropertyDef Notation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.PropertyDefs["<Notation>"]; }
        }
    }
}
