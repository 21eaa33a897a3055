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

		// Enter on a grid list with no column yet is taken as handled, whether it edits in place or not. Once its Id
		// column is hidden and its JoinType column moved to the front, Enter on a cell it does not edit walks the
		// shown columns in their shown order, and from the last one to the next row.
		[Fact]
		public void GridEnterWalksTheShownColumnsInTheirOrder()
		{
			var list = DataList(AllowedDataControlStyle.GridView);
			list.DataSource = NewRows(withDetail: true);
			var grid = (CustomGridViewControl)list.DataControl;
			var onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (var editInPlace in new[] { true, false })
			{
				list.EditInPlace = editInPlace;
				var enter = new KeyEventArgs(Keys.Return);
				onKeyDown.Invoke(grid.GridCtrl, new object[] { enter });
				Assert.True(enter.Handled);
			}

			foreach (var name in new[] { "Name", "Id", "JoinType" })
				list.DataControl.Columns.Add(list.DataSource.PropertyDefs[name]);
			var view = grid.GridViewCtrl;
			view.Columns["Id"].Visible = false;
			view.Columns["JoinType"].VisibleIndex = 0;
			view.FocusedRowHandle = 0;
			view.FocusedColumn = view.Columns["Name"];
			onKeyDown.Invoke(grid.GridCtrl, new object[] { new KeyEventArgs(Keys.Return) });
			Assert.Equal("JoinType", view.FocusedColumn.FieldName);
			Assert.Equal(1, view.FocusedRowHandle);
			((IPlugInForm)list).CloseForm();
		}
	}
}
