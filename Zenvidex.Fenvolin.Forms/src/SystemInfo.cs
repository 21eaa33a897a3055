/*
 * Builds a plain text support report. It covers operating system, runtime and application
 * versions, bitness, processor and memory figures, and display settings. When the application is
 * active it also covers user rights and SQL Server details. Labels and format strings come from a
 * shared string table through Translate casts and are combined with live values from Environment,
 * EnvironmentEx, SystemInformation and Display. GetPlugIns lists one line per plug-in from the
 * plug-in manager.
 */
using System.Text;
using System.Windows.Forms;
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Tools;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms {
    public static class SystemInfo {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetAllInfo(Application app, bool hideSensitiveInfo) {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(Environment.OSVersion.VersionString);
            builder.AppendLine((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73348) + DotNetRuntime.FrameworkVersion);
            builder.AppendLine((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73452) + typeof(Application).Assembly.GetName().Version);
            // Writes two bitness values, each as 64 or 32: the first from
            // Environment.Is64BitOperatingSystem and the second from EnvironmentEx.Is64BitMachine.
            builder.AppendLine(string.Format((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73534), (object)(Environment.Is64BitOperatingSystem ? 64 : 32), (object)(EnvironmentEx.Is64BitMachine ? 64 : 32)));
            builder.AppendLine(string.Format((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73652), (object)EnvironmentEx.MachineArchitecture));
            builder.AppendLine((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73712) + Environment.ProcessorCount);
            builder.AppendLine(string.Format((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73788), (object)(Translate)(EnvironmentEx.IsPrismEmulation ? j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73868) : j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73846))));
            builder.AppendLine(string.Format((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73892), (object)(Translate)(EnvironmentEx.IsUnderTranslation() ? EnvironmentEx.GetTranslatorName() : j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73846))));
            // AppendFormat is used instead of AppendLine, so the process memory figure and the
            // optional installed memory share one line, which the bare AppendLine below ends.
            builder.AppendFormat((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73958), (object)EnvironmentEx.GetProcessTotalMemorySizeMb());
            // The call reports kilobytes, so dividing by 1024 gives megabytes: 16777216 KB becomes
            // 16384. If the call fails, the installed memory part is left out.
            if (NativeMethods.GetPhysicallyInstalledSystemMemory(out long TotalMemoryInKilobytes)) {
                builder.Append(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(6208)).AppendFormat((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(74044), (object)(TotalMemoryInKilobytes / 1024L));
            }
            builder.AppendLine();
            builder.AppendLine((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(74132) + SystemInformation.MonitorCount);
            string translate = (string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(74204);
            // The high contrast suffix goes on the resolution line only when high contrast is on.
            // Otherwise an empty string fills that format slot.
            builder.AppendLine(string.Format((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(74282), (object)SystemInformation.PrimaryMonitorSize.Width, (object)SystemInformation.PrimaryMonitorSize.Height, (object)(SystemInformation.HighContrast ? j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(6484) + translate : string.Empty)));
            builder.AppendLine(string.Format((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(74378), (object)Display.GetDisplayScaleFactorPercent()));
            if (!hideSensitiveInfo) {
                builder.AppendLine(string.Format((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(74454), (object)Environment.UserDomainName, (object)Environment.UserName, (object)Environment.MachineName));
            }
            // Both the rights section and the database section depend on app.IsActive, so an
            // inactive application yields a report without them.
            if (app.IsActive) {
                builder.AppendLine(string.Format((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(74524), (object)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(486), (object)(Translate)(app.IsCurrentUserAdministrator ? j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73868) : j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73846))));
                builder.AppendLine(string.Format((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(74586), (object)(Translate)(app.IsCurrentUserSystemAdministrator ? j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73868) : j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(73846))));
            }
            if (app.IsActive) {
                builder.AppendLine(app.SqlServerVersion);
                builder.Append(string.Format((string)(Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(26432), (object)app.SqlServerEdition));
                // The edition line above is written with Append, so this marker, or the empty
                // string, shares its line, and AppendLine ends it.
                builder.AppendLine(app.IsLocalDb ? j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(26512) : string.Empty);
            }
            return builder.ToString().Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPlugIns() {
            // An empty plug-in list yields an empty string.
            string[] plugIns = Application.PlugInMgr.PlugInsShortInfo();
            StringBuilder builder = new StringBuilder();
            foreach (string plugIn in plugIns) {
                builder.AppendLine(plugIn);
            }
            return builder.ToString().Trim();
        }
    }
}
