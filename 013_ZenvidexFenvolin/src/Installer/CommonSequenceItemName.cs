/*
 * Declares the empty internal class CommonSequenceItemName in the installer namespace.
 */
namespace Zenvidex.Fenvolin.Installer
{
    internal class CommonSequenceItemName
    {
    }
}
