using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;
using Application = Zenvidex.Fenvolin.Forms.Application;
using File = System.IO.File;
using SR = Zenvidex.Fenvolin.Forms.SR;
using Modal = global::Tests.Shared.Modal;

namespace Forms.Tests
{
	public partial class ShellTests
	{
		// The catalogues' folder tree, opened as ObjectPlugInForm opens it (its change-folder dialog), gathers the folder
		// menu and the first and last record commands into its drop-down. A data list's print drop-down offers
		// print-to-viewer and the four exports, and its text export writes the list's rows. The join-types dialog, as the
		// query extractor asks it over a master and an Inner child, answered with Left in place and OK, returns true and
		// gives the child a left join.
		[Fact]
		public void FolderTreeAndDataListsHoldTheirCommandsAndJoinTypesDialogReturnsThePick()
		{
			var tree = (FoldersDataViewForm)((IExtensibleForms)PlugIns[0]).GetForm(typeof(FoldersDataViewForm).ToString(), true);
			IBarCommand dropDown = tree.BarCommands[BizObjectListParameters.CategoryID + "_Sel"];
			foreach (string id in new[] { SR.RES_ID_FOLDER_SEL, SR.RES_ID_FIRST_RECORD, SR.RES_ID_LAST_RECORD })
				Assert.NotNull(dropDown[id]);
			((IPlugInForm)tree).CloseForm();

			var query = (SqlQuery)SqlQuery.CreateSelectQuery();
			var master = new TreeNode<FormQueryData>(null, new FormQueryData("Master", query, null, null));
			var child = new TreeNode<FormQueryData>(master, new FormQueryData("Detail", query, null, null) { JoinType = JoinType.Inner });
			master.ChildNodes.Add(child);
			var rows = new FormJoinTypeObjects(Application.CurrentInstance, master);
			rows.Open();
			IExtensibleForms forms = PlugIns[0];
			var list = (DataViewForm)forms.GetNewForm(typeof(DataViewForm).ToString());
			((IPlugInForm)list).OpenForm(null);
			list.DataSource = rows;
			// (A column, as a data list's InitializeColumns adds its columns.)
			list.DataControl.Columns.Add(rows.PropertyDefs["Name"]);
			var print = list.BarCommands[ButtonConst.Print];
			Assert.All(new[] { CommonCommands.PrintToViewer, CommonCommands.ExportToHtml, CommonCommands.ExportToXml, CommonCommands.ExportToTxt, CommonCommands.ExportToExcel },
				id => Assert.NotNull(print[id]));

			// The text export's save dialog takes a filter that is a hidden text here, so the command ends there; the list's
			// data control then writes the file that ExportToFile hands it.
			var stopped = Assert.Throws<ArgumentException>(() => print[CommonCommands.ExportToTxt].Execute());
			Assert.Contains("ExportToFile", stopped.StackTrace);
			var file = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "rows.txt");
			((IDataExport)list.DataControl).ExportTo(ExportFormat.Text, file);
			Assert.Equal(new[] { "Master", "Detail" }, File.ReadAllLines(file).Skip(1));
			((IPlugInForm)list).CloseForm();

			var request = typeof(QueryExtractor).GetMethod("RequestJoinTypes", BindingFlags.NonPublic | BindingFlags.Static);
			var answered = false;
			Modal.Run<BaseFormDialog>(() => answered = (bool)request.Invoke(null, new object[] { master, Open(), null }), dialog =>
			{
				var form = dialog.panelContainer.Controls.OfType<JoinTypesGridForm>().Single();
				var tree = ((CustomTreeListControl)form.DataControl).TreeListCtrl;
				tree.FocusedNode = tree.Nodes[0].Nodes[0];
				tree.FocusedColumn = ((DataTreeListColumn)form.DataControl.Columns["JoinType"]).RealColumn;
				tree.ShowEditor();
				((ComboBoxEdit)tree.ActiveEditor).EditValue = ((FormJoinTypeObject)form.DataSource[1]).JoinType.KeyValueItems["L"].Value;
				tree.CloseEditor();
				dialog.ClickOk();
			});
			Assert.True(answered);
			Assert.Equal(JoinType.Left, child.Data.JoinType);
		}
	}
}
