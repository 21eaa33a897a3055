/*
 * Collects SQL Server data source names from three sources at once (the SqlClient network browse,
 * local Windows services whose display name is "SQL Server (name)", and the SqlLocalDB tool) and
 * returns them as one sorted list without duplicates. Local hosts are written as "." so that one
 * instance found by two sources collapses to a single entry. Two more public methods list the
 * databases of a chosen server and, for a stopped local server service, ask the user and start it
 * through an elevated helper executable. No state is kept between calls.
 */
#nullable enable
#pragma warning disable CA1416
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Connect;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms;

public static class DataSourceEnumerator
{
    #region Methods

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IEnumerable<string> GetSqlServers()
    {
        // A concurrent bag is needed because the three threads add to it at the same time;
        // insertion order is lost, which the final sort makes up for.
        var dataSources = new ConcurrentBag<string>();
        // The three sources are lazy iterators, so their work (network browse, service query,
        // process run) happens inside each thread when AddRange enumerates them, not when the
        // lambdas are built.
        var threads = new Collection<Thread>
        {
            new(() => { try { dataSources.AddRange(EnumerateSqlServersBySqlClient()); } catch (Exception) { } }),
            new(() => { try { dataSources.AddRange(GetLocalSqlServerInstances()); } catch (Exception) { } }),
            new(() => { try { dataSources.AddRange(GetMssqlLocalDbInstances()); } catch (Exception) { } })
        };
        // All threads start before any join, so the slow network browse overlaps with the local
        // lookups and the total wait is roughly the slowest source.
        foreach (var thread in threads)
        {
            thread.Start();
        }
        foreach (var thread in threads)
        {
            thread.Join();
        }
        // Distinct is case-sensitive, so "." from the network browse and "." from the default
        // service merge, but "HOST" and "host" would both remain.
        return dataSources.Distinct().OrderBy(x => x);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string SimplifySqlServerName(string? machineName)
    {
        // Example: ServerName equal to Environment.MachineName with InstanceName "SQLEXPRESS"
        // becomes ".\SQLEXPRESS", the same text the service lookup yields.
        if (!IsLocalMachine(machineName))
        {
            return machineName!;
        }
        return ".";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsLocalMachine(string? machineName)
    {
        // Null, empty and whitespace names count as local, so a row without a server name maps to
        // ".".
        return string.IsNullOrWhiteSpace(machineName) ||
               machineName == "(local)" ||
               machineName!.Equals(".", StringComparison.InvariantCultureIgnoreCase) ||
               machineName.Equals("localhost", StringComparison.InvariantCultureIgnoreCase) ||
               machineName.Equals("LocalDB", StringComparison.InvariantCultureIgnoreCase) ||
               machineName.Equals(Environment.MachineName, StringComparison.InvariantCultureIgnoreCase);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void EnumerateFilesSafeWithCallback(string directoryName, string pattern,
        SearchOption searchOption, Action<string> callback)
    {
        try
        {
            // Only the files directly in this directory are read here; deeper levels are reached
            // by the recursion below, one directory per call.
            foreach (var directoryFiles in Directory.GetFiles(directoryName, pattern, SearchOption.TopDirectoryOnly))
            {
                callback.Invoke(directoryFiles);
            }
            if (searchOption != SearchOption.AllDirectories)
            {
                return;
            }
            foreach (var directorySubDirectories in Directory.EnumerateDirectories(directoryName, "*",
                         SearchOption.TopDirectoryOnly))
            {
                // Each subdirectory call has its own catch, so one unreadable folder drops only
                // its own subtree while sibling results are kept; exceptions other than
                // UnauthorizedAccessException propagate to the caller.
                EnumerateFilesSafeWithCallback(directorySubDirectories, pattern, searchOption, callback);
            }
        }
        catch (UnauthorizedAccessException)
        {
            //skip
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static IEnumerable<string> EnumerateFilesSafe(string directoryName, string pattern,
        SearchOption searchOption)
    {
        var foundFiles = new List<string>();
        // The callback gathers every match into a list, so the whole tree is walked before
        // anything is returned.
        EnumerateFilesSafeWithCallback(directoryName, pattern, searchOption, x => foundFiles.Add(x));
        return foundFiles;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IEnumerable<string> GetDatabases(string server, string? userName, string? password)
    {
        var result = new List<string>();
        // An empty or null user name switches to Windows integrated security; the 10 second
        // connect timeout bounds how long an unreachable server blocks the caller.
        var connectionString = new SqlConnectionStringBuilder
        {
            DataSource = server,
            IntegratedSecurity = string.IsNullOrEmpty(userName),
            UserID = userName ?? string.Empty,
            Password = password ?? string.Empty,
            ConnectTimeout = 10
        };
        using var dataAdapter = new SqlDataAdapter("SELECT name FROM sys.databases ORDER BY name",
            connectionString.ToString());
        using var dataTable = new DataTable();
        // Fill opens and closes the connection itself; a connection or query failure surfaces as
        // an exception to the caller rather than as an empty list.
        dataAdapter.Fill(dataTable);
        foreach (DataRow dataRow in dataTable.Rows)
        {
            result.Add(Converter.ToString(dataRow["name"])!);
        }
        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static IEnumerable<string> EnumerateSqlServersBySqlClient()
    {
        // The table's ServerName and InstanceName columns are read below; it is disposed only when
        // the caller finishes or abandons the enumeration.
        using var dataTable = SqlClientFactory.Instance.CreateDataSourceEnumerator().GetDataSources();
        foreach (DataRow dataRow in dataTable.Rows)
        {
            var serverName = SimplifySqlServerName(Converter.ToString(dataRow["ServerName"]));
            var instanceName = Converter.ToString(dataRow["InstanceName"]);
            // Example: server "DBHOST" with instance "SALES" yields "DBHOST\SALES"; an empty
            // instance yields "DBHOST" alone.
            yield return string.IsNullOrEmpty(instanceName)
                ? serverName
                : serverName + "\\" + instanceName;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static IEnumerable<string> GetLocalSqlServerInstances()
    {
        // Group 1 captures the instance name, which must consist only of word characters; display
        // names containing other characters are not listed.
        var serviceNameRegex = new Regex(@"^SQL Server \((\w+)\)$",
            RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
        foreach (var serviceController in ServiceController.GetServices().Where(s =>
                     s != null && serviceNameRegex.IsMatch(s.DisplayName)))
        {
            var instanceName = Converter.ToString(
                serviceNameRegex.Match(serviceController.DisplayName).Groups[1].Value);
            if (string.IsNullOrWhiteSpace(instanceName))
            {
                continue;
            }
            // The default instance appears as "SQL Server (MSSQLSERVER)" and is addressed as plain
            // ".", while a named one such as SQLEXPRESS becomes ".\SQLEXPRESS".
            if (instanceName!.Equals("MSSQLSERVER", StringComparison.InvariantCultureIgnoreCase))
            {
                yield return ".";
            }
            else
            {
                yield return @".\" + instanceName;
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool ParseSqlServerName(string? serverName, out string? hostName, out string? instanceName)
    {
        if (string.IsNullOrEmpty(serverName))
        {
            hostName = null;
            instanceName = null;
            return false;
        }
        // Only the first backslash splits: "HOST\INST" gives host "HOST" and instance "INST",
        // "HOST" gives a null instance, and a leading backslash is rejected.
        var instanceIndex = serverName!.IndexOf('\\');
        if (instanceIndex == 0)
        {
            hostName = null;
            instanceName = null;
            return false;
        }
        if (instanceIndex < 0)
        {
            hostName = serverName;
            instanceName = null;
        }
        else
        {
            hostName = serverName.Substring(0, instanceIndex);
            instanceName = serverName.Substring(instanceIndex + 1);
        }
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool CheckServerLocalAndStarted(string serverName)
    {
        // The method returns false only when the user declines to start the service; names that
        // cannot be parsed, remote hosts, unknown services and running services all return true so
        // the caller goes on.
        if (!ParseSqlServerName(serverName, out var hostName, out var instanceName))
        {
            return true;
        }
        if (!IsLocalMachine(hostName))
        {
            return true;
        }
        // Example: "(local)\sqlexpress" builds "SQL Server (SQLEXPRESS)", and "." builds "SQL
        // Server (MSSQLSERVER)"; the match against DisplayName below is exact and case-sensitive.
        var serviceName = "SQL Server (" +
                          (instanceName == null ? "MSSQLSERVER" : instanceName.ToUpperInvariant()) + ")";
        var serviceController = ServiceController.GetServices()
            .SingleOrDefault(s => s.DisplayName == serviceName);
        if(serviceController == null || serviceController.IsStarted())
        {
            return true;
        }

        if (MessageBox.Show(string.Format(Translate.减号和句点确定您是否希望启动服务__0,
            serverName), Translate.信息, MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
            DialogResult.Yes)
        {
            return false;
        }

        var folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!;
        var exe = Path.Combine(folder, "FenvolinServiceController.exe");
        var arguments = new ArgumentBuilder()
            .AddArgument("start")
            .AddArgument(serviceName)
            .ToString();
        // The "runas" verb with shell execute asks Windows for elevation before running the
        // helper, which receives "start" and the service display name.
        var processStartInfo = new ProcessStartInfo
        {
            Verb = "runas",
            FileName = exe,
            Arguments = arguments,
            WorkingDirectory = folder,
            UseShellExecute = true,
            WindowStyle = ProcessWindowStyle.Minimized
        };
        try
        {
            // WaitForExit blocks the calling thread until the helper ends; any exception, such as
            // the user refusing elevation, is swallowed and the method still returns true.
            using var process = Process.Start(processStartInfo)!;
            process.WaitForExit();
        }
        catch { }

        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static IEnumerable<string> GetMssqlLocalDbInstances()
    {
        var programFilesX86 = Environment.GetFolderPath(
            Environment.SpecialFolder.ProgramFiles).Replace(" (x86)", string.Empty);
        var programFilesSystemDataSqlLocalDbApi = Path.Combine(programFilesX86, "Microsoft SQL Server\\");
        if(!Directory.Exists(programFilesSystemDataSqlLocalDbApi))
        {
            yield break;
        }
        // Only this one directory tree is searched; when several SqlLocalDB.exe files are found,
        // the path that sorts last is used.
        var sqlLocalDbExe = EnumerateFilesSafe(programFilesSystemDataSqlLocalDbApi, "SqlLocalDB.exe",
            SearchOption.AllDirectories).OrderByDescending(x => x).FirstOrDefault();
        if(string.IsNullOrWhiteSpace(sqlLocalDbExe))
        {
            yield break;
        }
        using var process = new Process
        {
            StartInfo =
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                FileName = sqlLocalDbExe,
                Arguments = "info",
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden
            }
        };
        process.Start();
        // Standard output is read to the end before waiting, so a full output buffer cannot stall
        // the child while this thread waits for it to exit.
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        if (string.IsNullOrWhiteSpace(output))
        {
            yield break;
        }
        var lines = output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .Select(x => x.Trim());
        foreach (var line in lines)
        {
            // Each line of "info" output is an instance name, for example "MSSQLLocalDB" becomes
            // "(localdb)\MSSQLLocalDB".
            yield return @"(localdb)\" + line;
        }
    }

    #endregion
}
