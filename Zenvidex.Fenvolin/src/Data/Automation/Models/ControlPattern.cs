/*
 * Criteria for matching a control by Text, Contains, ClassName or ControlId, plus TextToEnter;
 * ControlId is nullable so it can be left unset.
 */
namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal class ControlPattern
    {
        public string Text { get; set; }

        public string Contains { get; set; }

        public string ClassName { get; set; }

        public int? ControlId { get; set; }

        public string TextToEnter { get; set; }
    }
}
