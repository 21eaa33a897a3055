/*
 * Builds one linked-object record and its subtree. A root comes from Create with an owner id,
 * while a child comes from AddChildLinkedObject on its parent and gets no owner id of its own.
 * Every new builder takes a fresh id from the generator and is appended to the generator's pending
 * list, so a whole tree is saved in one call. Link type ids are checked against the generator's
 * known set before they are stored or a child is made.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data.Generators.Core;

namespace Zenvidex.Fenvolin.Data.Generators.General.LinkedObjects
{
    internal sealed class LinkedObjectBuilder : HierarchicalObjectBuilderBase<LinkedObjectBuilder, ILinkedObjectBuilder>,
        ILinkedObjectBuilder
    {
        /// <summary>
        /// Root constructor: the owner id goes straight to the base class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LinkedObjectBuilder(IBulkSortedGeneratorInternals<LinkedObjectBuilder> generator, long id, long ownerId, long objectId,
            long linkTypeId) : base(generator, id, ownerId, true)
        {
            ObjectId = objectId;
            LinkTypeId = linkTypeId;
        }

        /// <summary>
        /// Child constructor: the base class receives the parent in place of an owner id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LinkedObjectBuilder(IBulkSortedGeneratorInternals<LinkedObjectBuilder> generator, LinkedObjectBuilder parent, long id,
            long objectId, long linkTypeId)
            : base(generator, parent, id, true)
        {
            ObjectId = objectId;
            LinkTypeId = linkTypeId;
        }

        public long ObjectId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        public long LinkTypeId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        public string Comment { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILinkedObjectBuilder SetObject(long objectId)
        {
            ObjectId = objectId;
            return this;
        }

        /// <summary>
        /// The check runs before the assignment, so a rejected id throws and the previous link type
        /// stays in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILinkedObjectBuilder SetLinkType(long linkTypeId)
        {
            ((ILinkedObjectsGeneratorInternals)Generator).CheckLinkTypeId(linkTypeId);
            LinkTypeId = linkTypeId;
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILinkedObjectBuilder SetComment(string comment)
        {
            Comment = comment;
            return this;
        }

        /// <summary>
        /// Does no link-type check of its own; AddLinkedObject on the generator performs it before
        /// calling here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LinkedObjectBuilder Create(IBulkSortedGeneratorInternals<LinkedObjectBuilder> generator, long ownerId, long objectId,
            long linkTypeId)
        {
            var linkedObjectId = generator.GetNewId();
            var linkedObject = new LinkedObjectBuilder(generator, linkedObjectId, ownerId, objectId, linkTypeId);
            return generator.RegisterNew(ownerId, linkedObject);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static LinkedObjectBuilder CreateChild(IBulkSortedGeneratorInternals<LinkedObjectBuilder> generator,
            LinkedObjectBuilder parent, long objectId, long linkTypeId)
        {
            var linkedObjectId = generator.GetNewId();
            var linkedObject = new LinkedObjectBuilder(generator, parent, linkedObjectId, objectId, linkTypeId);
            // The cast selects the one-argument RegisterNew, which appends the result of the
            // parent's RegisterNewChild to the pending list without an owner id.
            return generator.RegisterNew(parent.RegisterNewChild(linkedObject));
        }

        /// <summary>
        /// Checking first means a rejected link type throws before an id is taken or anything is
        /// registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILinkedObjectBuilder AddChildLinkedObject(long objectId, long linkTypeId)
        {
            ((ILinkedObjectsGeneratorInternals)Generator).CheckLinkTypeId(linkTypeId);
            return CreateChild(Generator, this, objectId, linkTypeId);
        }
    }
}
