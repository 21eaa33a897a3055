/*
 * Ids of the sequence items that carry out the add and the remove action.
 */
namespace Zenvidex.Fenvolin.Installer
{
    internal static class Localized
    {
        public const string ActionNameForAdd = "Install";
        public const string ActionNameForRemove = "Uninstall";
    }
}
