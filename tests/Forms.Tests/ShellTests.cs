using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Application = Zenvidex.Fenvolin.Forms.Application;
using Timer = System.Windows.Forms.Timer;

namespace Forms.Tests
{
	// The shell as Application.Run builds it (CheckCurrentInstance) up to the licence check; the tests begin behind it.
	public class ShellTests
	{
		static ShellTests()
		{
			var home = Path.Combine(Path.GetTempPath(), "forms-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(home);
			Environment.SetEnvironmentVariable("HOME", home);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, ".local/share"));
		}

		// The system plug-ins connect as the Preferences command connects them (no database).
		static MainForm Main
		{
			get
			{
				if (!Application.PlugInMgr.ClientPlugIn.Connected)
					Application.PlugInMgr.ConnectPlugIns(true);
				return Application.MainForm;
			}
		}

		static PlugInMgr PlugIns => Main == null ? null : Application.PlugInMgr;

		static void Run(Guid commandId) => ((BaseRibbonCommand)Main.RibbonControlManager.RibbonCommands[commandId]).Execute();

		// Runs a command whose modal dialog the user answers: `answer` gets the dialog once it is open.
		static void RunModal<T>(string commandId, Action<T> answer) where T : Form
		{
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				var dialog = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault();
				if (dialog == null) return;
				timer.Stop();
				answer(dialog);
			};
			timer.Start();
			((BaseRibbonCommand)Main.RibbonControlManager.RibbonCommands[commandId]).Execute();
			timer.Dispose();
		}

		static IPlugInForm Open()
		{
			IExtensibleForms forms = PlugIns[0];
			var form = forms.GetForm(typeof(Zenvidex.Fenvolin.Forms.XtraForm).FullName, true);
			forms.ShowForm(form);
			return form;
		}

		[Fact]
		public void WindowCommandsOpenFloatDuplicateAndCloseForms()
		{
			ITabPageManager tabs = Main;
			var first = Open();
			Assert.Equal(PlugInFormState.Root, first.FormState);
			Assert.Equal(1, tabs.GetTabPageCount());

			Run(CaptionCommandId.DuplicateWindow);
			Assert.Equal(2, tabs.GetTabPageCount());
			var floated = (IPlugInForm)tabs.GetSelectedTabPage().Tag;
			Run(CaptionCommandId.MakeFloat);
			Assert.Equal(PlugInFormState.Floating, floated.FormState);
			Assert.Equal(1, tabs.GetTabPageCount());
			Run(CaptionCommandId.MakeTop);

			var kept = Open();
			Assert.Equal(2, tabs.GetTabPageCount());
			Run(CaptionCommandId.CloseAllTabsButThis);
			Assert.Same(kept, tabs.GetSelectedTabPage().Tag);
			Assert.Equal(1, tabs.GetTabPageCount());
			Run(CaptionCommandId.CloseTab);
			Assert.Equal(0, tabs.GetTabPageCount());
			Open(); Open();
			Run(CaptionCommandId.CloseAllTabs);
			Assert.Equal(0, tabs.GetTabPageCount());

			// In MDI style the form opens in a child window; the active-child commands need a shown main
			// window (showing it starts the login), so close-all closes it here.
			Application.Style = ApplicationStyle.MDI;
			try
			{
				var child = Open();
				Assert.Same(child, Assert.Single(Main.MdiChildren).Tag);
				Run(CaptionCommandId.CloseAllTabs);
				Assert.Empty(Main.MdiChildren);
			}
			finally { Application.Style = ApplicationStyle.Tabbed; }
		}

		[Fact]
		public void PreferencesAreSavedToTheUserFileAndReadBack()
		{
			var groups = (IPlugInSettingsCollection)PlugIns.ClientPlugIn.PlugIn;
			RunModal<OptionDialog>("Preferences", dialog =>
			{
				groups[0][PlugInThemeMgr.ExitWithoutConfirmationPropertyId].AsBoolean = true;
				groups[1][CommonResources.SaveOnDisconnect].AsBoolean = false;
				dialog.ClickOk();
			});
			Assert.Contains(CommonResources.SaveOnDisconnect, File.ReadAllText(PlugInSettingsSaveRestore.GetConfigNameFile()));

			Application.PlugInMgr.DisconnectPlugIns();
			groups = (IPlugInSettingsCollection)PlugIns.ClientPlugIn.PlugIn;
			Assert.True(groups[0][PlugInThemeMgr.ExitWithoutConfirmationPropertyId].AsBoolean);
			Assert.False(groups[1][CommonResources.SaveOnDisconnect].AsBoolean);
		}
	}
}
