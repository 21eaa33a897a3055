/*
 * Collects product batch builders and maps each one to a row of the table that is passed to the
 * stored procedure on save. AddBatch is the public entry point, and it hands creation and
 * registration to NomenclatureBatchBuilder.Create with this generator.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data.Generators.Core;

namespace Zenvidex.Fenvolin.Data.Generators.General.NomenclatureBatches
{
    internal sealed class NomenclatureBatchGenerator : BulkSortedGenerator<NomenclatureBatchBuilder, INomenclatureBatchBuilder>,
        INomenclatureBatchGenerator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NomenclatureBatchGenerator(Application app, INewIdGenerationStrategy newIdGenerationStrategy)
            : base(app, newIdGenerationStrategy, "NomenclatureBatchesTableType", "@NomenclatureBatches", "procNomenclatureBatchesInsert")
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public INomenclatureBatchBuilder AddBatch(long ownerId, string number)
        {
            return NomenclatureBatchBuilder.Create(this, ownerId, number);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override TableVarColumn<NomenclatureBatchBuilder>[] GetTableVarColumns()
        {
            // Column order here becomes the order of the DataTable columns, which SQL Server
            // matches by position against the table type, so it must follow that type's column
            // order.
            return new TableVarColumnBuilder<NomenclatureBatchBuilder>()
                .Add<long>(Vocabulary.Code_label, t => t.Id)
                .Add<long>(Vocabulary.OwnerId_label, p => p.OwnerId)
                .Add<int>(Vocabulary.SortOrder_label, p => p.SortOrder)
                .Add<string>(Vocabulary.Number_label, p => p.Number)
                .Add<string>(Vocabulary.Explanation_label, p => p.Comment)
                .ToArray();
        }
    }
}
