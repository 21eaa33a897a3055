/*
 * Reports the CPU architecture and bitness of the process and the machine, recognises ARM
 * emulation, virtual machines and Windows compatibility layers, and reads the current process's
 * private memory. Architecture answers combine an environment variable, the pointer size,
 * GetSystemInfo and the WOW64 kernel32 queries. Each optional export is probed with
 * ModuleContainsFunction before it is called, so a missing export leads to a fallback instead of
 * an exception. Compatibility-layer detection feeds per-layer sets of environment variable names
 * and module-path fragments into one shared check. Nothing is cached, so every property queries
 * the system again on each read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data;

public static class EnvironmentEx
{
    /// <summary>
    /// Wraps GetProcessMemoryInfo with the extended counters structure to read private bytes for
    /// the current process.
    /// </summary>
    private static class ProcessMemoryFast
    {
        /// <summary>
        /// Field order and Sequential layout must match the native extended counters structure,
        /// because the API writes into it by position; the UIntPtr fields take the pointer width of
        /// the process.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct PROCESS_MEMORY_COUNTERS_EX
        {
            /// <summary>
            /// Set to the structure's size before the call; the API uses it to tell which layout it
            /// is filling.
            /// </summary>
            public uint cb;

            public uint PageFaultCount;

            public UIntPtr PeakWorkingSetSize;

            public UIntPtr WorkingSetSize;

            public UIntPtr QuotaPeakPagedPoolUsage;

            public UIntPtr QuotaPagedPoolUsage;

            public UIntPtr QuotaPeakNonPagedPoolUsage;

            public UIntPtr QuotaNonPagedPoolUsage;

            public UIntPtr PagefileUsage;

            public UIntPtr PeakPagefileUsage;

            /// <summary>
            /// The only field read back: the private commit of the process, in bytes.
            /// </summary>
            public UIntPtr PrivateUsage;
        }

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetCurrentProcess();

        [DllImport("psapi.dll", SetLastError = true)]
        private static extern bool GetProcessMemoryInfo(IntPtr hProcess, out PROCESS_MEMORY_COUNTERS_EX counters, uint size);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetPrivateMemorySize64_CurrentProcess()
        {
            // GetCurrentProcess returns a pseudo-handle, so nothing has to be closed afterwards.
            IntPtr currentProcess = GetCurrentProcess();
            PROCESS_MEMORY_COUNTERS_EX counters = new PROCESS_MEMORY_COUNTERS_EX
            {
                cb = (uint)Marshal.SizeOf<PROCESS_MEMORY_COUNTERS_EX>()
            };
            // On failure the Win32 error code is raised as a Win32Exception; SetLastError on the
            // import keeps that code readable through Marshal.GetLastWin32Error.
            if (!GetProcessMemoryInfo(currentProcess, out counters, counters.cb))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            // Goes through ulong so the unsigned pointer-sized value is widened before it is cast
            // to long.
            return (long)(ulong)counters.PrivateUsage;
        }
    }

    /// <summary>
    /// Bundles one compatibility layer's environment variable names and module path fragments. The
    /// arrays are copied into sets, so duplicates collapse and later changes to the arrays have no
    /// effect.
    /// </summary>
    private sealed class WellKnownTranslatorInfo
    {
        private readonly ISet<string> _environmentVars;

        private readonly ISet<string> _moduleMarkers;

        public ISet<string> EnvironmentVars
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _environmentVars;
            }
        }

        public ISet<string> ModuleMarkers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _moduleMarkers;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WellKnownTranslatorInfo(string[] environmentVars, string[] moduleMarkers)
        {
            _environmentVars = new HashSet<string>(environmentVars);
            _moduleMarkers = new HashSet<string>(moduleMarkers);
        }
    }

    /// <summary>
    /// Each entry is matched as a case-insensitive substring against the manufacturer and model
    /// that WMI reports.
    /// </summary>
    private static readonly string[] _vmIdentifiers = new string[2] { "Microsoft", "VMWare" };

    public static bool Is64BitProcess
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // The pointer size is 8 bytes only in a 64-bit process, so a 32-bit process on a
            // 64-bit system gives false.
            return IntPtr.Size == 8;
        }
    }

    /// <summary>
    /// Reads PROCESSOR_ARCHITEW6432. A blank or missing value gives false with bitwise 0. The value
    /// x86, in any letter case, gives 32. Any other non-blank value, such as AMD64, gives 64.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool TryGetCpuBitwise(out int bitwise)
    {
        string environmentVariable = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432");
        if (string.IsNullOrWhiteSpace(environmentVariable))
        {
            bitwise = 0;
            return false;
        }
        if (string.Equals(environmentVariable, "x86", StringComparison.InvariantCultureIgnoreCase))
        {
            bitwise = 32;
            return true;
        }
        bitwise = 64;
        return true;
    }

    /// <summary>
    /// Tries four sources in order, and the first decisive one wins: the WOW64 environment
    /// variable, the pointer size, Environment.Is64BitOperatingSystem, and finally IsWow64Process,
    /// which is called only after the export is found in kernel32.
    /// </summary>
    public static bool Is64BitMachine
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            if (TryGetCpuBitwise(out var bitwise))
            {
                return bitwise >= 64;
            }
            if (Is64BitProcess)
            {
                return true;
            }
            if (Environment.Is64BitOperatingSystem)
            {
                return true;
            }
            bool isWow = default(bool);
            return ModuleContainsFunction("kernel32.dll", "IsWow64Process") && NativeMethods.IsWow64Process(NativeMethods.GetCurrentProcess(), out isWow) && isWow;
        }
    }

    /// <summary>
    /// A 64-bit process proves a 64-bit system. Otherwise a 32-bit process counts as 64-bit only
    /// when IsWow64Process exists, succeeds and reports WOW64; a failed call gives false.
    /// </summary>
    public static bool Is64BitOperatingSystem
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            if (Is64BitProcess)
            {
                return true;
            }
            bool isWow = default(bool);
            return ModuleContainsFunction("kernel32.dll", "IsWow64Process") && NativeMethods.IsWow64Process(NativeMethods.GetCurrentProcess(), out isWow) && isWow;
        }
    }

    /// <summary>
    /// GetModuleHandle only finds modules that are already loaded and does not load one, so an
    /// unloaded module gives false. A loaded module gives true only if GetProcAddress finds the
    /// named export.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool ModuleContainsFunction(string moduleName, string methodName)
    {
        IntPtr moduleHandle = NativeMethods.GetModuleHandle(moduleName);
        if (moduleHandle != IntPtr.Zero)
        {
            return NativeMethods.GetProcAddress(moduleHandle, methodName) != IntPtr.Zero;
        }
        return false;
    }

    /// <summary>
    /// Integer division truncates: 1,572,864 bytes gives 1, and anything under 1,048,576 bytes
    /// gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static long GetProcessTotalMemorySizeMb()
    {
        return GetProcessTotalMemorySizeBytes() / 1048576;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static long GetProcessTotalMemorySizeBytes()
    {
        return ProcessMemoryFast.GetPrivateMemorySize64_CurrentProcess();
    }

    /// <summary>
    /// When the IsWow64Process2 export exists, its native machine value is checked first, and only
    /// the ARM64 and ARM values are mapped here. Any other value, a failed call or a missing export
    /// falls back to Is64BitMachine, which picks x64 or x86.
    /// </summary>
    public static CpuArchitecture MachineArchitecture
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            if (ModuleContainsFunction("kernel32.dll", "IsWow64Process2"))
            {
                // The Process wrapper is disposed once its handle has been used.
                using (Process process = Process.GetCurrentProcess())
                {
                    if (NativeMethods.IsWow64Process2(process.Handle, out var _, out var pNativeMachine))
                    {
                        switch ((NativeMethods.Machine)pNativeMachine)
                        {
                        case NativeMethods.Machine.IMAGE_FILE_MACHINE_ARM64:
                            return CpuArchitecture.Arm64;
                        case NativeMethods.Machine.IMAGE_FILE_MACHINE_ARM:
                            return CpuArchitecture.Arm;
                        }
                    }
                }
            }
            if (!Is64BitMachine)
            {
                return CpuArchitecture.x86;
            }
            return CpuArchitecture.x64;
        }
    }

    /// <summary>
    /// True when GetSystemInfo shows the process as x86 or x64 while the native machine is Arm64.
    /// For example, an x64 process on an Arm64 machine gives true, and an Arm64 process gives false
    /// without the machine being checked.
    /// </summary>
    public static bool IsPrismEmulation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            if (ProcessArchitecture.In(CpuArchitecture.x86, CpuArchitecture.x64))
            {
                return MachineArchitecture == CpuArchitecture.Arm64;
            }
            return false;
        }
    }

    /// <summary>
    /// Maps the processor architecture code from SYSTEM_INFO; any code other than the four listed
    /// keeps the initial x86.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static CpuArchitecture GetArchitecture(ushort wProcessorArchitecture)
    {
        CpuArchitecture result = CpuArchitecture.x86;
        switch (wProcessorArchitecture)
        {
        case 12:
            result = CpuArchitecture.Arm64;
            break;
        case 9:
            result = CpuArchitecture.x64;
            break;
        case 5:
            result = CpuArchitecture.Arm;
            break;
        case 0:
            result = CpuArchitecture.x86;
            break;
        }
        return result;
    }

    /// <summary>
    /// Built from GetSystemInfo, which describes the system as the calling process sees it, while
    /// MachineArchitecture asks for the native machine.
    /// </summary>
    public static CpuArchitecture ProcessArchitecture
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            NativeMethods.SYSTEM_INFO systemInfo = default(NativeMethods.SYSTEM_INFO);
            NativeMethods.GetSystemInfo(ref systemInfo);
            return GetArchitecture(systemInfo.wProcessorArchitecture);
        }
    }

    /// <summary>
    /// Runs a WMI query on Win32_ComputerSystem and decides on the first row only: the result is
    /// true when that row's manufacturer or model contains any entry of _vmIdentifiers. Missing
    /// properties count as empty strings, and a query with no rows gives false.
    /// </summary>
    internal static bool IsExactVirtualMachine
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("SELECT Manufacturer, Model FROM Win32_ComputerSystem");
            using ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
            foreach (ManagementObject item in managementObjectCollection)
            {
                string manufacturer = ((object)item["Manufacturer"])?.ToString() ?? string.Empty;
                string model = ((object)item["Model"])?.ToString() ?? string.Empty;
                return _vmIdentifiers.Any((string x) => manufacturer.IndexOf(x, StringComparison.InvariantCultureIgnoreCase) >= 0 || model.IndexOf(x, StringComparison.InvariantCultureIgnoreCase) >= 0);
            }
            return false;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsRunningUnderWellKnownTranslator(WellKnownTranslatorInfo translatorInfo)
    {
        return IsRunningUnderWellKnownTranslator(translatorInfo.EnvironmentVars, translatorInfo.ModuleMarkers);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsRunningUnderWellKnownTranslators(WellKnownTranslatorInfo[] translatorInfos)
    {
        // The markers of all layers are merged, so the environment and the module list are scanned
        // once rather than once per layer.
        ISet<string> environmentVars = new HashSet<string>(translatorInfos.SelectMany((WellKnownTranslatorInfo x) => x.EnvironmentVars));
        ISet<string> moduleMarkers = new HashSet<string>(translatorInfos.SelectMany((WellKnownTranslatorInfo x) => x.ModuleMarkers));
        return IsRunningUnderWellKnownTranslator(environmentVars, moduleMarkers);
    }

    /// <summary>
    /// Environment variables are checked first, and a variable that exists counts even if its value
    /// is empty, because only null means absent. Otherwise each loaded module's file path is
    /// searched case-insensitively for any marker. Reading the module list can throw, and any
    /// exception there yields false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsRunningUnderWellKnownTranslator(ISet<string> environmentVars, ISet<string> moduleMarkers)
    {
        if (environmentVars.Any((string v) => Environment.GetEnvironmentVariable(v) != null))
        {
            return true;
        }
        try
        {
            using (Process process = Process.GetCurrentProcess())
            {
                return process.Modules.Cast<ProcessModule>().ToList().Any((ProcessModule module) => moduleMarkers.Any((string marker) => module.FileName.Contains(marker, StringComparison.InvariantCultureIgnoreCase)));
            }
        }
        catch
        {
            return false;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static WellKnownTranslatorInfo GetCrossOverInfo()
    {
        return new WellKnownTranslatorInfo(new string[3] { "CX_BOTTLE", "CROSSOVER", "CX_WINEDLL_LOG" }, new string[1] { "WINEPREFIX" });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static WellKnownTranslatorInfo GetProtonInfo()
    {
        return new WellKnownTranslatorInfo(new string[6] { "PROTON_LOG", "PROTON_VERB", "PROTON_USE_WINED3D", "PROTON_USE_WINED3D9", "PROTON_USE_WINED3D11", "PROTON_DEBUG_DIR" }, new string[2] { "PROTON_LOG", "PROTON_VERB" });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static WellKnownTranslatorInfo GetWineInfo()
    {
        return new WellKnownTranslatorInfo(new string[7] { "MONO_URI_DOTNET", "WINEPREFIX", "WINEDEBUG", "WINEARCH", "WINELOADERNOEXEC", "WINESERVER", "WINE_BIN_PATH" }, new string[1] { "WINEPREFIX" });
    }

    /// <summary>
    /// The checks run in a fixed order, the first match names the layer, and null means nothing
    /// matched. WINEPREFIX appears in both GetWineInfo and GetCrossOverInfo, so a process with that
    /// variable set gets the first answer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetTranslatorName()
    {
        if (IsRunningUnderWine())
        {
            return "wine";
        }
        if (IsRunningUnderProton())
        {
            return "proton";
        }
        if (IsRunningUnderCrossOver())
        {
            return "crossover";
        }
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsRunningUnderCrossOver()
    {
        return IsRunningUnderWellKnownTranslator(GetCrossOverInfo());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsRunningUnderProton()
    {
        return IsRunningUnderWellKnownTranslator(GetProtonInfo());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsRunningUnderWine()
    {
        return IsRunningUnderWellKnownTranslator(GetWineInfo());
    }

    /// <summary>
    /// True for any sign of running away from native Windows: a Mono.Runtime type is present, the
    /// OS platform is MacOSX or Unix, or a marker from any of the three layer sets is found. Unlike
    /// GetTranslatorName, it does not say which one matched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsUnderTranslation()
    {
        if (System.Type.GetType("Mono.Runtime") != null)
        {
            return true;
        }
        if (Environment.OSVersion.Platform.In(PlatformID.MacOSX, PlatformID.Unix))
        {
            return true;
        }
        return IsRunningUnderWellKnownTranslators(new WellKnownTranslatorInfo[3]
        {
            GetCrossOverInfo(),
            GetProtonInfo(),
            GetWineInfo()
        });
    }
}
