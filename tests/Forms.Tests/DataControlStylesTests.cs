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
		static DataViewForm DataList(AllowedDataControlStyle styles)
		{
			var query = (SqlQuery)SqlQuery.CreateSelectQuery();
			var rows = new FormJoinTypeObjects(Application.CurrentInstance, new TreeNode<FormQueryData>(null, new FormQueryData("Master", query, null, null)));
			rows.Open();
			var list = (DataViewForm)((IExtensibleForms)PlugIns[0]).GetNewForm(typeof(DataViewForm).ToString());
			((IPlugInForm)list).OpenForm(null);
			list.DataSource = rows;
			list.AllowedStyle = styles;
			return list;
		}

		// A data list switched to the card view has no data control; its settings are saved and reset all the same.
		[Fact]
		public void CardViewListSavesAndResetsItsSettings()
		{
			var list = DataList(AllowedDataControlStyle.GridView | AllowedDataControlStyle.CardView);
			list.DataControlStyle = DataControlStyle.CardView;
			Assert.Null(list.DataControl);
			IExtensibleFormSettings settings = list;
			settings.Save(PlugIns.CommonSettings.GetSettings(typeof(DataViewForm).FullName));
			settings.Reset();
			((IPlugInForm)list).CloseForm();
		}

		// A grid list told to select two rows while the second has the focus keeps both selected.
		[Fact]
		public void GridListKeepsTheFocusedRowAmongTheItemsItSelects()
		{
			var rows = NewRows(withDetail: true);
			var list = DataList(AllowedDataControlStyle.GridView);
			list.DataSource = rows;
			list.DataControl.CurrentItem = rows[1];
			list.DataControl.SelectedItems = new[] { rows[0], rows[1] };
			Assert.Equal(2, list.DataControl.SelectedItemsCount);
			((IPlugInForm)list).CloseForm();
		}

		// A grid list and a tree list reset before any stored layout was read (a list opened as a dialog opens it,
		// without its settings) keep their columns.
		[Fact]
		public void ListsResetBeforeAnyLayoutWasReadKeepTheirColumns()
		{
			foreach (var style in new[] { DataControlStyle.GridView, DataControlStyle.TreeView })
			{
				var list = DataList(AllowedDataControlStyle.GridView | AllowedDataControlStyle.TreeView);
				list.DataControlStyle = style;
				list.DataControl.Columns.Add(list.DataSource.PropertyDefs["Name"]);
				((IExtensibleFormSettings)list).Reset();
				Assert.Equal(1, list.DataControl.Columns.Count);
				Assert.Equal("Name", list.DataControl.Columns[0].Name);
				((IPlugInForm)list).CloseForm();
			}
		}
	}
}
