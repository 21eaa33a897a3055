using System;
using System.Reflection;
using System.Runtime.InteropServices;

// 有关程序集的常规信息通过下列属性集
// 控制。更改这些属性值可修改
// 与程序集关联的信息。

[assembly:AssemblyTitle("Zenvidex.Fenvolin.Base")]
[assembly:AssemblyDescription("")]
[assembly:AssemblyConfiguration("")]
[assembly:AssemblyCompany("")]
[assembly:AssemblyProduct("")]
[assembly:AssemblyCopyright("Copyright © Example Software")]
[assembly:AssemblyTrademark("")]
[assembly:AssemblyCulture("")]
[assembly:CLSCompliant(true)]
// 将 ComVisible 设置为 false 使此程序集中的类型
// 对 COM 组件不可见。  如果需要从 COM 访问此程序集中的类型，
// 则将该类型上的 ComVisible 特性设置为 true。

[assembly:ComVisible(false)]

// 程序集的版本信息由下面四个值组成:
// 只有“内部版本号”是可自动递增，构建时可以用*来代替
// 主版本. 次版本号[.内部版本号[.修订号]]
//
//那么默认内部版本号是递增1，默认修订号是随机生成的

[assembly: AssemblyVersion("1.1.64003.2601")]

// 以下属性用于指定签署此程序集时使用的密钥。
// 有关签名的详细信息，请参见 Microsoft .NET Framework 文档。
//
// 使用以下属性控制所使用密钥的签名。

#if Debug
[assembly: AssemblyKeyFile(@"..\..\Zenvidex.Fenvolin.pfx")]
#elif DebugBeta
[assembly: AssemblyKeyFile(@"..\..\Zenvidex.Fenvolin.pfx")]
#elif Release
[assembly: AssemblyKeyFile(@"..\..\Zenvidex.Fenvolin.pfx")]
#endif
