/*
 * Grid-only parameter screen that loads its data from the object named by the ImageID form
 * parameter.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
[Caption("Fenvolin_Main_ObjectParameterDlg_Parameter")]
public class ObjectParameterGridForm : BaseObjectParametersDataViewForm
{
    public ObjectParameterGridForm(IExtensibleApplication app)
        : base(app)
    {
    }

    protected override BizObjectList GetDataSource()
    {
        var val = base.FormParams;
        // Without an ImageID parameter it returns null instead of loading an object.
        if (!val.NotAssigned("ImageID"))
        {
            return base.DataApplication.General.GetObjectByID(base.FormParams["ImageID"].AsLongInt);
        }
        return null;
    }
}
