/*
 * Assembly identity, taken from the product info, and the version text the wizard title reads.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

[assembly: AssemblyTitle(CommonProductInfo.Name)]
[assembly: AssemblyCompany(CommonProductInfo.Company)]
[assembly: AssemblyCopyright(CommonProductInfo.Copyright)]
[assembly: AssemblyVersion(Zenvidex.Fenvolin.Installer.AssemblyVersion.Version)]
[assembly: AssemblyFileVersion(Zenvidex.Fenvolin.Installer.AssemblyVersion.Version)]
[assembly: InternalsVisibleTo("Uninstaller.Tests")]

namespace Zenvidex.Fenvolin.Installer
{
    internal static class AssemblyVersion
    {
        public const string Version = CommonProductInfo.Version;
    }
}
