/*
 * Abstract base with no members, letting a step hold different kinds of action in one array.
 */
namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal abstract class ScenarioAction
    {

    }
}
