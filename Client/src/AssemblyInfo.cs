using System.Reflection;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

// The per-user settings and data folders are named from these attributes of the entry assembly.
[assembly: AssemblyTitle("Fenvolin")]
[assembly: AssemblyCompany(CommonProductInfo.Company)]
[assembly: AssemblyProduct(CommonProductInfo.Name)]
[assembly: AssemblyCopyright(CommonProductInfo.Copyright)]
[assembly: AssemblyVersion(CommonProductInfo.Version)]
[assembly: AssemblyFileVersion(CommonProductInfo.Version)]
[assembly: AssemblyInformationalVersion(CommonProductInfo.InformationalVersion)]
[assembly: ComVisible(false)]
