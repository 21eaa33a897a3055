using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.QB
{
    /// <summary>
    /// Represents View table.
    /// </summary>
    public abstract class ViewBase : TableBase
    {
        /// <summary>
        /// Called by the constructors of the descendants.
        /// Initializes all fiedls of this instance with specified values.
        /// </summary>
        /// <param name="owner">Owner table that owns this table.</param>
        /// <param name="alias">The alias of the table.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ViewBase(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
        }
    }
}
