using DevExpress.XtraBars;
using System.Linq;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using FormsAction = Zenvidex.Fenvolin.Forms.Action;

namespace Forms.Tests
{
	// Toolbar items that an action drives: its click and its caption.
	public partial class ShellTests
	{
		sealed class ClickedItem : BarButtonItem
		{
			public void Click() => OnClick(null);
		}

		// A toolbar item unbound from its action no longer runs the action when clicked.
		[Fact]
		public void BarItemUnboundFromItsActionNoLongerRunsIt()
		{
			using var list = new ActionList();
			var action = new FormsAction { ActionList = list };
			int runs = 0;
			action.ActionExecute += (s, e) => runs++;
			var item = new ClickedItem();
			action.AddControl(item);
			item.Click();
			Assert.Equal(1, runs);

			action.RemoveControl(item);
			item.Click();
			Assert.Equal(1, runs);
		}

		// A new caption becomes the title of the item's tooltip, whose body stays.
		[Fact]
		public void BarItemCaptionChangeRetitlesItsTooltip()
		{
			var item = new BarButtonItem { Caption = "Open" };
			item.SetSuperTip("Opens a file");
			item.SetCaption("Open file");
			Assert.Equal("Open file", ((DevExpress.Utils.ToolTipItem)item.SuperTip.Items[0]).Text);
			Assert.Equal("Opens a file", item.GetSuperTip());
		}

		// A plug-in's menu command gives its own children by position, as many as its count.
		[Fact]
		public void PlugInMenuCommandGivesItsChildrenByPosition()
		{
			using var owner = new System.Windows.Forms.Form();
			var manager = new PlugInBarManager(owner, new ActionList());
			var category = manager.CategoryList.Add(System.Guid.NewGuid(), "Tools");
			var commands = new PlugInBarCommands(manager);
			var menu = commands.AddMenuCommand(System.Guid.NewGuid(), category, "Menu", false);
			var open = commands.AddButtonCommand(System.Guid.NewGuid(), category, "Open", false);
			var save = commands.AddButtonCommand(System.Guid.NewGuid(), category, "Save", false);
			menu.AddCommand(open.ItemId, System.Guid.Empty, false);
			menu.AddCommand(save.ItemId, System.Guid.Empty, false);
			Assert.Equal(new IBarCommand[] { open, save }, Enumerable.Range(0, menu.Count).Select(i => menu[i]));
		}
	}
}
