/*
 * Lists configurations in a list view and opens ConfigurationsForm to edit a row. The rows depend
 * on the form parameters: a data form's configurations when both DataFormID and DesignerID are
 * set, otherwise a single object looked up by ID, otherwise nothing.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_ConfigurationsGridForm_Configurations")]
    public class ConfigurationsGridForm : ObjectDataViewForm
    {
        public ConfigurationsGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            base.EditFormType = typeof(ConfigurationsForm);
            Configurations objs = (Configurations)base.DataSource;
            AddColumn(objs.Notation);
            AddColumn(objs.Comment);
            AddColumn(objs.IsPersonalConfiguration);
        }

        protected override BizObjectList GetDataSource()
        {
            // Example: with DataFormID=5 but no DesignerID, the code takes this branch, and if
            // ID=7 is set the grid shows only object 7.
            if (FormParams.NotAssigned("DataFormID") || FormParams.NotAssigned("DesignerID"))
            {
                if (!FormParams.NotAssigned("ID"))
                {
                    return base.DataApplication.General.GetObjectByID(FormParams["ID"].AsLongInt);
                }
                return null;
            }
            return base.DataApplication.Configuration.Configurations((long)FormParams["DataFormID"].AsInteger, ObjectDataViewForm.GetCatalogOptions(FormParams));
        }
    }
}
