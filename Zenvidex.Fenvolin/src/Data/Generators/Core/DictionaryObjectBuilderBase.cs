/*
 * Adds to the base builder a folder id that is either given at construction or left at -1; only
 * derived builders can change it afterwards.
 */
using System.Runtime.CompilerServices;
using Debug = System.Diagnostics.Debug;

namespace Zenvidex.Fenvolin.Data.Generators.Core
{
    internal abstract class DictionaryObjectBuilderBase : ObjectBuilderBase, IDictionaryObjectBuilder
    {
        private long _folderId;

        public long FolderId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._folderId; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { this._folderId = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DictionaryObjectBuilderBase(long id)
            : base(id)
        {
            // -1 marks a builder created without a folder id and is what FolderId returns until a
            // derived builder sets it.
            this._folderId = -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DictionaryObjectBuilderBase(long id, long folderId)
            : base(id)
        {
            this._folderId = folderId;
        }
    }
}
