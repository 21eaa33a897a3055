using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;
using Application = Zenvidex.Fenvolin.Forms.Application;

namespace Forms.Tests
{
	// A catalogue as the plug-ins build theirs: an ObjectPlugInForm of an object type, in the style that shows the folder
	// tree. Its list is a plain data view: an object list (ObjectDataViewForm) reads its column names from the database
	// in the catalogue's constructor.
	[ObjectType(SystemObjectTypes.Objects), ObjectPlugInForm(ObjectPlugInFormStyle.Arranged), MasterForm(typeof(DataViewForm)), DisableAttachDetailForm]
	public class FolderCatalogueForm : ObjectPlugInForm
	{
		public FolderCatalogueForm(IExtensibleApplication app) : base(app) { }
	}

	public partial class ShellTests
	{
		// The catalogue opens its folder tree, whose scroll reaches the list: the list reads its rows again for the tree's
		// folder (a plain data view reads none of its own). The tree holds no folder here: its list is filled past the
		// licence check.
		[Fact]
		public void CatalogueListFollowsItsFolderTree()
		{
			var catalogue = Shown(new FolderCatalogueForm(PlugIns[0]));
			var list = (DataViewForm)catalogue.MasterForm;
			var rows = new FormJoinTypeObjects(Application.CurrentInstance, new TreeNode<FormQueryData>(null, new FormQueryData("Master", (SqlQuery)SqlQuery.CreateSelectQuery(), null, null)));
			rows.Open();
			list.DataSource = rows;
			catalogue.OpenForm(new PlugInFormParams());
			Assert.IsType<FoldersDataViewForm>(catalogue.BrowserForm);
			Assert.Null(list.DataSource);
			catalogue.CloseForm();
		}
	}
}
