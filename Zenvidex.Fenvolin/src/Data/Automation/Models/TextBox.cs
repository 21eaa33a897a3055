/*
 * Keyed interactive pattern; only its type sets it apart from Button.
 */
namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal sealed class TextBox : InteractiveControl
    {
        public TextBox()
        {

        }
    }
}
