/*
 * Keyed interactive pattern with no members beyond those of InteractiveControl.
 */
namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal sealed class Button : InteractiveControl
    {
        public Button()
        {

        }
    }
}
