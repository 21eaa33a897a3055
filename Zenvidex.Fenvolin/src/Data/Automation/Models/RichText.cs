/*
 * Another control pattern without a Key; it adds nothing to ControlPattern.
 */
namespace Zenvidex.Fenvolin.Data.Automation.Models
{
    internal sealed class RichText : ControlPattern
    {
        public RichText()
        {

        }
    }
}
