/*
 * Generates task rows for bulk output. Each AddObjectTask call builds and registers one
 * ObjectTaskBuilder for an owner. The sorted generator base supplies ids, registration and the
 * sort order, and GetTableVarColumns tells it which builder properties become table columns.
 */
using Zenvidex.Fenvolin.Data.Generators.Core;

using IBulkGeneratorInternals = Zenvidex.Fenvolin.Data.Generators.Core.IBulkGeneratorInternals<Zenvidex.Fenvolin.Data.Generators.Workflow.ObjectTasks.ObjectTaskBuilder>;

namespace Zenvidex.Fenvolin.Data.Generators.Workflow.ObjectTasks
{
    internal sealed class ObjectTaskGenerator :
        BulkSortedGenerator<ObjectTaskBuilder, IObjectTaskBuilder>, IObjectTaskGenerator
    {
        internal ObjectTaskGenerator(Application app, INewIdGenerationStrategy newIdGenerationStrategy)
            : base(app, newIdGenerationStrategy, "ObjectTasksTableType", "@ObjectTasks", "procObjectTasksInsert")
        {
        }

        #region Table Variable Attributes

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override TableVarColumn<ObjectTaskBuilder>[] GetTableVarColumns()
        {
            // The columns run Id, OwnerId, SortOrder, TaskId, and each lambda reads one builder
            // property. A new builder property only reaches the table if a column for it is added
            // here.
            return new TableVarColumnBuilder<ObjectTaskBuilder>()
                .Add<long>(ObjectTaskBuilderTableVars.Id, t => t.Id)
                .Add<long>(ObjectTaskBuilderTableVars.OwnerId, t => t.OwnerId)
                .Add<int>(ObjectTaskBuilderTableVars.SortOrder, t => t.SortOrder)
                .Add<long>(ObjectTaskBuilderTableVars.TaskId, t => t.TaskId)
                .ToArray();
        }

        #endregion Table Variable Attributes

        #region Public Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IObjectTaskBuilder AddObjectTask(long ownerId, long taskId)
        {
            return ObjectTaskBuilder.Create(this, ownerId, taskId);
        }

        #endregion Public Methods
    }
}
