/*
 * Hands out ids one at a time from a block fetched from the application under a generator name,
 * and fetches the next block once the current one is used up. The first block's size comes from
 * the strategy's initial count, and each later block's size from GetNewRangeCount.
 */
using System;
using System.Runtime.CompilerServices;
using Debug = System.Diagnostics.Debug;

namespace Zenvidex.Fenvolin.Data.Generators.Core
{
    internal sealed class NewIdGenerator
    {
        private readonly Application _app;
        private readonly string _genName;
        private readonly INewIdGenerationStrategy _generationStrategy;

        private long[] _cachedValues;
        private int _currentPos;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NewIdGenerator(Application app, string genName, INewIdGenerationStrategy generationStrategy)
        {
            this._app = app;
            this._genName = genName;
            this._generationStrategy = generationStrategy;
            this.RenewIdRange(this._generationStrategy.InitialRangeCount);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RenewIdRange(int count)
        {
            if (count < 1)
            {
                // A block size below one is rejected before any ids are requested.
                throw new NotSupportedException();
            }
            this._cachedValues = ((IApplicationInternals)this._app).GetNewIds(this._genName, count);
            this._currentPos = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long GetNewId()
        {
            if (this._currentPos >= this._cachedValues.Length)
            {
                // Example: with an initial block of 3 ids, the first three calls return them in
                // order, and the fourth call fetches a new block and returns its first value.
                this.RenewIdRange(this._generationStrategy.GetNewRangeCount());
            }

            return this._cachedValues[this._currentPos++];
        }
    }
}
