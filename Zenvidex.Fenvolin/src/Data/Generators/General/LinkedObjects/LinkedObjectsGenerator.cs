/*
 * Keeps the pending linked-object builders, rejects unknown link type ids with an
 * ArgumentException, and defines how each builder becomes a row of the saved table. Roots enter
 * through AddLinkedObject. Children are made through their parent builder, which calls back into
 * CheckLinkTypeId through the internal interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data.Generators.Core;

namespace Zenvidex.Fenvolin.Data.Generators.General.LinkedObjects
{
    internal sealed class LinkedObjectsGenerator : BulkHierarchicalGenerator<LinkedObjectBuilder, ILinkedObjectBuilder>,
        ILinkedObjectsGeneratorInternals, ILinkedObjectGenerator
    {
        /// <summary>
        /// Ids accepted by CheckLinkTypeId; any link type id outside this set is refused.
        /// </summary>
        private readonly ISet<long> _linkTypes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LinkedObjectsGenerator(Application app, INewIdGenerationStrategy newIdGenerationStrategy)
            : base(app, newIdGenerationStrategy, "LinkedObjectsTableType", "@LinkedObjects", "procLinkedObjectsInsert")
        {
            _linkTypes = new HashSet<long>(GetLinkTypes(app));
        }

        /// <summary>
        /// Projects every link type returned by the application's catalog to its numeric id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<long> GetLinkTypes(Application app)
        {
            return app.General.LinkTypes(-1, CatalogOptions.None).Select(lt => lt.ID.AsLongInt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override TableVarColumn<LinkedObjectBuilder>[] GetTableVarColumns()
        {
            // Parent id and sort key are computed for each row at save time from the builder's
            // current place in the tree. The column order must follow the table type's column
            // order.
            return new TableVarColumnBuilder<LinkedObjectBuilder>()
                .Add<long>(Vocabulary.Code_label, p => p.Id)
                .Add<long>(Vocabulary.OwnerId_label, p => p.OwnerId)
                .Add<long>(Vocabulary.ObjectCode_label, p => p.ObjectId)
                .Add<long>(Vocabulary.ParentCode_label, p => p.GetParentId())
                .Add<int>(Vocabulary.SortOrder_label, p => p.SortOrder)
                .Add<short>(Vocabulary.TreeLevel_label, p => p.TreeLevel)
                .Add<string>(Vocabulary.SortKey_label, p => p.GetFullPath())
                .Add<long>(Vocabulary.LinkType_label, p => p.LinkTypeId)
                .Add<string>(Vocabulary.Explanation_label, p => p.Comment)
                .ToArray();
        }

        /// <summary>
        /// The check comes first, so an invalid type throws before an id is used up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILinkedObjectBuilder AddLinkedObject(long ownerId, long objectId, long linkTypeId)
        {
            ((ILinkedObjectsGeneratorInternals)this).CheckLinkTypeId(linkTypeId);
            return LinkedObjectBuilder.Create(this, ownerId, objectId, linkTypeId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ILinkedObjectsGeneratorInternals.CheckLinkTypeId(long linkTypeId)
        {
            if (!_linkTypes.Contains(linkTypeId))
            {
                throw new ArgumentException(Vocabulary.LinkedObjectsGenerator_CheckLinkedTypeId_Error, nameof(linkTypeId));
            }
        }
    }
}
