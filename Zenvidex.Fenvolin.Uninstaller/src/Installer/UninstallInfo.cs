/*
 * Saves a product's uninstall record as values under the
 * Software\Microsoft\Windows\CurrentVersion\Uninstall registry key, reads it back, and then
 * removes the product using that record. Most list values name XML files in InstallLocation. Each
 * removal step reads one of them with DataTable.ReadXml and takes paths or service names from its
 * FileName column. Remove runs the steps in a fixed order, and each step records what it took away
 * in collections that Remove owns. If a step returns false or throws, Remove's finally block uses
 * those collections to put folders, files and services back. Every step reports progress through
 * RaiseProgressEvent to the optional EventHandler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Installer.Core;
using Microsoft.Win32;

namespace Zenvidex.Fenvolin.Installer;

/// <summary>
/// Holds the record as mutable properties that Load fills and Save writes. Remove reads
/// InstallLocation and the list names, so Load or the setters must run before Remove.
/// </summary>
public class UninstallInfo
{
    /// <summary>
    /// One registry change to undo: a root hive name, a subkey path under it, and a KeyName that is
    /// a subkey when KeyType is "delkey" and a value name otherwise.
    /// </summary>
    internal class RegistryEntryInfo
    {
        private readonly string _keyName;
        private readonly string _keyPath;
        private readonly string _keyType;
        private readonly string _newValue;
        private readonly string _oldValue;
        private readonly string _rootKey;

        /// <summary>
        /// Maps the stored hive name to a live root key by exact, case-sensitive match, so a short
        /// form such as "HKLM" or a lower-case name reaches the NotSupportedException at the end.
        /// </summary>
        public RegistryKey RootKey
        {
            get
            {
                if (_rootKey == "HKEY_CLASSES_ROOT")
                {
                    return Registry.ClassesRoot;
                }

                if (_rootKey == "HKEY_LOCAL_MACHINE")
                {
                    return Registry.LocalMachine;
                }

                if (_rootKey == "HKEY_CURRENT_USER")
                {
                    // The key from Security.TryOpenSessionUserRegistryKey is preferred, and the
                    // process's own Registry.CurrentUser is used only when that helper yields
                    // nothing; Load and RemoveRegistryEntries try the hives in the same order.
                    if (Security.TryOpenSessionUserRegistryKey(false, out var sessionUserHive))
                    {
                        return sessionUserHive;
                    }

                    return Registry.CurrentUser;
                }

                if (_rootKey == "HKEY_USERS")
                {
                    return Registry.Users;
                }

                if (_rootKey == "HKEY_CURRENT_CONFIG")
                {
                    return Registry.CurrentConfig;
                }

                throw new NotSupportedException();
            }
        }

        public string KeyPath => _keyPath;

        public string KeyName => _keyName;

        public string KeyType => _keyType;

        public string NewValue => _newValue;

        public string OldValue => _oldValue;

        public RegistryEntryInfo(string rootKey, string keyPath, string keyName, string keyType, string newValue, string oldValue)
        {
            _rootKey = rootKey;
            _keyPath = keyPath;
            _keyName = keyName;
            _keyType = keyType;
            _newValue = newValue;
            _oldValue = oldValue;
        }
    }

    /// <summary>
    /// One service removed during uninstall. The same Executable is run with UnInstallArguments to
    /// remove it and with InstallArguments to put it back, and Name is the service name later given
    /// to ServiceController.
    /// </summary>
    internal class ServiceInfo
    {
        private readonly string _displayName;
        private readonly string _executable;
        private readonly string _installArguments;
        private readonly string _name;
        private readonly string _uninstallArguments;

        public string Name => _name;

        public string DisplayName => _displayName;

        public string Executable => _executable;

        public string InstallArguments => _installArguments;

        public string UnInstallArguments => _uninstallArguments;

        public ServiceInfo(string name, string displayName, string executable, string installArguments, string uninstallArguments)
        {
            _name = name;
            _displayName = displayName;
            _executable = executable;
            _installArguments = installArguments;
            _uninstallArguments = uninstallArguments;
        }
    }

    /// <summary>
    /// Receives every progress report. A handler that sets Cancel on the event arguments makes
    /// RaiseProgressEvent return false, and only the service step acts on that result.
    /// </summary>
    public EventHandler<ProgressEventArgs>? EventHandler { get; set; }

    public string? DisplayIcon { get; set; }

    public string? DisplayName { get; set; }

    public string? DisplayVersion { get; set; }

    public string? URL { get; set; }

    public string? Publisher { get; set; }

    public string? InstallLocation { get; set; }

    public string? UninstallString { get; set; }

    /// <summary>
    /// Only LoadCore sets this, from the InnoSetupAppId value, which SaveCore always writes as an
    /// empty string.
    /// </summary>
    public string? ProductName { get; private set; }

    public string? ComponentName { get; set; }

    /// <summary>
    /// FileList, ShortcutList, ServiceList and FolderList name XML files that the removal steps
    /// read from InstallLocation; a null or empty name makes that step return true at once.
    /// </summary>
    public string? FileList { get; set; }

    public string? ShortcutList { get; set; }

    public string? ServiceList { get; set; }

    public string? FolderList { get; set; }

    public string? RegistryEntryList { get; set; }

    public string? RunList { get; set; }

    /// <summary>
    /// Always writes to the process's current-user hive, never to the session hive or
    /// HKEY_LOCAL_MACHINE that Load and RemoveRegistryEntries also search.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Save(string keyName)
    {
        SaveCore(Registry.CurrentUser, keyName);
    }

    /// <summary>
    /// Returns silently when the Uninstall key cannot be opened for writing. CreateSubKey opens the
    /// product's subkey if it already exists, so saving twice overwrites the same values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SaveCore(RegistryKey rootKey, string keyName)
    {
        using RegistryKey rk = rootKey.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall", writable: true);
        if (rk == null)
        {
            return;
        }

        using RegistryKey uninstallKey = rk.CreateSubKey(keyName);
        if (uninstallKey == null)
        {
            return;
        }

        // RegistryKey.SetValue throws ArgumentNullException on a null value, so DisplayIcon
        // through InstallLocation and ComponentName must be set before saving; the list names
        // below fall back to empty strings instead.
        uninstallKey.SetValue("DisplayIcon", DisplayIcon!);
        uninstallKey.SetValue("DisplayName", DisplayName!);
        uninstallKey.SetValue("DisplayVersion", DisplayVersion!);
        uninstallKey.SetValue("URLInfoAbout", URL!);
        // The single URL property is written to three values, and LoadCore reads it back from
        // URLInfoAbout only.
        uninstallKey.SetValue("HelpLink", URL!);
        uninstallKey.SetValue("URLUpdateInfo", URL!);
        uninstallKey.SetValue("Publisher", Publisher!);
        uninstallKey.SetValue("UninstallString", UninstallString!);
        uninstallKey.SetValue("InstallLocation", InstallLocation!);
        uninstallKey.SetValue("InnoSetupAppId", "");
        // ComponentName is stored under the value named ProductName, while the ProductName
        // property is read back from InnoSetupAppId.
        uninstallKey.SetValue("ProductName", ComponentName!);
        uninstallKey.SetValue("FolderList", FolderList ?? "");
        uninstallKey.SetValue("FileList", FileList ?? "");
        uninstallKey.SetValue("ShortcutList", ShortcutList ?? "");
        uninstallKey.SetValue("ServiceList", ServiceList ?? "");
        uninstallKey.SetValue("RegistryEntryList", RegistryEntryList ?? "");
        uninstallKey.SetValue("RunList", RunList ?? "");
    }

    /// <summary>
    /// Searches the session user's hive, then the process's current user, then the local machine.
    /// The first hive holding the product's subkey fills the properties, and the later hives are
    /// not read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Load(string keyName)
    {
        if (Security.TryOpenSessionUserRegistryKey(false, out var sessionUserHive) && LoadCore(sessionUserHive, keyName))
        {
            return;
        }

        if (LoadCore(Registry.CurrentUser, keyName))
        {
            return;
        }

        if (LoadCore(Registry.LocalMachine, keyName))
        {
            return;
        }

        // Reached only when none of the three hives holds the subkey; the properties are left as
        // they were.
        throw new ApplicationException(string.Format(Translate.Text("Registry subkey {0} does not exist"), keyName));
    }

    /// <summary>
    /// Returns false and leaves every property untouched when either the Uninstall key or the
    /// product's subkey is missing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool LoadCore(RegistryKey rootKey, string keyName)
    {
        using RegistryKey rk = rootKey.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall", writable: false);
        if (rk == null)
        {
            return false;
        }

        using RegistryKey uninstallKey = rk.OpenSubKey(keyName);
        if (uninstallKey == null)
        {
            return false;
        }

        // Each read uses the current property as its default, so a value missing from the key
        // keeps what was already set. If that default is null, Convert.ToString turns it into an
        // empty string, so the property ends up empty rather than null.
        DisplayIcon = Convert.ToString(uninstallKey.GetValue("DisplayIcon", DisplayIcon));
        DisplayName = Convert.ToString(uninstallKey.GetValue("DisplayName", DisplayName));
        DisplayVersion = Convert.ToString(uninstallKey.GetValue("DisplayVersion", DisplayVersion));
        URL = Convert.ToString(uninstallKey.GetValue("URLInfoAbout", URL));
        Publisher = Convert.ToString(uninstallKey.GetValue("Publisher", Publisher));
        UninstallString = Convert.ToString(uninstallKey.GetValue("UninstallString", UninstallString));
        InstallLocation = Convert.ToString(uninstallKey.GetValue("InstallLocation", InstallLocation));
        ProductName = Convert.ToString(uninstallKey.GetValue("InnoSetupAppId", ProductName));
        // The component name passes through Translate.Text, so the property holds the translated
        // text, not the stored value.
        ComponentName = Translate.Text(Convert.ToString(uninstallKey.GetValue("ProductName", ComponentName)));
        FolderList = Convert.ToString(uninstallKey.GetValue("FolderList", FolderList));
        FileList = Convert.ToString(uninstallKey.GetValue("FileList", FileList));
        ShortcutList = Convert.ToString(uninstallKey.GetValue("ShortcutList", ShortcutList));
        ServiceList = Convert.ToString(uninstallKey.GetValue("ServiceList", ServiceList));
        RegistryEntryList = Convert.ToString(uninstallKey.GetValue("RegistryEntryList", RegistryEntryList));
        RunList = Convert.ToString(uninstallKey.GetValue("RunList", RunList));
        return true;
    }

    /// <summary>
    /// Logs every report, then calls the handler with a null sender and a fresh ProgressEventArgs.
    /// It returns false only when a handler is present and sets Cancel, so a null handler always
    /// means continue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool RaiseProgressEvent(EventHandler<ProgressEventArgs>? handler, string text, string description, int position, int maximum, string tag)
    {
        EventLog.WriteLineEvent($"progressEvent {text}, {position}/{maximum}: {description}, {tag}");
        if (handler != null)
        {
            var e = new ProgressEventArgs(text, description, position, maximum, tag);
            handler(null, e);
            if (e.Cancel)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Restores in dependency order. Folders are recreated first so that files can be copied back
    /// into them, and services are reinstalled last so that their executables are back on disk.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Restore(IEnumerable<KeyValuePair<string, string>> files, IEnumerable<string> folders, List<RegistryEntryInfo> entries, ICollection<ServiceInfo> services, string tempPath)
    {
        RestoreFolders(folders);
        RestoreFiles(files, tempPath);
        RestoreServices(services);
    }

    /// <summary>
    /// Each pair maps a temp file to its original path, as InternalRemoveFiles recorded it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RestoreFiles(IEnumerable<KeyValuePair<string, string>> files, string tempPath)
    {
        foreach (KeyValuePair<string, string> kvp in files)
        {
            // The key is already a full path, and Path.Combine returns its second argument
            // unchanged when that argument is rooted. For example, C:\Tmp\ab combined with
            // C:\Tmp\ab\f3c1 gives C:\Tmp\ab\f3c1, the same temp file.
            string realFile = Path.Combine(tempPath, kvp.Key);
            // Copies without overwrite, so an existing file at the original path throws and ends
            // the restore. A failed delete of the temp copy is only logged, because Remove deletes
            // the whole temp folder afterwards.
            System.IO.File.Copy(realFile, kvp.Value);
            try
            {
                System.IO.File.Delete(realFile);
            }
            catch (Exception e)
            {
                EventLog.WriteLineException(e);
            }
        }
    }

    /// <summary>
    /// CreateDirectory also creates missing parents and does nothing for a folder that already
    /// exists.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RestoreFolders(IEnumerable<string> folders)
    {
        foreach (var folder in folders)
        {
            Directory.CreateDirectory(folder);
        }
    }

    /// <summary>
    /// Reinstalls each recorded service. It runs the executable with the install arguments from
    /// InstallLocation and waits for it to exit, then starts the service and waits until it reports
    /// Running, pausing two seconds after each step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RestoreServices(IEnumerable<ServiceInfo> services)
    {
        foreach (ServiceInfo si in services)
        {
            using (var p = new Process())
            {
                p.StartInfo.FileName = si.Executable;
                p.StartInfo.WorkingDirectory = InstallLocation!;
                p.StartInfo.Arguments = si.InstallArguments;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                p.WaitForExit();
                Thread.Sleep(2000);
            }

            using (var scTemp = new ServiceController(si.Name))
            {
                scTemp.Start();
                scTemp.WaitForStatus(ServiceControllerStatus.Running);
                Thread.Sleep(2000);
            }
        }
    }

    /// <summary>
    /// Shared by the file and shortcut steps. Reads the XML list named by fileListName from
    /// InstallLocation and moves each listed file that exists into tempPath under a random
    /// 32-character name. It adds the temp path to files, mapped to the original path, so
    /// RestoreFiles can put the file back; the files are lost only when Remove deletes tempPath.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool InternalRemoveFiles(IDictionary<string, string> files, string tempPath, string progressMessage, string fileListName)
    {
        if (string.IsNullOrEmpty(fileListName))
        {
            return true;
        }

        RaiseProgressEvent(EventHandler, progressMessage, "", 0, 100, "");
        string configFile = Path.Combine(InstallLocation!, fileListName);
        using (var ds = new DataTable())
        {
            // ReadXml throws when the list file is missing or unreadable, and the exception
            // reaches Remove, whose finally block then restores.
            ds.ReadXml(configFile);
            if (ds.Rows.Count == 0)
            {
                return true;
            }

            // Spreads progress evenly over the rows. With 3 rows the step is 33.33, so the reports
            // show 0, 33 and 66, then 100 after the loop.
            double step = 100.0 / ds.Rows.Count;
            double currentStep = 0.0;
            foreach (DataRow row in ds.Rows)
            {
                // A fresh Guid for each row keeps temp names unique, so files.Add never meets a
                // duplicate key, even when two rows share a file name.
                string tempFile = Path.Combine(tempPath, Guid.NewGuid().ToString("N"));
                string path = Convert.ToString(row["FileName"])!;
                string fileName = Path.GetFileName(path);
                // The uninstaller's own files stay in place, because StartCompleteCleanupProcess
                // later copies unins000.exe from InstallLocation. Skipped rows do not advance the
                // progress position.
                if (fileName == "unins000.exe" || fileName == "unins000.vxprj")
                {
                    continue;
                }

                RaiseProgressEvent(EventHandler, progressMessage, path, (int)currentStep, 100, "");
                currentStep += step;
                // A listed file that no longer exists is skipped without error but still advances
                // progress.
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Move(path, tempFile);
                    files.Add(tempFile, path);
                }
            }
        }

        RaiseProgressEvent(EventHandler, progressMessage, "", 100, 100, "");
        return true;
    }

    /// <summary>
    /// Both wrappers pass the same dictionary, so shortcuts and files moved by either step are
    /// restored together.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool RemoveFiles(IDictionary<string, string> files, string tempPath)
    {
        return InternalRemoveFiles(files, tempPath, Translate.Text("正在删除文件..."), FileList);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool RemoveShortcuts(IDictionary<string, string> files, string tempPath)
    {
        return InternalRemoveFiles(files, tempPath, Translate.Text("正在删除快捷方式..."), ShortcutList);
    }

    /// <summary>
    /// Reads service rows from the ServiceList XML, whose FileName column holds the service name.
    /// For each service that is installed, it stops the service if needed and runs its executable
    /// with the uninstall arguments. A service is added to services only after its uninstall
    /// command exits, so a rollback reinstalls only the services actually removed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool RemoveServices(ICollection<ServiceInfo> services)
    {
        if (string.IsNullOrEmpty(ServiceList))
        {
            return true;
        }

        RaiseProgressEvent(EventHandler, Translate.Text("正在删除服务..."), "", 0, 100, "");
        string configFile = Path.Combine(InstallLocation!, ServiceList);
        using (var ds = new DataTable())
        {
            ds.ReadXml(configFile);
            if (ds.Rows.Count == 0)
            {
                return true;
            }

            double step = 100.0 / ds.Rows.Count;
            double currentStep = 0.0;
            foreach (DataRow row in ds.Rows)
            {
                string name = Convert.ToString(row["FileName"])!;
                string displayName = Convert.ToString(row["DisplayName"])!;
                string executable = Convert.ToString(row["Executable"])!;
                string installArguments = Convert.ToString(row["InstallArguments"])!;
                string uninstallArguments = Convert.ToString(row["UninstallArguments"])!;
                // Service names are compared exactly. A row with no installed match is passed over
                // silently and only advances progress.
                foreach (ServiceController sc in ServiceController.GetServices())
                {
                    if (sc.ServiceName != name)
                    {
                        continue;
                    }

                    // Waits until the service reports Stopped, then pauses two seconds before the
                    // uninstall command runs.
                    if (sc.Status != ServiceControllerStatus.Stopped)
                    {
                        // A cancel here or before the uninstall command returns false, and Remove
                        // then reinstalls the services already recorded in this loop.
                        if (!RaiseProgressEvent(EventHandler, Translate.Text("正在删除服务..."), string.Format(Translate.Text("正在停止服务 {0}..."), displayName), (int)currentStep, 100, null))
                        {
                            return false;
                        }

                        sc.Stop();
                        sc.WaitForStatus(ServiceControllerStatus.Stopped);
                        Thread.Sleep(2000);
                    }

                    if (!RaiseProgressEvent(EventHandler, Translate.Text("正在删除服务..."), string.Format(Translate.Text("正在卸载服务 {0}..."), displayName), (int)currentStep, 100, null))
                    {
                        return false;
                    }

                    using (var p = new Process())
                    {
                        p.StartInfo.FileName = executable;
                        p.StartInfo.WorkingDirectory = InstallLocation!;
                        p.StartInfo.Arguments = uninstallArguments;
                        p.StartInfo.UseShellExecute = false;
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.StartInfo.CreateNoWindow = true;
                        p.Start();
                        p.WaitForExit();
                        Thread.Sleep(2000);
                    }

                    services.Add(new ServiceInfo(name, displayName, executable, installArguments, uninstallArguments));
                    // Ends the scan of installed services once the matching one is handled.
                    break;
                }

                currentStep += step;
            }
        }

        RaiseProgressEvent(EventHandler, Translate.Text("正在删除服务..."), "", 100, 100, "");
        return true;
    }

    /// <summary>
    /// Deletes only folders that exist and are empty, and records each one for RestoreFolders. Rows
    /// are taken in list order, so a parent listed before its child is still non-empty when checked
    /// and stays. For C:\App followed by C:\App\Data, only Data is removed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool RemoveFolders(ICollection<string> folders)
    {
        if (string.IsNullOrEmpty(FolderList))
        {
            return true;
        }

        RaiseProgressEvent(EventHandler, Translate.Text("正在删除目录..."), "", 0, 100, "");
        using (var ds = new DataTable())
        {
            string configFile = Path.Combine(InstallLocation!, FolderList);
            ds.ReadXml(configFile);
            if (ds.Rows.Count == 0)
            {
                return true;
            }

            double step = 100.0 / ds.Rows.Count;
            double currentStep = 0.0;
            foreach (DataRow row in ds.Rows)
            {
                string path = Convert.ToString(row["FileName"])!;
                RaiseProgressEvent(EventHandler, Translate.Text("正在删除目录..."), path, (int)currentStep, 100, "");
                currentStep += step;
                if (!Directory.Exists(path))
                {
                    continue;
                }

                var di = new DirectoryInfo(path);
                if (di.GetDirectories().Length == 0 && di.GetFiles().Length == 0)
                {
                    Directory.Delete(path);
                    folders.Add(path);
                }
            }
        }

        RaiseProgressEvent(EventHandler, Translate.Text("正在删除目录..."), "", 100, 100, "");
        return true;
    }

    /// <summary>
    /// When RunList is set, reports 0 and then 100 for this step and returns true.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool ExecuteRuns(Dictionary<string, string> scripts)
    {
        if (string.IsNullOrEmpty(RunList))
        {
            return true;
        }

        RaiseProgressEvent(EventHandler, Translate.Text("正在执行卸载操作..."), "", 0, 100, "");
        RaiseProgressEvent(EventHandler, Translate.Text("正在执行卸载操作..."), "", 100, 100, "");
        return true;
    }

    /// <summary>
    /// Deletes each given entry, then the product's own Uninstall subkey. It tries the session
    /// user's hive first, then the process's current user when refused or not found there. If
    /// neither removes it, it tries HKEY_LOCAL_MACHINE in both the WOW6432Node and native views.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool RemoveRegistryEntries(IEnumerable<RegistryEntryInfo> entries, string keyName)
    {
        RaiseProgressEvent(EventHandler, Translate.Text("正在删除注册表数据..."), "", 0, 100, "");
        foreach (RegistryEntryInfo entry in entries)
        {
            RegistryKey currentRoot = entry.RootKey;
            // An empty KeyPath acts on the root itself, and a path that cannot be opened skips the
            // entry.
            RegistryKey? key = string.IsNullOrEmpty(entry.KeyPath) ? currentRoot : currentRoot.OpenSubKey(entry.KeyPath);
            if (key == null)
            {
                continue;
            }

            // "delkey" removes the named subkey and everything under it; any other type removes a
            // single value with that name.
            if (entry.KeyType == "delkey")
            {
                key.DeleteSubKeyTree(entry.KeyName);
            }
            else
            {
                key.DeleteValue(entry.KeyName);
            }
        }

        // A SecurityException or a hive without the record leads to the fallbacks. Any other
        // exception propagates to Remove, whose finally block restores files, folders and services.
        bool removed = false;
        try
        {
            if (Security.TryOpenSessionUserRegistryKey(false, out var sessionUserHive))
            {
                try
                {
                    removed = DeleteUninstallKey(sessionUserHive, keyName) || DeleteUninstallKey(Registry.CurrentUser, keyName);
                }
                catch (SecurityException se)
                {
                    EventLog.WriteLineException(se);
                    removed = DeleteUninstallKey(Registry.CurrentUser, keyName);
                }
            }
            else
            {
                removed = DeleteUninstallKey(Registry.CurrentUser, keyName);
            }
        }
        catch (SecurityException e)
        {
            EventLog.WriteLineException(e);
        }

        if (!removed)
        {
            // The WOW6432Node delete logs and swallows its own errors, so the HKEY_LOCAL_MACHINE
            // delete after it always runs.
            SafeDeleteUninstallWow6432Key(keyName);
            DeleteUninstallKey(Registry.LocalMachine, keyName);
        }

        RaiseProgressEvent(EventHandler, Translate.Text("正在删除注册表数据..."), "", 100, 100, "");
        return true;
    }

    /// <summary>
    /// Logs and returns false when the Uninstall key cannot be opened for writing in rootKey or
    /// holds no subkey for the product. Otherwise it deletes the product's subtree and returns true.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool DeleteUninstallKey(RegistryKey rootKey, string keyName)
    {
        EventLog.WriteLine("Trying to remove uninstall key in HKEY: " + rootKey.Name + "...");
        using (RegistryKey? rk = rootKey.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall", writable: true))
        {
            if (rk == null || !rk.GetSubKeyNames().Any(name => string.Equals(name, keyName, StringComparison.OrdinalIgnoreCase)))
            {
                EventLog.WriteLine("Could not find uninstall key to delete in HKEY: " + rootKey.Name + ".");
                return false;
            }

            rk.DeleteSubKeyTree(keyName);
        }

        EventLog.WriteLine("Trying to remove uninstall key in HKEY: " + rootKey.Name + " done");
        return true;
    }

    /// <summary>
    /// Works on the WOW6432Node view of HKEY_LOCAL_MACHINE. Every exception is logged and turned
    /// into false, so this call never interrupts RemoveRegistryEntries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool SafeDeleteUninstallWow6432Key(string keyName)
    {
        EventLog.WriteLine("Trying to remove uninstall key in SOFTWARE\\WOW6432Node");
        try
        {
            using (RegistryKey? rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall", writable: true))
            {
                if (rk == null)
                {
                    EventLog.WriteLine("Could not find uninstall key to delete in SOFTWARE\\WOW6432Node");
                    return false;
                }

                rk.DeleteSubKeyTree(keyName);
            }

            EventLog.WriteLine("uCould remove uninstall key in SOFTWARE\\WOW6432Node");
        }
        catch (Exception e)
        {
            EventLog.WriteLineException(e);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Remove calls this with InstallLocation, so ShellTools.SafeDeleteFile deletes each list file
    /// from that folder, and the cleanup copy of the uninstaller is started afterwards.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RemoveUninstallInfo(string tempPath)
    {
        if (!string.IsNullOrEmpty(FolderList))
        {
            ShellTools.SafeDeleteFile(tempPath, FolderList);
        }

        if (!string.IsNullOrEmpty(FileList))
        {
            ShellTools.SafeDeleteFile(tempPath, FileList);
        }

        if (!string.IsNullOrEmpty(RegistryEntryList))
        {
            ShellTools.SafeDeleteFile(tempPath, RegistryEntryList);
        }

        if (!string.IsNullOrEmpty(RunList))
        {
            ShellTools.SafeDeleteFile(tempPath, RunList);
        }

        if (!string.IsNullOrEmpty(ServiceList))
        {
            ShellTools.SafeDeleteFile(tempPath, ServiceList);
        }

        if (!string.IsNullOrEmpty(ShortcutList))
        {
            ShellTools.SafeDeleteFile(tempPath, ShortcutList);
        }

        StartCompleteCleanupProcess(tempPath);
    }

    /// <summary>
    /// Copies unins000.exe from the given folder into a new fenvolin_ folder under the temp folder
    /// and starts that copy. The process that does the cleaning therefore runs from outside the
    /// folder it is told to clean.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void StartCompleteCleanupProcess(string tempPath)
    {
        // A random Guid gives each run its own folder, while the copy keeps the name unins000.exe.
        string guid = Guid.NewGuid().ToString("N");
        string tempFolder = Path.Combine(ShellTools.GetTempFolder(), "fenvolin_" + guid);
        Directory.CreateDirectory(tempFolder);
        string destinationFile = Path.Combine(tempFolder, "unins000.exe");
        System.IO.File.Copy(Path.Combine(tempPath, "unins000.exe"), destinationFile);
        // --id: passes this process's id and --path: passes the folder to clean, as Program reads them.
        // Process.Start returns without waiting for the new process.
        var psi = new ProcessStartInfo(destinationFile)
        {
            Arguments = $"--id:{Process.GetCurrentProcess().Id} \"--path:{tempPath}\"",
            CreateNoWindow = true,
            UseShellExecute = true,
            WindowStyle = ProcessWindowStyle.Hidden
        };
        Process.Start(psi);
    }

    /// <summary>
    /// Runs the steps in order: run entries, services, shortcuts, files, empty folders, registry.
    /// Services come first, so each one is stopped and uninstalled before the file step moves
    /// listed files away. Folders come after files because only empty folders are removed. A step
    /// that returns false ends the call early, and the finally block then restores what the
    /// collections hold and deletes the temp folder.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Remove(string keyName)
    {
        // Each call gets its own Guid-named folder under the temp folder, which holds the moved
        // files until a rollback or the final delete.
        string tempPath = Path.Combine(ShellTools.GetTempFolder(), Guid.NewGuid().ToString("N"));
        if (!Directory.Exists(tempPath))
        {
            Directory.CreateDirectory(tempPath);
        }

        // These collections are filled by the steps and read by Restore in the finally block.
        var deletedFiles = new Dictionary<string, string>();
        var deletedFolders = new List<string>();
        var deletedRegistryEntries = new List<RegistryEntryInfo>();
        var deletedServices = new List<ServiceInfo>();
        var runScripts = new Dictionary<string, string>();
        bool success = false;
        try
        {
            if (!ExecuteRuns(runScripts))
            {
                return false;
            }

            if (!RemoveServices(deletedServices))
            {
                return false;
            }

            if (!RemoveShortcuts(deletedFiles, tempPath))
            {
                return false;
            }

            if (!RemoveFiles(deletedFiles, tempPath))
            {
                return false;
            }

            if (!RemoveFolders(deletedFolders))
            {
                return false;
            }

            if (!RemoveRegistryEntries(deletedRegistryEntries, keyName))
            {
                return false;
            }

            // Success is set before RemoveUninstallInfo, so the list files it deletes and the
            // cleanup process it starts are never rolled back, even if that call throws.
            success = true;
            RemoveUninstallInfo(InstallLocation!);
        }
        finally
        {
            // Restore must run before the temp folder is deleted, because the moved files can be
            // copied back only while the folder still holds them.
            if (!success)
            {
                Restore(deletedFiles, deletedFolders, deletedRegistryEntries, deletedServices, tempPath);
            }

            // Runs on every exit path. After success this delete discards the moved files for
            // good.
            Directory.Delete(tempPath, recursive: true);
        }

        return success;
    }
}
