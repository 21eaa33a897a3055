/*
 * Holds one task row tied to an owner. The sorted base class keeps the generator, a fresh id and
 * the owner id, and this type adds only the task id. The constructor is private, so every row
 * comes from Create, which takes the next id from the generator and registers the builder under
 * its owner.
 */
using Zenvidex.Fenvolin.Data.Generators.Core;

namespace Zenvidex.Fenvolin.Data.Generators.Workflow.ObjectTasks
{
    internal sealed class ObjectTaskBuilder : SortedObjectBuilderBase<ObjectTaskBuilder>, IObjectTaskBuilder
    {
        #region Concrete Table Variables

        private readonly long _taskId;

        #endregion Concrete Table Variables

        #region Constructors

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ObjectTaskBuilder(IBulkSortedGeneratorInternals<ObjectTaskBuilder> generator,
            long id, long ownerId, long taskId)
            : base(generator, id, ownerId, false)
        {
            this._taskId = taskId;
        }

        #endregion Constructors

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static ObjectTaskBuilder Create(
            IBulkSortedGeneratorInternals<ObjectTaskBuilder> generator,
            long ownerId, long taskId)
        {
            long newId = generator.GetNewId();
            ObjectTaskBuilder builder = new ObjectTaskBuilder(generator, newId, ownerId, taskId);
            // Callers get back whatever RegisterNew returns for this owner, so they should use
            // that result rather than the local builder.
            return generator.RegisterNew(ownerId, builder);
        }

        #region Concrete Properties

        public long TaskId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._taskId; }
        }

        #endregion Concrete Properties
    }
}
