using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Base.Settings;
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
			global::Tests.Shared.Home.UseOwn("forms-tests-");
		}

		// Each test starts with no form open.
		public ShellTests() => Main.CloseAll();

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

		// The options dialog edits the application and client groups and OK writes them to the per-user XML.
		// Reading the file back fails here: the proxy group's keys are hidden strings (ids), not XML names.
		[Fact]
		public void PreferencesAreSavedToTheUserFile()
		{
			var groups = (IPlugInSettingsCollection)PlugIns.ClientPlugIn.PlugIn;
			RunModal<OptionDialog>("Preferences", dialog =>
			{
				groups[0][PlugInThemeMgr.ExitWithoutConfirmationPropertyId].AsBoolean = true;
				groups[1][CommonResources.SaveOnDisconnect].AsBoolean = false;
				dialog.ClickOk();
			});
			var saved = File.ReadAllText(PlugInSettingsSaveRestore.GetConfigNameFile());
			Assert.Contains("<ExitWithoutConfirmation>True</ExitWithoutConfirmation>", saved);
			Assert.Contains("<SaveOnDisconnect>False</SaveOnDisconnect>", saved);
		}

		// The Save State / Load State commands' work behind their file dialogs (they are enabled once the
		// plug-ins are connected after a database login): the open forms' layout to a file and back.
		[Fact]
		public void WorkspaceLayoutIsSavedToAFileAndLoadedBack()
		{
			IStateFileManager state = Main;
			ITabPageManager tabs = Main;
			Open();
			Open();
			Run(CaptionCommandId.MakeFloat);
			var file = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "state.xml");
			var repo = new SettingsRepo();
			state.SaveSettings(repo);
			repo.Save(file);

			Main.CloseAll();
			Assert.Equal(0, tabs.GetTabPageCount());
			Assert.True(state.LoadState(file));
			Assert.Equal(1, tabs.GetTabPageCount());
			var forms = Enumerable.Range(0, Main.ClassRepository.Count).Select(i => Main.ClassRepository[i].FormState);
			Assert.Equal(1, forms.Count(f => f == PlugInFormState.Floating));
			Main.CloseAll();
		}

		// The error dialog shows an exception over the main window. (The About dialog stops before it shows:
		// its version text, CommonProductInfoExtensions' Words.W9540, is a hidden string.)
		[Fact]
		public void ErrorDialogShows()
		{
			var timer = new Timer { Interval = 50 };
			string shown = null;
			timer.Tick += (s, e) =>
			{
				var dialog = System.Windows.Forms.Application.OpenForms.OfType<ErrorDialog>().FirstOrDefault();
				if (dialog == null) return;
				timer.Stop();
				shown = dialog.Text + "|" + dialog.Controls.Find("richMessage", true).Single().Text;
				dialog.Close();
			};
			timer.Start();
			ErrorDialog.ShowError(Main, "Failure", new InvalidOperationException("it broke"));
			timer.Dispose();
			Assert.Equal("Failure|it broke", shown);
		}

		// A toolbar shortcut changed in the form's customisation is stored when the hot-key settings are
		// saved (as the customisation page's Apply saves them) and comes back on the next form of the kind.
		[Fact]
		public void ToolbarShortcutIsSavedAndRestored()
		{
			var form = (Zenvidex.Fenvolin.Forms.XtraForm)Open();
			var command = form.BarCommands[0];
			command.Shortcut = Shortcut.CtrlShiftF12;
			var hotKeys = ((IPlugInSettingsCollection)form.FormSettingsCollection)[XtraFormHotKeysSettings.StaticId];
			var settings = ((IPlugInSettingsDataSource)hotKeys).BizObject;
			settings["Shortcut"].AsInteger = (int)Shortcut.CtrlShiftF12;
			settings.Save();
			form.CloseForm();

			var again = (Zenvidex.Fenvolin.Forms.XtraForm)Open();
			Assert.NotSame(form, again);
			Assert.Equal(Shortcut.CtrlShiftF12, again.BarCommands[command.ItemId].Shortcut);
			again.CloseForm();
		}
	}
}
