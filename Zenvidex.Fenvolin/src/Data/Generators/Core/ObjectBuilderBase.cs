/*
 * Holds the record id shared by every builder; the setter is private, so the id is fixed once the
 * constructor has run.
 */
using System.Runtime.CompilerServices;
using Debug = System.Diagnostics.Debug;

namespace Zenvidex.Fenvolin.Data.Generators.Core
{
    internal abstract class ObjectBuilderBase : IObjectBuilder
    {
        private long _id;

        public long Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._id; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { this._id = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ObjectBuilderBase(long id)
        {
            this.Id = id;
        }
    }
}
