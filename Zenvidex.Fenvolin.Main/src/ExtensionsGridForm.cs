/*
 * Lists file extensions in a grid with name and comment columns. OpenForm loads the rows from
 * DataApplication.UI.Extensions(). InitializeColumns adds the columns and names ExtensionsEditForm
 * as the form that edits a row.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_ExtensionsGridForm_ViewExtensions")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class ExtensionsGridForm : DataViewForm
    {
        public ExtensionsGridForm()
            : base()
        {
        }

        public ExtensionsGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            // The cast needs the data source to be Extensions, which OpenForm provides.
            Extensions exts = (Extensions)bizObjectList;
            this.DataControl.Columns.Add(exts.Name);
            this.DataControl.Columns.Add(exts.Comment);
            // Setting the edit form here ties row editing to ExtensionsEditForm.
            this.EditFormType = typeof(ExtensionsEditForm);
        }

        protected override void OpenForm(IPlugInFormParams formParams)
        {
            // Base opening runs first, and the extensions list is assigned only after it.
            base.OpenForm(formParams);
            this.DataSource = (BizObjectList)DataApplication.UI.Extensions();
        }
    }
}
