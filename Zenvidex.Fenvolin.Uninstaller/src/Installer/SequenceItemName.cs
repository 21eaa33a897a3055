/*
 * Declares an internal class inheriting CommonSequenceItemName without adding any members.
 */
namespace Zenvidex.Fenvolin.Installer
{
    internal class SequenceItemName : CommonSequenceItemName
    {
    }
}
