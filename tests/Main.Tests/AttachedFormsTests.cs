using System.Linq;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;
using Zenvidex.Fenvolin.QB;
using Application = Zenvidex.Fenvolin.Forms.Application;
using Modal = global::Tests.Shared.Modal;

namespace Main.Tests
{
    // A form that may attach forms, with none configured: the list of them, which it reads from the database when it is
    // built, is none here, as QueryDetailPlugInForm's is for a new query.
    [MasterForm(typeof(DataViewForm))]
    public class AttachingForm : PlugInForm
    {
        public AttachingForm(IExtensibleApplication app) : base(app) { }

        protected internal override Zenvidex.Fenvolin.Data.DetailForms GetDetailFormsDS() => null;
    }

    public partial class MainTests
    {
        // The attach command on the form's detail-forms menu opens the dialog the main plug-in registers, over the
        // form's type and its master's fields. (The dialog has no list here: it reads one only for a configuration.)
        [Fact]
        public void AttachCommand_OpensTheRegisteredDialogOverItsFormsConfiguration()
        {
            IExtensibleForms main = PlugIn();
            var host = new AttachingForm((IExtensibleApplication)main);
            main.ShowForm(host);
            var master = (DataViewForm)host.MasterForm;
            var query = (SqlQuery)SqlQuery.CreateSelectQuery();
            query.Parameters.Add("Name", PropertyType.Text);
            master.DataSource = new QueryParameters(Application.CurrentInstance, query.Parameters);

            IPlugInForm shown = null;
            Modal.Run<BaseFormDialog>(((IBarManager)master).BarCommands["DETAILFORM_ADD"].Execute, dialog =>
            {
                shown = dialog.panelContainer.Controls.OfType<IPlugInForm>().Single();
                dialog.Close();
            });
            Assert.IsType<AttachedPlugInFormsGridForm>(shown);
            Assert.Equal(typeof(AttachingForm).FullName, shown.FormParams["ProjectFormType"].AsString);
            // The master's fields, of which this list has none (its properties are not database fields).
            Assert.Empty(Assert.IsType<FieldList>(shown.FormParams["MasterParams"].Value));
            main.RemoveForm(host);
        }
    }
}
