using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using SR = Zenvidex.Fenvolin.Forms.SR;

namespace Forms.Tests
{
	public partial class ShellTests
	{
		// The catalogues' folder tree, opened as ObjectPlugInForm opens it (its change-folder dialog): its drop-down
		// gathers the folder menu and the first and last record commands.
		[Fact]
		public void FolderTreeIsBuiltWithItsDropDown()
		{
			var tree = (FoldersDataViewForm)((IExtensibleForms)PlugIns[0]).GetForm(typeof(FoldersDataViewForm).ToString(), true);
			IBarCommand dropDown = tree.BarCommands[BizObjectListParameters.CategoryID + "_Sel"];
			foreach (string id in new[] { SR.RES_ID_FOLDER_SEL, SR.RES_ID_FIRST_RECORD, SR.RES_ID_LAST_RECORD })
				Assert.NotNull(dropDown[id]);
			((IPlugInForm)tree).CloseForm();
		}
	}
}
