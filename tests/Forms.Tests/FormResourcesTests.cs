using System;
using System.IO;
using System.Linq;
using System.Net;
using Xunit;
using Zenvidex.Fenvolin.Base.Settings;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Forms.Extensible.Proxy;
using File = System.IO.File;
using Modal = global::Tests.Shared.Modal;

namespace Forms.Tests
{
	public partial class ShellTests
	{
		// The proxy dialog of a failed web request, before the main window exists, finds its resources: it shows the
		// client file's settings, and cancelled it leaves the file as it was. (The splash, behind the licence check,
		// stops before its constructor runs: Mono initialises CommonProductInfoExtensions when it compiles that
		// constructor, and its product version, Words.W9540, is a hidden string.)
		[Fact]
		public void ProxyDialogOpensWithItsResources()
		{
			var file = PlugInSettingsSaveRestore.GetConfigNameFile();
			var before = File.Exists(file) ? File.ReadAllText(file) : null;
			const string settings = "<VOGBIT><SETTINGS><CONNECTION><Mode>Manual</Mode><ProxyAddress>http://proxy.example:3128/</ProxyAddress>"
				+ "<UseAuthentication>True</UseAuthentication><Login>someone</Login></CONNECTION></SETTINGS></VOGBIT>";
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, settings);
			string shown = null;
			bool accepted = true;
			try
			{
				Modal.Run<ProxySettingsDlg>(() => accepted = new InitialFormsAppProxySettingsProvider().OpenDialog(new WebException("unreachable")), dialog =>
				{
					shown = string.Join("|", new[] { "txtProxyAddress", "txtLogin" }.Select(n => dialog.Controls.Find(n, true).Single().Text));
					dialog.ClickCancel();
				});
				Assert.False(accepted);
				Assert.Equal("http://proxy.example:3128/|someone", shown);
				Assert.Equal(settings, File.ReadAllText(file));
			}
			finally
			{
				if (before == null) File.Delete(file); else File.WriteAllText(file, before);
			}
		}
	}
}
