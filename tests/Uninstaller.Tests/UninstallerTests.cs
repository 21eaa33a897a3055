// Runs unins000.exe as a user would, under Mono, on a made-up install: an uninstall record in
// Mono's current-user registry (under a HOME the test makes) and an install folder holding the
// program and the XML file lists the record names.
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

public class UninstallerTests : IDisposable
{
    private const string Key = "Fenvolin_is1";
    private readonly string _root = Path.Combine(Path.GetTempPath(), "unins-test-" + Guid.NewGuid().ToString("N"));

    private string App => Path.Combine(_root, "app");
    private string Shortcut => Path.Combine(_root, "desktop", "Fenvolin.desktop");
    private string Record => Path.Combine(_root, "home/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/uninstall", Key.ToLowerInvariant());

    public UninstallerTests()
    {
        Directory.CreateDirectory(Path.Combine(App, "data"));
        Directory.CreateDirectory(Path.Combine(App, "empty"));
        Directory.CreateDirectory(Path.GetDirectoryName(Shortcut));
        Directory.CreateDirectory(Path.Combine(_root, "tmp"));
        foreach (string pattern in new[] { "unins000.exe*", "lib*.so", "System.*.dll" })
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, pattern))
                File.Copy(file, Path.Combine(App, Path.GetFileName(file)));
        File.WriteAllText(Path.Combine(App, "client.exe"), "client");
        File.WriteAllText(Path.Combine(App, "data", "settings.xml"), "settings");
        File.WriteAllText(Shortcut, "shortcut");
        WriteList("files.xml", Path.Combine(App, "client.exe"), Path.Combine(App, "data", "settings.xml"), Path.Combine(App, "unins000.exe"));
        WriteList("shortcuts.xml", Shortcut);
        WriteList("folders.xml", Path.Combine(App, "data"), Path.Combine(App, "empty"));
    }

    public void Dispose()
    {
        try { Directory.Delete(_root, true); } catch (IOException) { }
    }

    private void WriteList(string name, params string[] paths)
    {
        using (var table = new DataTable("Item"))
        {
            table.Columns.Add("FileName");
            foreach (string path in paths)
                table.Rows.Add(path);
            table.WriteXml(Path.Combine(App, name), XmlWriteMode.WriteSchema);
        }
    }

    private void WriteRecord(string folderList)
    {
        Directory.CreateDirectory(Record);
        File.WriteAllText(Path.Combine(Record, "values.xml"), "<values>\n"
            + $"<value name=\"DisplayName\" type=\"string\">Fenvolin</value>\n<value name=\"InstallLocation\" type=\"string\">{App}</value>\n"
            + "<value name=\"ProductName\" type=\"string\">Fenvolin client</value>\n<value name=\"FileList\" type=\"string\">files.xml</value>\n"
            + $"<value name=\"ShortcutList\" type=\"string\">shortcuts.xml</value>\n<value name=\"FolderList\" type=\"string\">{folderList}</value>\n</values>\n");
    }

    private Process Start(string folder, string arguments)
    {
        var psi = new ProcessStartInfo("mono", "unins000.exe " + arguments)
        {
            WorkingDirectory = folder,
            UseShellExecute = false,
            RedirectStandardOutput = true,
        };
        psi.EnvironmentVariables["HOME"] = Path.Combine(_root, "home");
        psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(_root, "machine");
        psi.EnvironmentVariables["TMPDIR"] = Path.Combine(_root, "tmp");
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        return Process.Start(psi);
    }

    private string Run(string arguments)
    {
        using (Process process = Start(App, arguments))
        {
            string output = process.StandardOutput.ReadToEnd();
            Assert.True(process.WaitForExit(60000));
            Assert.Equal(0, process.ExitCode);
            return output;
        }
    }

    private static bool WaitUntil(Func<bool> condition)
    {
        for (int i = 0; i < 150 && !condition(); i++)
            Thread.Sleep(100);
        return condition();
    }

    [Fact]
    public void SilentUninstallRemovesTheInstallAndItsRecordThenTheCopyDeletesTheFolder()
    {
        WriteRecord("folders.xml");

        Run($"/UN={Key} /SILENT");

        Assert.False(File.Exists(Shortcut));
        Assert.False(Directory.Exists(Record));
        Assert.True(WaitUntil(() => !Directory.Exists(App)));
    }

    [Fact]
    public void RecordKeptForTheMachineAloneIsRemovedWithTheInstall()
    {
        WriteRecord("folders.xml");
        string machineRecord = Path.Combine(_root, "machine/LocalMachine", Record.Substring(Record.IndexOf("software")));
        Directory.CreateDirectory(Path.GetDirectoryName(machineRecord));
        Directory.Move(Record, machineRecord);

        Run($"/UN={Key} /SILENT");

        Assert.False(File.Exists(Shortcut));
        Assert.False(Directory.Exists(machineRecord));
    }

    [Fact]
    public void FailedRemovalPutsTheFilesBack()
    {
        // The folder list is missing, so the step after the file step fails.
        WriteRecord("missing.xml");

        Run($"/UN={Key} /SILENT");

        Assert.Equal("client", File.ReadAllText(Path.Combine(App, "client.exe")));
        Assert.Equal("settings", File.ReadAllText(Path.Combine(App, "data", "settings.xml")));
        Assert.Equal("shortcut", File.ReadAllText(Shortcut));
        Assert.True(Directory.Exists(Record));
    }

    [Fact]
    public void CleanupRunWaitsForTheProcessThenDeletesTheFolder()
    {
        using (Process waited = Process.Start("sleep", "3"))
        using (Process cleanup = Start(App, $"--id:{waited.Id} \"--path:{App}\""))
        {
            Thread.Sleep(1500);
            Assert.True(Directory.Exists(App));
            Assert.True(cleanup.WaitForExit(30000));
            Assert.True(waited.HasExited);
            Assert.False(Directory.Exists(App));
        }
    }

    [Fact]
    public void WithoutArgumentsItDoesNothing()
    {
        WriteRecord("folders.xml");

        Assert.Equal("", Run(""));

        Assert.True(File.Exists(Path.Combine(App, "client.exe")));
        Assert.True(File.Exists(Shortcut));
        Assert.True(Directory.Exists(Record));
    }
}
