/*
 * Declares an empty internal class with no members or behavior.
 */
namespace Zenvidex.Fenvolin.Installer
{
	internal class LangId
    {
    }
}
