/*
 * Adds a Key to a control pattern; the Key starts empty, never null.
 */
namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal class InteractiveControl : ControlPattern
    {
        public string Key { get; set; }

        public InteractiveControl()
        {
            Key = string.Empty;
        }
    }
}
