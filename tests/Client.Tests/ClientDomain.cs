using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Client.Tests
{
	/// <summary>
	/// Runs in an application domain of its own whose base is the client's output folder, so each test
	/// starts the client with fresh statics, its plug-ins and its native stand-ins. Modal windows block
	/// under xvfb: a timer records each one (type, caption, texts) and closes it, after pressing its
	/// OK button once when its type is in Accept.
	/// </summary>
	public sealed class ClientDomain : MarshalByRefObject
	{
		private readonly List<string> _seen = new();
		private readonly HashSet<Form> _accepted = new();

		public static string ClientExe => typeof(ClientDomain).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "ClientExe").Value;

		public string[] Accept { get; set; } = new string[0];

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
				foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.IsDisposed).ToArray())
				{
					if (!_seen.Contains(Describe(form))) _seen.Add(Describe(form));
					if (form.AcceptButton != null && Accept.Contains(form.GetType().Name) && _accepted.Add(form))
						form.BeginInvoke(new Action(form.AcceptButton.PerformClick));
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
