/*
 * Product texts shared by the wizard pages.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Installer
{
    internal static class CommonString
    {
        public const string ProductName = CommonProductInfo.Name;
    }
}
