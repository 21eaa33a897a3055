/*
 * Action naming a button by Key and Text; both start as empty strings rather than null.
 */
namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal sealed class ClickButtonAction : ScenarioAction
    {
        public string Key { get; set; }

        public string Text { get; set; }

        public ClickButtonAction()
        {
            Key = string.Empty;
            Text = string.Empty;
        }
    }
}
