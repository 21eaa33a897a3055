using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;

namespace Forms.Tests
{
	public partial class ShellTests
	{
		// A list of a given object type, as a catalogue hands it to the search dialog.
		class EmployeeRows : FormJoinTypeObjects, IBaseObjectList
		{
			public EmployeeRows() : base(Zenvidex.Fenvolin.Forms.Application.CurrentInstance, new TreeNode<FormQueryData>(null, new FormQueryData("Master", null, null, null))) { }
			public long ObjectTypeID => (long)SystemObjectTypes.Employees;
		}

		// The search dialog in list mode hosts the list type's catalogue form: opening it again keeps the open
		// catalogue, and once that catalogue is closed, opening it again hosts a new one.
		[Fact]
		public void SearchInListModeKeepsItsOpenCatalogueAndReplacesAClosedOne()
		{
			var settings = ObjectTypeParamList.GetObjectTypeParams(SystemObjectTypes.Employees);
			var catalogue = settings.CatalogForm;
			settings.CatalogForm = typeof(DataViewForm);
			IExtensibleForms forms = PlugIns[0];
			var search = forms.GetNewForm(typeof(SearchForm).ToString());
			try
			{
				var results = ((Control)search).Controls.Find("panelResults", true).Single();
				IPlugInFormParams formParams = new PlugInFormParams();
				formParams[SearchForm.PARAM_DATA_SOURCE].Value = new EmployeeRows();
				search.OpenForm(formParams);
				var first = (IPlugInForm)results.Controls.OfType<DataViewForm>().Single();
				search.OpenForm(formParams);
				Assert.Same(first, results.Controls.OfType<DataViewForm>().Single());
				Assert.NotEqual(PlugInFormState.Disposed, first.FormState);

				first.CloseForm();
				search.OpenForm(formParams);
				var second = (IPlugInForm)results.Controls.OfType<DataViewForm>().Single();
				Assert.NotSame(first, second);
				Assert.NotEqual(PlugInFormState.Disposed, second.FormState);
			}
			finally
			{
				search.CloseForm();
				settings.CatalogForm = catalogue;
			}
		}
	}
}
