using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;
using Zenvidex.Fenvolin.Forms;

namespace Client.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartEndsInTheLicenceRefusal()
		{
			var seen = ClientDomain.Create("start").Start("-s:127.0.0.1,1", "-d:Fenvolin", "-u:sa", "-p:secret");

			Assert.Contains(seen, s => s.StartsWith("ErrorDialog") && s.Contains("The license is invalid"));
			Assert.DoesNotContain(seen, s => s.Contains("Fatal Windows Forms Error"));
			// Then the licence dialog runs as a process of its own (mono runs it from lic_dlg) and stays open until closed.
			var dialog = ClientDomain.LicenceDialogs().Single();
			Assert.False(dialog.WaitForExit(3000), "the licence dialog ended by itself");
			dialog.Kill();
		}

		[Fact]
		public void BareSwitchIsShownAsAnError()
		{
			var seen = ClientDomain.Create("bare").Start("-s");

			// The message's language string is not in the shipped tables: its key is shown.
			Assert.Equal("ErrorDialog", seen.Single().Split(':')[0]);
			Assert.Contains("BadCommandLineSwitch", seen.Single());
		}

		[Fact]
		public void UpdateConfigCreatesTheFoldersSavesAndExitsWithoutAWindow()
		{
			// The switch and its value are hidden strings: the helper gives their ids' text.
			var home = Path.Combine(Path.GetTempPath(), "fenvolin-home-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(home);
			var start = new ProcessStartInfo("mono", "Fenvolin.exe -36698:36948")
			{
				WorkingDirectory = Path.GetDirectoryName(ClientDomain.ClientExe),
				UseShellExecute = false
			};
			start.EnvironmentVariables["HOME"] = home;
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			using var client = Process.Start(start);

			Assert.True(client.WaitForExit(60000), "the client opened a window");
			Assert.True(Directory.Exists(Path.Combine(home, "64598")) && Directory.Exists(Path.Combine(home, "64624")));
			var saved = Directory.GetFiles(home, "user.config", SearchOption.AllDirectories).Select(File.ReadAllText);
			Assert.Contains(saved, text => text.Contains(Path.Combine(home, "64598")) && text.Contains(Path.Combine(home, "64624")));
		}

		[Fact]
		public void BehindTheLicenceCheckAFailedLoginLeavesTheClientDisconnected()
		{
			var client = ClientDomain.Create("behind");
			client.Steps("LogInDialog", form =>
			{
				form.AcceptButton.PerformClick();
				return "accepted";
			});

			var seen = client.Run(() =>
			{
				// What Run does once the licence check passes, with a server on this machine that does not answer.
				Zenvidex.Fenvolin.Data.Application.Settings.ServerName = "127.0.0.1,1";
				Zenvidex.Fenvolin.Data.Application.Settings.DatabaseName = "Fenvolin";
				Zenvidex.Fenvolin.Data.Application.Settings.IntegratedSecurity = false;
				Zenvidex.Fenvolin.Data.Application.Settings.UserName = "sa";
				var app = Application.CurrentInstance;
				var commands = Application.MainForm.RibbonControlManager.RibbonCommands;
				var missing = new[] { "连接上下文数据", "关闭上下文数据", ResourceStrings.CommandIdExit, j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(22262) }
					.Where(id => commands[id] == null)
					.Concat(new[] { CaptionCommandId.HelpMenu, CaptionCommandId.SettingsMenu, CaptionCommandId.WindowMenu }.Where(id => commands[id] == null).Select(id => id.ToString()));
				Application.MainForm.Show();
				commands["连接上下文数据"].Execute();
				return "missing: " + string.Join(", ", missing) + "; active: " + app.IsActive;
			});

			Assert.Equal("missing: ; active: False", seen.Last());
			Assert.Contains(seen, s => s.StartsWith("LogInDialog"));
			Assert.True(seen.Any(s => s.StartsWith("ErrorDialog") && s.Contains("System.Data.SqlClient.SqlException")), string.Join("\n", seen));
		}

		[Fact]
		public void ACultureGivenAtStartIsTheLanguageOfTheRun()
		{
			var seen = ClientDomain.Create("culture").Run(() =>
			{
				// What Run does once the licence check passes, with a language on the command line.
				typeof(Application).GetMethod("CheckCurrentInstance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
					.Invoke(null, new object[] { "de-DE" });
				return Application.CurrentInstance.ApplicationLang.CultureName;
			});

			Assert.Equal("de-DE", seen.Last());
		}

		[Fact]
		public void EachPlugInFileBesideTheFormsAssemblyIsLoaded()
		{
			var files = Directory.GetFiles(Path.GetDirectoryName(ClientDomain.ClientExe), "*.plug-in").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n);

			var seen = ClientDomain.Create("plug-ins").Run(() =>
			{
				// The loading a successful login starts: the core plug-ins, then each *.plug-in file.
				var plugIns = Application.PlugInMgr;
				plugIns.LoadPlugIns(false);
				return string.Join(", ", Enumerable.Range(2, plugIns.Count - 2).Select(i => plugIns[i].Assembly.GetName().Name).OrderBy(n => n));
			});

			Assert.NotEmpty(files);
			Assert.Equal(new[] { string.Join(", ", files) }, seen);
		}
	}
}
