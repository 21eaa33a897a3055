/*
 * Declares LangId, an empty sealed class with no members or behavior.
 */
namespace Zenvidex.Fenvolin.Launcher.Lang
{
    sealed class LangId
    {
    }
}
