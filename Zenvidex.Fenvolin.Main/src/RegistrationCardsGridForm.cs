/*
 * Lists the registration cards of a folder in a grid and opens RegistrationCardEditForm for editing, showing
 * nomenclature, warehouse and number. A positive ID parameter loads that single object instead.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView), Caption("Fenvolin_Main_RegistrationCardsForm_RegistrationCards"), IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "RegistrationCard")]
    public class RegistrationCardsGridForm : ObjectDataViewForm
    {
        public RegistrationCardsGridForm(IExtensibleApplication app) : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);
            EditFormType = typeof(RegistrationCardEditForm);
            DataControl.Columns.Add(module.PropertyDefs["NomenclatureNotation"]);
            DataControl.Columns.Add(module.PropertyDefs["NomenclatureName"]);
            DataControl.Columns.Add(module.PropertyDefs["WarehouseNotation"]);
            DataControl.Columns.Add(module.PropertyDefs["Number"]);
        }

        protected override BizObjectList GetDataSource()
        {
            if (!FormParams.NotAssigned("ID") && FormParams["ID"].AsLongInt > 0)
                return DataApplication.General.GetObjectByID(FormParams["ID"].AsLongInt);
            long folderId = FormParams.NotAssigned(FormParamsConst.FolderID) ? -1 : FormParams[FormParamsConst.FolderID].AsLongInt;
            return DataApplication.Inventory.RegistrationCards(folderId, GetCatalogOptions(FormParams));
        }
    }
}
