/*
 * Holds a named scenario as an array of steps; the constructor sets both to non-null values, so a
 * new scenario is empty, not null.
 */
namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal sealed class AutomationScenario
    {
        public string Name { get; set; }

        public ScenarioStep[] Steps { get; set; }

        public AutomationScenario()
        {
            Name = string.Empty;
            Steps = new ScenarioStep[0];
        }
    }
}
