/*
 * Declares an empty internal class that adds no members or behavior.
 */
namespace Zenvidex.Fenvolin.Installer
{
    internal class FeatureName
    {
    }
}
