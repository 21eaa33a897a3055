using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Modal = global::Tests.Shared.Modal;

namespace Forms.Tests
{
	// Forms find their columns and fields under the names their rows have.
	public partial class ShellTests
	{
		static string[] ShownColumns(IPlugInForm form)
		{
			static Control Grid(Control c) => c is GridControl ? c : c.Controls.Cast<Control>().Select(Grid).FirstOrDefault(g => g != null);
			return ((ColumnView)((GridControl)Grid((Control)form)).MainView).VisibleColumns.Select(c => c.FieldName).ToArray();
		}

		[Fact]
		public void FormsShowTheColumnsAndFieldsOfTheirRows()
		{
			IExtensibleForms forms = PlugIns[0];

			// The login dialog's database picker, opened as its "choose database" button opens it. Here the server
			// search finds no server (Mono has no network browse or services), so the grid has no rows.
			var picker = forms.GetNewForm(typeof(ConnectionsGridForm).ToString());
			var login = new PlugInFormParams();
			login["WindowsAuthentication"].AsBoolean = false;
			login["UserName"].AsString = "user";
			login["Password"].AsString = "password";
			try
			{
				picker.OpenForm(login);
				Assert.Equal(new[] { "Name", "Server", "Database" }, ShownColumns(picker));

				// InsertAt takes a one-based position, from 1 to the count plus one.
				var columns = ((DataViewForm)picker).DataControl.Columns;
				var version = ((DataViewForm)picker).DataSource.PropertyDefs["Version"];
				string[] Names() => Enumerable.Range(0, columns.Count).Select(i => columns[i].Name).ToArray();
				columns.InsertAt(version, 1);
				Assert.Equal(new[] { "Version", "Name", "Server", "Database" }, Names());
				columns.Remove(version);
				columns.InsertAt(version, 4);
				Assert.Equal(new[] { "Name", "Server", "Database", "Version" }, Names());
			}
			finally { picker.HideForm(); }

			// The shortcuts list over a form's commands shows each command's caption.
			var form = (Zenvidex.Fenvolin.Forms.XtraForm)Open();
			var shortcuts = forms.GetNewForm(typeof(XtraFormCustomizeDataForm).FullName);
			var customize = new PlugInFormParams();
			customize["DataFormType"].Value = form;
			shortcuts.OpenForm(customize);
			Assert.Equal("Caption", ShownColumns(shortcuts)[0]);

			// Its edit form over a row shows that command's caption and tooltip, and its reset button gives the row
			// the command's default shortcut (the one it had before a stored one was restored, or none).
			var list = (IPlugInDataForm)shortcuts;
			var rows = list.DataSource.Cast<BizObject>().ToArray();
			// (The commands' tooltips are their captions here; this one gets its own.)
			var command = form.BarCommands[rows[0][PropertyRole.ID].AsGuid];
			command.ToolTip = "Its tooltip";
			list.CurrentItem = rows[0];
			var byDefault = (int)XtraFormHotKeysSettings.GetDefaultShortCut(command.ItemId);
			rows[0]["Shortcut"].Value = (int)Shortcut.CtrlShiftF10;
			string shown = null;
			int reset = -1;
			Modal.Run<Form>(((DataForm)shortcuts).PropertiesClick, dialog =>
			{
				string Edited(string editor) => dialog.Controls.Find(editor, true).Single().Controls.Find("txtEdit", true).Single().Text;
				shown = Edited("textEditCtrl1") + "|" + Edited("textEditCtrl2");
				try { ((Button)dialog.Controls.Find("simpleButton1", true).Single()).PerformClick(); }
				catch (Exception failed) { shown += "|" + failed.GetType().Name; }
				reset = rows[0]["Shortcut"].AsInteger;
				dialog.Close();
			}, f => f.Controls.Find("textEditCtrl2", true).Any());
			Assert.Equal(command.Caption + "|" + command.ToolTip, shown);
			Assert.Equal(byDefault, reset);

			// A shortcut another command has already is refused with a message for that command (whose text, a
			// resource key here, has no place for its caption).
			rows[1]["Shortcut"].Value = (int)Shortcut.CtrlShiftF11;
			rows[0]["Shortcut"].Value = (int)Shortcut.CtrlShiftF11;
			Assert.Throws<ApplicationException>(() => rows[0].Save());
			list.DataSource.CancelAll();
			shortcuts.HideForm();
			form.CloseForm();
		}
	}
}
