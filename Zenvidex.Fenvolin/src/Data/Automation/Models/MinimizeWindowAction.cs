/*
 * Action with no data; its type alone states that the window is to be minimized.
 */
namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal sealed class MinimizeWindowAction : ScenarioAction
    {
        public MinimizeWindowAction()
        {
            
        }
    }
}
