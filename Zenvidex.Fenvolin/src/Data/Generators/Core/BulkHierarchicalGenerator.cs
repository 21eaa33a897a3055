/*
 * Orders hierarchical builders for saving by a text key made of owner, tree level, parent and sort
 * order. Rows of one owner group by level, and rows within a level group by parent. For example,
 * OwnerId 7, TreeLevel 1, ParentId -1 and SortOrder 2 give the key 7_1_0_2, because a ParentId of
 * -1 is written as 0.
 */
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data.Generators.Core
{
    internal abstract class BulkHierarchicalGenerator<TBuilder, TIBuilder> : BulkSortedGenerator<TBuilder, TIBuilder>
        where TBuilder : HierarchicalObjectBuilderBase<TBuilder, TIBuilder>, TIBuilder where TIBuilder : IHierarchicalObjectBuilder<TIBuilder>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BulkHierarchicalGenerator(Application app, INewIdGenerationStrategy newIdGenerationStrategy, string tableTypeName,
            string tableParamName,
            string procedureName)
            : base(app, newIdGenerationStrategy, tableTypeName, tableParamName, procedureName)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string GetSortKey(TIBuilder item)
        {
            var parentId = item.ParentId == -1 ? 0 : item.ParentId;
            return $"{item.OwnerId}_{item.TreeLevel}_" + $"{parentId}_{item.SortOrder}";
        }
    }
}
