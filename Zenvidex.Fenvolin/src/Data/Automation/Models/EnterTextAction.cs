/*
 * Action holding the text to type and the ControlKey of the target control, both defaulting to
 * empty strings.
 */
using Newtonsoft.Json;

namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal sealed class EnterTextAction : ScenarioAction
    {
        public string ControlKey { get; set; }

        public string Text { get; set; }

        public EnterTextAction()
        {
            ControlKey = string.Empty;
            Text = string.Empty;
        }
    }
}
