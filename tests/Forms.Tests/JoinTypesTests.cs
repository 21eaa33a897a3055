using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;
using Application = Zenvidex.Fenvolin.Forms.Application;

namespace Forms.Tests
{
	public partial class ShellTests
	{
		// The join-types dialog as the query extractor opens it over a master and an Inner child: only the join
		// type is edited, in place and in its edit form, and the chosen join goes back to the child's node. A date
		// editor binds its date the same way the edit forms' combos bind their item texts.
		[Fact]
		public void JoinTypesDialogEditsTheChildsJoinAndEditorsBindTheirValues()
		{
			var query = (SqlQuery)SqlQuery.CreateSelectQuery();
			var master = new TreeNode<FormQueryData>(null, new FormQueryData("Master", query, null, null));
			var child = new TreeNode<FormQueryData>(master, new FormQueryData("Detail", query, null, null) { JoinType = JoinType.Inner });
			master.ChildNodes.Add(child);
			var joins = new FormJoinTypeObjects(Application.CurrentInstance, master);
			IExtensibleForms forms = PlugIns[0];
			var dialog = forms.GetNewForm(typeof(JoinTypesGridForm).ToString());
			dialog.OpenForm(null);
			((IPlugInDataForm)dialog).DataSource = joins;
			var control = ((DataViewForm)dialog).DataControl;
			Assert.Equal(new[] { "Name|True", "Id|True", "JoinType|False" },
				Enumerable.Range(0, control.Columns.Count).Select(i => control.Columns[i].Name + "|" + control.Columns[i].ReadOnly));

			var items = joins[1].JoinType.KeyValueItems;
			string left = (string)items["L"].Value, inner = (string)items["I"].Value;
			var tree = ((CustomTreeListControl)control).TreeListCtrl;
			tree.FocusedNode = tree.Nodes[0].Nodes[0];
			tree.FocusedColumn = ((DataTreeListColumn)control.Columns["JoinType"]).RealColumn;
			void Pick(string text)
			{
				tree.ShowEditor();
				var editor = (ComboBoxEdit)tree.ActiveEditor;
				Assert.Equal(new[] { left, inner }, editor.Properties.Items.Cast<string>());
				editor.SelectedIndex = editor.Properties.Items.IndexOf(text);
				tree.CloseEditor();
				joins.SaveAll();
			}
			Pick(left);
			Assert.Equal(JoinType.Left, child.Data.JoinType);
			Pick(inner);
			Assert.Equal(JoinType.Inner, child.Data.JoinType);

			// The edit form over the child's row.
			var edit = forms.GetForm(typeof(JoinTypeEditForm).ToString(), true);
			((IPlugInEditForm)edit).DataSource = joins[1];
			forms.ShowForm(edit);
			var joinType = (ComboBoxEditCtrl)((Control)edit).Controls.Find("comboBoxJoinType", true).Single();
			var combo = (ComboBoxEdit)joinType.Controls.Find("comboBox", true).Single();
			Assert.Equal(inner, combo.Text);
			Assert.Equal(new[] { left, inner }, joinType.Items.Cast<object>().Select(i => i.ToString()));
			combo.SelectedIndex = 0;
			Assert.Equal("L", joins[1].JoinType.AsString);
			edit.CloseForm();
			dialog.CloseForm();

			// A date editor on a shown form over a date parameter of the query parameters dialog.
			query.Parameters.Add("Day", PropertyType.Date).Value = new DateTime(2024, 5, 6);
			var parameters = new QueryParameters(Application.CurrentInstance, query.Parameters);
			parameters.Open();
			var day = parameters[0].Value;
			using (var form = new Form())
			{
				var date = new DateEditCtrl();
				form.Controls.Add(date);
				form.Show();
				date.Bind(day);
				Assert.Equal(new DateTime(2024, 5, 6), date.DateTime);
				var editor = (DateEdit)date.Controls.Find("dateEdit", true).Single();
				editor.EditValue = new DateTime(2025, 1, 2);
				Assert.Equal(new DateTime(2025, 1, 2), day.AsDateTime);
				editor.EditValue = null;
				Assert.True(day.IsNull);
			}
		}

		// Opening the dialog saves each row once; a child whose query is missing keeps the Inner join stored in its node.
		[Fact]
		public void OpeningTheJoinTypesKeepsTheJoinOfAChildWithoutQuery()
		{
			var master = new TreeNode<FormQueryData>(null, new FormQueryData("Master", (SqlQuery)SqlQuery.CreateSelectQuery(), null, null));
			var child = new TreeNode<FormQueryData>(master, new FormQueryData("Detail", null, null, null) { JoinType = JoinType.Inner });
			master.ChildNodes.Add(child);
			new FormJoinTypeObjects(Application.CurrentInstance, master).Open();
			Assert.Equal(JoinType.Inner, child.Data.JoinType);
		}
	}
}
