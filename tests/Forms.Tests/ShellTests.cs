using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Base.Settings;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;
using Application = Zenvidex.Fenvolin.Forms.Application;
using File = System.IO.File;
using Modal = global::Tests.Shared.Modal;

namespace Forms.Tests
{
	// The shell as Application.Run builds it (CheckCurrentInstance) up to the licence check; the tests begin behind it.
	public partial class ShellTests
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
		static void RunModal<T>(string commandId, Action<T> answer) where T : Form =>
			Modal.Run(() => ((BaseRibbonCommand)Main.RibbonControlManager.RibbonCommands[commandId]).Execute(), answer);

		// Made as the shell makes a form it hands out: with its stored settings, then shown.
		static T Shown<T>(T form) where T : IPlugInForm
		{
			((IExtensibleFormSettings)form).Restore(PlugIns.CommonSettings.GetSettings(form.GetType().FullName));
			((IExtensibleForms)PlugIns[0]).ShowForm(form);
			return form;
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
				// Close-all-but-this, enabled by the children, finds no active one here and closes none.
				Open();
				Run(CaptionCommandId.CloseAllTabsButThis);
				Assert.Equal(2, Main.MdiChildren.Length);
				Run(CaptionCommandId.CloseAllTabs);
				Assert.Empty(Main.MdiChildren);
			}
			finally { Application.Style = ApplicationStyle.Tabbed; }
		}

		// In MDI style a child form made floating leaves no empty child window behind.
		[Fact]
		public void FloatingAnMdiChildClosesItsWindow()
		{
			Application.Style = ApplicationStyle.MDI;
			try
			{
				var form = Open();
				IWindowManager windows = Main;
				windows.ShowingFloatForm = true;
				form.ShowFloatingForm(DockStyle.None);
				windows.ShowingFloatForm = false;
				Assert.Equal(PlugInFormState.Floating, form.FormState);
				Assert.Empty(Main.MdiChildren);
			}
			finally { Application.Style = ApplicationStyle.Tabbed; }
		}

		// A screen fills its ribbon commands when focus enters it and clears them when focus leaves.
		class RibbonForm : BaseForm
		{
			public RibbonForm(IExtensibleApplication app) : base(app) { }
			public string Calls = "";
			protected override void FillRibbonCommands() => Calls += "fill ";
			protected override void ClearRibbonCommands() => Calls += "clear ";
			public void EnterAndLeave() { OnEnter(EventArgs.Empty); OnLeave(EventArgs.Empty); }
		}

		[Fact]
		public void ScreenFillsItsRibbonCommandsOnEnter()
		{
			using var form = new RibbonForm(PlugIns[0]);
			form.EnterAndLeave();
			Assert.Equal("fill clear ", form.Calls);
		}

		// A shown data form whose current row has an unsaved change, so it refuses to close until the row's Cancel.
		static DataViewForm FormWithAnUnsavedRow(out FormJoinTypeObjects rows)
		{
			rows = NewRows(withDetail: true);
			var form = Shown(new DataViewForm(PlugIns[0]));
			form.DataSource = rows;
			((IPlugInDataForm)form).CurrentItem = rows[1];
			rows[1].JoinType.AsString = "L";
			return form;
		}

		// A tab whose form refuses to close (its current row has unsaved changes) stays, with its form.
		[Fact]
		public void ClosingATabWhoseFormRefusesKeepsTheTab()
		{
			var form = FormWithAnUnsavedRow(out var rows);
			Run(CaptionCommandId.CloseTab);
			Assert.Same(form, ((ITabPageManager)Main).GetSelectedTabPage()?.Tag);
			rows[1].Cancel();
		}

		// Loading a state file while a form refuses to close (unsaved changes) loads nothing and keeps the open forms.
		[Fact]
		public void LoadingAStateWhileAFormRefusesToCloseKeepsTheOpenForms()
		{
			IStateFileManager state = Main;
			ITabPageManager tabs = Main;
			var file = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "refused.xml");
			var repo = new SettingsRepo();
			repo.CreateNode("RootForms");
			repo.Save(file);
			Open();

			var form = FormWithAnUnsavedRow(out var rows);
			var open = tabs.GetTabPageCount();
			try
			{
				Assert.False(state.LoadState(file));
				Assert.Equal(open, tabs.GetTabPageCount());
				Assert.Same(form, tabs.GetSelectedTabPage().Tag);
			}
			finally { rows[1].Cancel(); }
		}

		// A screen that says it left its tab takes only its own tab away, also when another tab is selected.
		class LeavingForm : BaseForm
		{
			public LeavingForm(IExtensibleApplication app) : base(app) { }
			public void Leave() => RaiseNotifyEvent(this, new PlugInFormEventArgsCode(PlugInFormEventType.ParentChanged, this));
		}

		[Fact]
		public void AFormLeavingAnUnselectedTabRemovesOnlyItsOwnTab()
		{
			ITabPageManager tabs = Main;
			using var leaving = new LeavingForm(PlugIns[0]);
			((IExtensibleForms)PlugIns[0]).ShowForm(leaving);
			var selected = Open();
			var open = tabs.GetTabPageCount();
			leaving.Leave();
			Assert.Equal(open - 1, tabs.GetTabPageCount());
			Assert.Same(selected, tabs.GetSelectedTabPage().Tag);
		}

		// With several floating panels, the make-top item of a panel's menu puts that panel's own form on a tab.
		[Fact]
		public void MakeTopItemOfAFloatingPanelRaisesItsOwnForm()
		{
			IExtensibleForms forms = PlugIns[0];
			var first = forms.GetForm(typeof(Zenvidex.Fenvolin.Forms.XtraForm).FullName, true);
			forms.ShowForm(first, DockStyle.None);
			var second = forms.GetForm(typeof(Zenvidex.Fenvolin.Forms.XtraForm).FullName, true);
			forms.ShowForm(second, DockStyle.None);

			// The panel's menu as a right click on its caption builds it, kept from showing.
			var panel = (DockPanel)second.ParentControl.Parent;
			DXPopupMenu menu = null;
			PopupMenuShowingEventHandler keep = (s, e) => { menu = e.Menu; e.Allow = false; };
			panel.DockManager.PopupMenuShowing += keep;
			try
			{
				typeof(DockManager).GetMethod("ShowPanelMenu", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(panel.DockManager, new object[] { panel, panel, Point.Empty });
			}
			finally { panel.DockManager.PopupMenuShowing -= keep; }
			var makeTop = menu.Items.Single(i => i.Caption == (string)Caption.Menu_MakeTopWindow);
			typeof(DXMenuItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(makeTop, null);

			Assert.Equal(PlugInFormState.Root, second.FormState);
			Assert.Equal(PlugInFormState.Floating, first.FormState);
		}

		// Disconnecting one plug-in closes only the forms handed out through it; a form another plug-in opened stays.
		[Fact]
		public void DisconnectingOnePlugInLeavesTheFormsOfAnother()
		{
			ITabPageManager tabs = Main;
			var form = Open();
			var open = tabs.GetTabPageCount();
			var other = PlugIns[1];
			other.Disconnect();
			try
			{
				Assert.Equal(PlugInFormState.Root, form.FormState);
				Assert.Equal(open, tabs.GetTabPageCount());
			}
			finally { PlugIns.ConnectPlugIn(other); }
		}

		// The options dialog edits the application and client groups and OK writes them to the per-user XML.
		// Reading the whole file back fails here: the proxy group's keys are hidden strings (ids), not XML names.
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

			// Read back as the plug-in's connect reads it. The whole file does not load (the proxy group's keys), so
			// the file is read without that group.
			var proxy = "ID" + groups[2].Id;
			File.WriteAllText(PlugInSettingsSaveRestore.GetConfigNameFile(), Regex.Replace(saved, $"<{proxy}>.*</{proxy}>", "", RegexOptions.Singleline));
			groups[1][CommonResources.SaveOnDisconnect].AsBoolean = true;
			new PlugInSettingsSaveRestore(PlugIns.ClientPlugIn.PlugIn, groups).RestoreSettings();
			Assert.False(groups[1][CommonResources.SaveOnDisconnect].AsBoolean);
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
			string shown = null;
			Modal.Run<ErrorDialog>(() => ErrorDialog.ShowError(Main, "Failure", new InvalidOperationException("it broke")), dialog =>
			{
				shown = dialog.Text + "|" + dialog.Controls.Find("richMessage", true).Single().Text;
				dialog.Close();
			});
			Assert.Equal("Failure|it broke", shown);
		}

		// A progress window shows a message set once it is open, as the first one, and is disposed when it closes.
		[Fact]
		public void ProgressWindowShowsItsTextAndIsDisposedOnClose()
		{
			var progress = new ProgressInfo("Working", ProgressFormOptions.Log);
			progress.Open();
			var form = System.Windows.Forms.Application.OpenForms.OfType<ProgressForm>().Single();
			progress.Text = "Step one";
			Assert.Equal("Step one", (string)form.Invoke(new Func<string>(() => form.Controls.Find("lblState", true).Single().Text)));
			progress.Close();
			Assert.True(System.Threading.SpinWait.SpinUntil(() => form.IsDisposed, 5000));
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

		// The drag dialog, opened when several methods accept a drop, lists the methods by their captions.
		[Fact]
		public void DragDialogListsTheMethodsByCaption()
		{
			using (var dialog = new DragDialog(new IDragMethod[] { new Method("Copy"), new Method("Link") }, Guid.Empty))
			{
				var list = (DevExpress.XtraEditors.ListBoxControl)dialog.Controls.Find("lboxMethods", true).Single();
				Assert.Equal(new[] { "Copy", "Link" }, list.Items.Cast<object>().Select(list.GetItemText));
			}
		}

		class Method : IDragMethod
		{
			public Method(string caption) => Caption = caption;
			public Guid Id { get; } = Guid.NewGuid();
			public string Caption { get; }
			public string Description => Caption;
			public bool Accept(IDragContext dragContext, IDragObject dragObject) => true;
			public bool Execute(IDragContext dragContext, IDragObject dragObject) => true;
		}

		// A stored text comes back as it was after the settings file is saved and read again.
		[Fact]
		public void StoredTextIsRestoredFromTheSavedSettings()
		{
			var settings = new CommonSettings();
			settings.GetSettings("Notes").StoreValue("Text", "a & <b>");
			settings.Save();
			Assert.Equal("a & <b>", new CommonSettings().GetSettings("Notes").RestoreValue("Text"));
		}

		// A value comes back as it was last stored: null in place of a value, and a list changed and stored again.
		[Fact]
		public void StoredValueIsRestoredAsLastStored()
		{
			var settings = new CommonSettings();
			var node = settings.GetSettings("Notes");
			node.StoreValue("Size", 5);
			node.StoreValue("Size", null);
			var items = new List<int> { 1 };
			node.StoreValue("Items", items);
			items.Add(2);
			node.StoreValue("Items", items);
			settings.Save();
			var restored = new CommonSettings().GetSettings("Notes");
			Assert.Null(restored.RestoreValue("Size"));
			Assert.Equal(new[] { 1, 2 }, (List<int>)restored.RestoreValue("Items"));
		}

		// A removed value is gone: restoring it gives null.
		[Fact]
		public void RemovedSettingIsNotRestored()
		{
			var node = PlugIns.CommonSettings.GetSettings("Notes");
			node.StoreValue("Count", 5);
			node.RemoveValue("Count");
			Assert.Null(node.RestoreValue("Count"));
		}

		// The ribbon holds more items than the command registry; a read by position past the registered commands gives
		// null, in the shell's view and in a plug-in's.
		[Fact]
		public void RibbonCommandsReadByPositionPastTheRegisteredOnesGiveNull()
		{
			var commands = Main.RibbonControlManager.RibbonCommands;
			IExtensibleRibbonManager plugIn = PlugIns[0];
			var past = Enumerable.Range(0, commands.Count).Where(i => commands[i] == null).ToList();
			Assert.NotEmpty(past);
			Assert.All(past, i => Assert.Null(plugIn.Commands[i]));
		}

		// The lists that the shell's dialogs build in memory, with no database: their own code fills the rows
		// that the user may only partly edit.
		[Fact]
		public void InMemoryListsFillTheirRowsAndKeepTheirReadOnlyFields()
		{
			// The query parameters dialog: one row a parameter; a value typed in comes back on the next open.
			var query = (SqlQuery)SqlQuery.CreateSelectQuery();
			query.Parameters.Add("Name", PropertyType.Text).Value = "abc";
			query.Parameters.Add("Count", PropertyType.Integer);
			var parameters = new QueryParameters(Application.CurrentInstance, query.Parameters);
			parameters.Open();
			Assert.Equal(new[] { "Name|Text|iParamText|abc", "Count|Integer|iParamLowInt|" },
				parameters.Cast<QueryParameterObject>().Select(p => string.Join("|", p.Name.AsString, p.Type.AsString, p.ParamType.AsString, p.Value.AsString)));
			parameters[1].Value.AsLongInt = 7;
			parameters.Close();
			parameters.Open();
			Assert.Equal(7, parameters[1].Value.AsLongInt);
			Assert.False(parameters[0].Name.AllowEdit);
			Assert.Throws<AccessDeniedException>(() => parameters[0].Name.AsString = "x");

			// The join-types dialog: one row a form; the master's join type is fixed, a child's goes back to its node.
			var master = new TreeNode<FormQueryData>(null, new FormQueryData("Master", query, null, null));
			var child = new TreeNode<FormQueryData>(master, new FormQueryData("Detail", query, null, null) { JoinType = JoinType.Inner });
			master.ChildNodes.Add(child);
			var joins = new FormJoinTypeObjects(Application.CurrentInstance, master);
			joins.Open();
			Assert.Equal(new[] { "0|-1|Master|", "1|0|Detail|I" },
				joins.Cast<FormJoinTypeObject>().Select(j => string.Join("|", j.Id.AsLongInt, j.ParentId.AsLongInt, j.Name.AsString, j.JoinType.AsString)));
			Assert.False(joins[0].JoinType.AllowEdit);
			joins[1].JoinType.AsString = "L";
			joins.SaveAll();
			Assert.Equal(JoinType.Left, child.Data.JoinType);

			// A lookup in virtual mode: clearing the id clears the name; setting it looks the object up in the database.
			var lookup = new LookupVirtualObjectList(Application.CurrentInstance)[0];
			lookup.ID.SetNull();
			Assert.Null(lookup.Name.AsString);
			Assert.Null(lookup.Notation.AsString);
			var failed = Assert.Throws<ApplicationException>(() => lookup.ID.AsLongInt = 5);
			Assert.IsType<NotConnectedException>(failed.InnerException);
		}
	}
}
