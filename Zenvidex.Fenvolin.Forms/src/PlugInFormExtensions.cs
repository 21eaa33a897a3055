/*
 * Lets callers raise any IPlugInForm by casting it to BaseForm; the cast throws for other
 * implementations.
 */
using Zenvidex.Fenvolin.Base;
namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// PlugInFormExtensions 类定义.
    /// </summary>
    internal static class PlugInFormExtensions
    {
        public static void MakeWindowTop(this IPlugInForm plugInForm)
        {
            ((BaseForm)plugInForm).MakeWindowTop();
        }
    }
}
