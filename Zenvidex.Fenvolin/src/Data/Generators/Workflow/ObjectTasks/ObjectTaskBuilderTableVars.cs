/*
 * Column names of the object-task table type, in the style of the planned-step columns.
 */
namespace Zenvidex.Fenvolin.Data.Generators.Workflow.ObjectTasks
{
    internal static class ObjectTaskBuilderTableVars
    {
        public const string Id = "ID";
        public const string OwnerId = "OwnerID";
        public const string SortOrder = "SortOrder";
        public const string TaskId = "TaskID";
    }
}
