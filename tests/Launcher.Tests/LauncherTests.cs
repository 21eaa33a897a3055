using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zenvidex.Fenvolin.Launcher;
using Zenvidex.Fenvolin.Platform;

namespace Launcher.Tests
{
    public class LauncherTests
    {
        // An application folder with the launcher, a copy of the runtime (so GetAppDir reads this
        // folder) and a client that writes its arguments to started.txt.
        static string AppDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
            var launcher = typeof(Program).Assembly.Location;
            Directory.CreateDirectory(dir);
            File.Copy(launcher, Path.Combine(dir, Path.GetFileName(launcher)));
            File.Copy(Process.GetCurrentProcess().MainModule.FileName, Path.Combine(dir, "mono"));
            Script(dir, "Fenvolin.exe", "echo \"$@\" > s.tmp && mv s.tmp started.txt");
            return dir;
        }

        static void Script(string dir, string name, string body)
        {
            Write(dir, name, "#!/bin/sh\n" + body + "\n");
            Process.Start("chmod", "+x " + Path.Combine(dir, name)).WaitForExit();
        }

        static void Write(string dir, string name, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, name)));
            File.WriteAllText(Path.Combine(dir, name), text);
        }

        static string Read(string dir, string name) => File.ReadAllText(Path.Combine(dir, name));

        // Starts the launcher the way a user does and returns its pid and output.
        static (int Pid, string Output) Run(string dir, string args)
        {
            var p = Process.Start(new ProcessStartInfo(Path.Combine(dir, "mono"), "Zenvidex.Fenvolin.Launcher.exe " + args)
                                  { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true });
            var exited = p.WaitForExit(30000);
            if (!exited)
                p.Kill();
            Assert.True(exited);
            return (p.Id, p.StandardOutput.ReadToEnd());
        }

        static string Started(string dir)
        {
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(dir, "started.txt")); i++)
                Thread.Sleep(100);
            return Read(dir, "started.txt").Trim();
        }

        [Fact]
        public void Update_WaitsForClient_ReplacesFiles_RunsBatch_RestartsClient()
        {
            var dir = AppDir();
            Write(dir, "a.dll", "old");
            Write(dir, "new/a.dll", "new");
            Write(dir, "new/sub/b.dll", "new");
            Script(dir, "Update.bat", "echo batch ran");
            var client = Process.Start("sleep", "2");

            var (pid, output) = Run(dir, "/pid:" + client.Id + " /pn:new /l:en");

            Assert.True(client.HasExited);
            Assert.Equal("new", Read(dir, "a.dll"));
            Assert.Equal("new", Read(dir, "sub/b.dll"));
            Assert.False(Directory.Exists(Path.Combine(dir, "new")));
            Assert.False(Directory.Exists(Path.Combine(dir, "new.old")));
            Assert.Contains("batch ran", output);
            Assert.Equal("/pid:" + pid, Started(dir));
        }

        [Fact]
        public void Restart_StartsClientAndCopiesNothing()
        {
            var dir = AppDir();
            Write(dir, "a.dll", "old");
            Write(dir, "new/a.dll", "new");

            var (pid, _) = Run(dir, "--restart /pn:new");

            Assert.Equal("/pid:" + pid, Started(dir));
            Assert.Equal("old", Read(dir, "a.dll"));
            Assert.True(File.Exists(Path.Combine(dir, "new/a.dll")));
        }

        class MessageBoxes : IMessageBoxService
        {
            public string Error;
            public string Question;
            public DialogResult Answer = DialogResult.OK;
            public Action OnError;
            public DialogResult ShowError(string message) { Error = message; OnError?.Invoke(); return DialogResult.OK; }
            public DialogResult ShowMessage(string message, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton,
                                            MessageBoxOptions options, MessageBoxIcon icon) { Question = message; return Answer; }
        }

        [Fact]
        public void DotNetCheck_WithoutAFrameworkInTheRegistry_OffersTheInstall()
        {
            // This registry holds no .NET 4.x release, so the framework counts as missing: the user
            // is asked to install it, and declining ends the check without an install.
            var messages = new MessageBoxes { Answer = DialogResult.Cancel };
            var check = new DotNetFramework(new DotNetVersionProvider(new RegistryReader()), null, messages, null);

            Assert.False(check.CheckVersion(DotNetVersion.V48, e => { }));
            Assert.NotNull(messages.Question);
        }

        [Fact]
        public void CopyFailingPartWay_PutsOldFilesBack()
        {
            var dir = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
            Write(dir, "a.dll", "old");
            Write(dir, "new/a.dll", "new");
            Write(dir, "new/sub/b.dll", "new");
            // A file stands where the new version has the folder sub, so the copy throws there,
            // after a.dll was replaced.
            Write(dir, "sub", "old");
            var messages = new MessageBoxes();
            ServiceContainer.Registrar.AddService<IMessageBoxService>(() => messages);
            StartUpParams.NewVersionDir = "new";

            Assert.False(Program.ProcessClientFiles(dir, new FileLogger()));

            Assert.NotNull(messages.Error);
            Assert.Equal("old", Read(dir, "a.dll"));
            Assert.False(Directory.Exists(Path.Combine(dir, "new.old")));

            // Once more, but while the error shows something else takes a.dll's place (here a
            // folder), so the old a.dll cannot be put back: the backup keeps it.
            messages.OnError = () => { File.Delete(Path.Combine(dir, "a.dll")); Write(dir, "a.dll/x", "other"); };
            Assert.ThrowsAny<Exception>(() => Program.ProcessClientFiles(dir, new FileLogger()));
            Assert.Equal("old", Read(dir, "new.old/a.dll"));
        }
    }
}
