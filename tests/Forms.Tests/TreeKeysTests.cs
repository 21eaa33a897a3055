using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvidex.Fenvolin.Forms;

namespace Forms.Tests
{
	// Keys pressed in a tree data control.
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
	}
}
