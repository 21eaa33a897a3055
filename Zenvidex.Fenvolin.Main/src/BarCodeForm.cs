using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using BaseForm = Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    // 条码窗口父类。
    [MasterForm(typeof(Main.BarCodesGridForm))]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "BarCode32")]
    [Caption("Fenvolin_Main_BarCodeForm_BarCode")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "BarCode")]
    [ObjectType(SystemObjectTypes.BarCodes)]
    [ObjectPlugInForm(ObjectPlugInFormStyle.NoArranged)]
    [DetailForm()]
    [DetailFormParameter("ID", PropertyType.Integer)]
    public class BarCodeForm : BaseForm.ObjectPlugInForm
    {
        // 新建条码窗口。
        public BarCodeForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }
}
