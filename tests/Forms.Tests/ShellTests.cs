using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Application = Zenvidex.Fenvolin.Forms.Application;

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

		static MainForm Main => Application.MainForm;

		static void Run(Guid commandId) => ((BaseRibbonCommand)Main.RibbonControlManager.RibbonCommands[commandId]).Execute();

		static IPlugInForm Open()
		{
			IExtensibleForms forms = Application.PlugInMgr[0];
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
			Run(CaptionCommandId.MakeFloat);
			Assert.Equal(1, tabs.GetTabPageCount());
			Run(CaptionCommandId.MakeTop);

			Open();
			Assert.Equal(2, tabs.GetTabPageCount());
			Run(CaptionCommandId.CloseAllTabsButThis);
			Assert.Equal(1, tabs.GetTabPageCount());
			Run(CaptionCommandId.CloseTab);
			Assert.Equal(0, tabs.GetTabPageCount());
			Open(); Open();
			Run(CaptionCommandId.CloseAllTabs);
			Assert.Equal(0, tabs.GetTabPageCount());

			Application.Style = ApplicationStyle.MDI;
			try
			{
				var child = Open();
				Assert.Single(Main.MdiChildren);
				Run(CaptionCommandId.CloseTab);
				Assert.Empty(Main.MdiChildren);
			}
			finally { Application.Style = ApplicationStyle.Tabbed; }
		}
	}
}
