/*
 * Control pattern without a Key, adding no members to ControlPattern.
 */
namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal sealed class Label : ControlPattern
    {
        public Label()
        {

        }
    }
}
