/*
 * Describes a move from the current pattern key to the next through a control, with pre-action
 * patterns, an action type and a completion condition.
 */
namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal sealed class StateTransition
    {
        public string CurrentPatternKey { get; set; }

        public string ControlKey { get; set; }

        public string NextPatternKey { get; set; }

        public ControlPattern[] PreActions { get; set; }

        public AutomationActionType ActionType { get; set; }

        public CompletionCondition CompletionCondition { get; set; }

        public StateTransition()
        {
            CurrentPatternKey = string.Empty;
            ControlKey = string.Empty;
            NextPatternKey = string.Empty;
            // PreActions starts as an empty array, so it can be iterated without a null check;
            // CompletionCondition is left null.
            PreActions = new ControlPattern[0];
        }
    }
}
