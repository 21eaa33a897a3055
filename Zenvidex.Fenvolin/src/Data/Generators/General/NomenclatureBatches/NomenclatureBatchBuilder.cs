/*
 * Holds the data for one product batch record until it is saved: an id, an owner and a number set
 * at creation, plus an optional comment. Its fluent setters return the same builder, so calls can
 * be chained. Instances exist only through Create, which takes a fresh id from the generator and
 * registers the builder in the generator's pending list.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data.Generators.Core;

namespace Zenvidex.Fenvolin.Data.Generators.General.NomenclatureBatches
{
    internal sealed class NomenclatureBatchBuilder : SortedObjectBuilderBase<NomenclatureBatchBuilder>, INomenclatureBatchBuilder
    {
        /// <summary>
        /// Private so that every builder goes through Create and is therefore registered with its
        /// generator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private NomenclatureBatchBuilder(IBulkSortedGeneratorInternals<NomenclatureBatchBuilder> generator, long id, long ownerId,
            string number)
            : base(generator, id, ownerId, false)
        {
            Number = number;
        }

        public string Number { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        /// <summary>
        /// Stays null unless SetComment is called, and the save step then writes it as a database
        /// null.
        /// </summary>
        public string Comment { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public INomenclatureBatchBuilder SetNumber(string number)
        {
            Number = number;
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public INomenclatureBatchBuilder SetComment(string comment)
        {
            Comment = comment;
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static NomenclatureBatchBuilder Create(IBulkSortedGeneratorInternals<NomenclatureBatchBuilder> generator,
            long ownerId,
            string number)
        {
            var nomenclatureBatchId = generator.GetNewId();
            var nomenclatureBatch = new NomenclatureBatchBuilder(generator, nomenclatureBatchId, ownerId, number);
            return generator.RegisterNew(ownerId, nomenclatureBatch);
        }
    }
}
