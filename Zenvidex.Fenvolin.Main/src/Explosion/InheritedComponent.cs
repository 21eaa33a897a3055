/*
 * Row type for the copied-components list, adding nothing to BaseComponent except its caption.
 */
namespace Zenvidex.Fenvolin.Main.Explosion
{
    using Zenvidex.Fenvolin.Data;

    [Caption("Fenvolin_Components_Component")]
    internal sealed class InheritedComponent : BaseComponent
    {
        public InheritedComponent()
        {
        }
    }
}
