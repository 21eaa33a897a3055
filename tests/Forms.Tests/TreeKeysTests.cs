using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Forms.Tests
{
	// Keys pressed in a tree or grid data control.
	public partial class ShellTests
	{
		// Enter with no column focused (the tree has none yet) is taken as handled, without an error.
		[Fact]
		public void TreeTakesEnterWithNoFocusedColumn()
		{
			using var panel = new Panel();
			var tree = new TreeListControl(panel);
			tree.Events.KeyDown += (s, e) => { };
			var enter = new KeyEventArgs(Keys.Return);
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree.TreeListCtrl, new object[] { enter });
			Assert.True(enter.Handled);
		}

		// On a grid list whose Id column is hidden and whose JoinType column was moved to the front, Enter on a cell it
		// does not edit walks the shown columns in their shown order, and from the last one to the next row.
		[Fact]
		public void GridEnterWalksTheShownColumnsInTheirOrder()
		{
			var list = DataList(AllowedDataControlStyle.GridView);
			list.DataSource = NewRows(withDetail: true);
			foreach (var name in new[] { "Name", "Id", "JoinType" })
				list.DataControl.Columns.Add(list.DataSource.PropertyDefs[name]);
			var grid = (CustomGridViewControl)list.DataControl;
			var view = grid.GridViewCtrl;
			view.Columns["Id"].Visible = false;
			view.Columns["JoinType"].VisibleIndex = 0;
			view.FocusedRowHandle = 0;
			view.FocusedColumn = view.Columns["Name"];
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid.GridCtrl, new object[] { new KeyEventArgs(Keys.Return) });
			Assert.Equal("JoinType", view.FocusedColumn.FieldName);
			Assert.Equal(1, view.FocusedRowHandle);
			((IPlugInForm)list).CloseForm();
		}
	}
}
