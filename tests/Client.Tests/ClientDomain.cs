using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Client.Tests
{
	/// <summary>
	/// Runs in an application domain of its own whose base is the client's output folder, so each test
	/// starts the client with fresh statics, its plug-ins and its native stand-ins. Modal windows block
	/// under xvfb: a timer records each one (type, caption, texts) and closes it, after the user's steps
	/// when its type is in Steps.
	/// </summary>
	public sealed class ClientDomain : MarshalByRefObject
	{
		private readonly List<string> _seen = new();
		private readonly HashSet<Form> _accepted = new();
		private readonly Dictionary<string, Func<Form, string>> _steps = new();
		private Form _inSteps;

		public static string ClientExe => typeof(ClientDomain).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "ClientExe").Value;

		/// <summary>What the user does in a window of that type, once; the text it returns is recorded.</summary>
		public void Steps(string type, Func<Form, string> steps) => _steps[type] = steps;

		/// <summary>A value the actions and steps read here with AppDomain.CurrentDomain.GetData(name).</summary>
		public void Set(string name, object value) => AppDomain.CurrentDomain.SetData(name, value);

		/// <summary>The licence dialogs (lic_dlg/.../PsaDlg.exe) that mono runs as processes of their own.</summary>
		public static Process[] LicenceDialogs() => Process.GetProcesses().Where(p => CommandLine(p).Contains(Path.Combine(Path.GetDirectoryName(ClientExe), "lic_dlg"))).ToArray();

		private static string CommandLine(Process process)
		{
			try { return File.ReadAllText("/proc/" + process.Id + "/cmdline"); }
			catch (IOException) { return ""; }
		}

		public static ClientDomain Create(string name)
		{
			var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(ClientExe), ConfigurationFile = ClientExe + ".config" };
			var domain = AppDomain.CreateDomain(name, null, setup);
			return (ClientDomain)domain.CreateInstanceFromAndUnwrap(typeof(ClientDomain).Assembly.Location, typeof(ClientDomain).FullName);
		}

		/// <summary>Runs Fenvolin.exe's Main with args, as the start command does; returns the windows seen.</summary>
		public string[] Start(params string[] args)
		{
			Watch();
			AppDomain.CurrentDomain.ExecuteAssembly(ClientExe, args);
			return _seen.ToArray();
		}

		/// <summary>Runs action here (behind the licence check) and returns the windows seen.</summary>
		public string[] Run(Func<string> action)
		{
			Watch();
			_seen.Add(action());
			return _seen.ToArray();
		}

		private void Watch()
		{
			var timer = new Timer { Interval = 300 };
			timer.Tick += (_, _) =>
			{
				foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.IsDisposed && f != _inSteps).ToArray())
				{
					if (!_seen.Contains(Describe(form))) _seen.Add(Describe(form));
					if (_steps.TryGetValue(form.GetType().Name, out var steps) && _accepted.Add(form))
					{
						_inSteps = form;
						form.BeginInvoke(new Action(() =>
						{
							try { _seen.Add(steps(form)); }
							finally { _inSteps = null; }
						}));
					}
					else
						form.BeginInvoke(new Action(form.Close));
				}
			};
			timer.Start();
		}

		private static string Describe(Form form)
		{
			var texts = new List<string> { form.GetType().Name + ": " + form.Text };
			// Mono's message box draws its text itself.
			texts.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string);
			void Add(Control c) { foreach (Control child in c.Controls) { texts.Add(child.Text); Add(child); } }
			Add(form);
			return string.Join(" | ", texts.Where(t => !string.IsNullOrWhiteSpace(t)));
		}
	}
}
