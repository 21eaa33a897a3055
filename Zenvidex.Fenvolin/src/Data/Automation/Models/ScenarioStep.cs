/*
 * One step pairs a dialog pattern with the actions to run and a completion condition; only Actions
 * gets an empty default, while Dialog and CompletionCondition start null.
 */
namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal sealed class ScenarioStep
    {
        public WindowPattern Dialog { get; set; }

        public ScenarioAction[] Actions { get; set; }

        public CompletionCondition CompletionCondition { get; set; }

        public ScenarioStep()
        {
            Actions = new ScenarioAction[0];
        }
    }
}
