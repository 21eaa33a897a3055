/*
 * Gives task states one activity test, used by the task manager's InProgress check; Aborted and
 * Completed are the states it tests against.
 */
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    public static class BackgroundTaskStateExtensions
    {
        public static bool IsNotCompleted(this BackgroundTaskState state)
        {
            return !state.In(BackgroundTaskState.Aborted, BackgroundTaskState.Completed);
        }
    }
}
