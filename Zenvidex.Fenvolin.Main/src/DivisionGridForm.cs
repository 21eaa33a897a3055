/*
 * Lists the divisions of a folder in a grid and opens DivisionEditForm for editing, showing
 * notation and name. A positive ID parameter loads that single object instead.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView), Caption("Fenvolin_Main_DivisionGridForm_Divisions"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Division")]
    public class DivisionGridForm : ObjectDataViewForm
    {
        public DivisionGridForm(IExtensibleApplication app) : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);
            EditFormType = typeof(DivisionEditForm);
            DataControl.Columns.Add(module.PropertyDefs["Notation"]);
            DataControl.Columns.Add(module.PropertyDefs["Name"]);
        }

        protected override BizObjectList GetDataSource()
        {
            if (!FormParams.NotAssigned("ID") && FormParams["ID"].AsLongInt > 0)
                return DataApplication.General.GetObjectByID(FormParams["ID"].AsLongInt);
            long folderId = FormParams.NotAssigned(FormParamsConst.FolderID) ? -1 : FormParams[FormParamsConst.FolderID].AsLongInt;
            return DataApplication.General.Divisions(folderId, GetCatalogOptions(FormParams));
        }
    }
}
