using System.Linq;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Application = Zenvidex.Fenvolin.Forms.Application;

namespace Forms.Tests
{
	// A multi-form as the plug-ins build theirs: a list master with two detail tabs, a list mapped by hand
	// (its parameters are what a list's GetDataSource reads) and a document pane on AddDetailForm's default
	// mapping, which the pane reads as its master id. No configured tabs, so no database.
	[MasterForm(typeof(DataViewForm)), DisableAttachDetailForm]
	public class ListWithDetailsForm : PlugInForm
	{
		public ListWithDetailsForm(IExtensibleApplication app) : base(app) { }

		// The pane is built with its parameters, as the shell builds its document panes.
		protected override void InitDetailForms()
		{
			IPlugInDetailForm list = AddDetailForm(typeof(DataViewForm).ToString()), pane = AddDetailForm(typeof(ViewerDetailForm).ToString());
			pane.PlugInFormParams = new PlugInFormParams();
			list.Mappings.Clear();
			list.Mappings.Add("Name", "FormName");
		}
	}

	// A list master with one detail tab whose form type carries an icon (one of the shell's images).
	[MasterForm(typeof(DataViewForm)), DisableAttachDetailForm]
	public class ListWithIconTabForm : PlugInForm
	{
		public ListWithIconTabForm(IExtensibleApplication app) : base(app) { }
		protected override void InitDetailForms() => AddDetailForm(typeof(IconForm).ToString());
	}

	[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "eyes")]
	public class IconForm : DataViewForm
	{
		public IconForm(IExtensibleApplication app) : base(app) { }
	}

	public partial class ShellTests
	{
		// Each reset of the master's bars rebuilds the detail menu; the tab's icon keeps its one place in the panels' images.
		[Fact]
		public void RebuildingTheDetailMenuKeepsTheTabsImage()
		{
			var host = Shown(new ListWithIconTabForm(PlugIns[0]));
			var tab = (Zenvidex.Fenvolin.Forms.DetailForm)((IPlugInMultiForm)host).DetailForms[0];
			var index = tab.ImageIndex;
			Assert.NotEqual(-1, index);
			((Zenvidex.Fenvolin.Forms.XtraForm)host.MasterForm).ResetBarsLayout();
			Assert.Equal(index, tab.ImageIndex);
			Run(CaptionCommandId.CloseTab);
		}

		// The shell hands values on: a detail tab follows its master's current row, and the form's settings
		// command opens the shortcuts page on the form's commands.
		[Fact]
		public void DetailTabsFollowTheMasterAndTheShortcutsPageListsTheCommands()
		{
			var host = Shown(new ListWithDetailsForm(PlugIns[0]));
			var master = (DataViewForm)host.MasterForm;
			var rows = NewRows(withDetail: true);
			master.DataSource = rows;
			IPlugInDetailForms details = ((IPlugInMultiForm)host).DetailForms;
			details[0].Visible = true;
			details[1].Visible = true;
			IPlugInForm list = details[0].PlugInForm, pane = details[1].PlugInForm;
			Assert.Equal("Master", list.FormParams["FormName"].AsString);

			((IPlugInDataForm)master).CurrentItem = rows[1];
			Assert.Equal("Detail", list.FormParams["FormName"].AsString);
			Assert.Equal(rows[1].Id.Value, pane.FormParams["#MasterDetailMasterId"].Value);
			host.CloseForm();

			// The settings command's dialog opens each page through its settings' CreateNewSettingsForm; the shortcuts
			// page lists the form's commands. (The dialog's close cancels the page, which re-posts the rows and stops
			// at the row list's "get_Item" field, which the command rows lack; so the page is closed by itself.)
			var form = (Zenvidex.Fenvolin.Forms.XtraForm)Open();
			var hotKeys = ((IPlugInSettingsCollection)form.FormSettingsCollection)[XtraFormHotKeysSettings.StaticId];
			var page = Assert.IsAssignableFrom<IPlugInDataForm>(hotKeys.CreateNewSettingsForm);
			Assert.Contains(form.BarCommands[0].ItemId, page.DataSource.Cast<BizObject>().Select(c => c[PropertyRole.ID].AsGuid));
			((IPlugInForm)page).CloseForm();
			form.CloseForm();
		}
	}
}
