/*
 * Changes the startup type of an installed Windows service through the Service Control Manager
 * API. ChangeServiceStartupType opens the service manager, then opens the named service from it,
 * and rewrites only that service's start type. ToWin32Const maps the framework enum to the number
 * the API expects. Each handle is closed in its own finally block, the service handle before the
 * manager handle, so both are released even when a later step throws a Win32Exception.
 */
namespace Zenvidex.Fenvolin.Installer {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.InteropServices;

    internal class ServiceInstaller
    {
        /// <summary>
        /// Returns zero on failure. SetLastError lets the parameterless Win32Exception below read
        /// the error code this call left behind.
        /// </summary>
        [DllImport("advapi32.dll", CharSet=CharSet.Unicode, EntryPoint="ChangeServiceConfig", SetLastError=true)]
        private static extern int ChangeServiceConfig(IntPtr serviceHandle, int serviceType, int startType, int errorControl, string binaryPathName, string loadOrderGroup, IntPtr lpTagId, string dependencies, string serviceStartName, string password, string displayName);
        [DllImport("advapi32.dll", CharSet=CharSet.Unicode, EntryPoint="CloseServiceHandle", SetLastError=true), ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        private static extern bool CloseServiceHandle(IntPtr handle);
        [DllImport("advapi32.dll", CharSet=CharSet.Unicode, EntryPoint="OpenSCManager", SetLastError=true)]
        private static extern IntPtr OpenSCManager(string machineName, string databaseName, int access);
        [DllImport("advapi32.dll", CharSet=CharSet.Unicode, EntryPoint="OpenService", SetLastError=true)]
        private static extern IntPtr OpenService(IntPtr databaseHandle, string serviceName, int access);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ChangeServiceStartupType(string serviceName, System.ServiceProcess.ServiceStartMode startMode)
        {
            // Null machine and database names target the local computer's default service
            // database.
            IntPtr managerHandle = OpenSCManager(null, null, 0xf003f);
            try
            {
                if (managerHandle == IntPtr.Zero)
                {
                    throw new Win32Exception();
                }
                // The service is opened through the manager handle, so it must stay open until
                // this inner block has finished.
                IntPtr serviceHandle = OpenService(managerHandle, serviceName, 0xf01ff);
                try
                {
                    if (serviceHandle == IntPtr.Zero)
                    {
                        throw new Win32Exception();
                    }
                    // Passing -1 for service type and error control, and null for every string and
                    // for the tag pointer, tells the API to leave those settings as they are. Only
                    // the start type changes.
                    if (ChangeServiceConfig(serviceHandle, -1, ToWin32Const(startMode), -1, null, null, IntPtr.Zero, null, null, null, null) == 0)
                    {
                        throw new Win32Exception();
                    }
                }
                finally
                {
                    // Checked because this finally also runs when OpenService failed and the
                    // service handle is still zero.
                    if (serviceHandle != IntPtr.Zero)
                    {
                        CloseServiceHandle(serviceHandle);
                    }
                }
            }
            finally
            {
                if (managerHandle != IntPtr.Zero)
                {
                    CloseServiceHandle(managerHandle);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ToWin32Const(System.ServiceProcess.ServiceStartMode startMode)
        {
            // Only these three modes map, to 2, 3 and 4 in turn. Any other mode, such as Boot or
            // System, reaches the NotSupportedException.
            switch (startMode)
            {
                case System.ServiceProcess.ServiceStartMode.Automatic:
                    return 2;

                case System.ServiceProcess.ServiceStartMode.Manual:
                    return 3;

                case System.ServiceProcess.ServiceStartMode.Disabled:
                    return 4;
            }
            throw new NotSupportedException();
        }
    }
}
