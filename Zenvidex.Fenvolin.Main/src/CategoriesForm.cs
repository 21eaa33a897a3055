using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using BaseForm = Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    // 类别窗口父类。
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Category32")]
    [ObjectPlugInForm(ObjectPlugInFormStyle.NoArranged)]
    [MasterForm(typeof(Main.CategoriesGridForm))]
    [ObjectType(SystemObjectTypes.Categories)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Category")]
    [Caption("Fenvolin_Main_CategoriesGridForm_Categories")]
    public class CategoriesForm : BaseForm.ObjectPlugInForm
    {

        // 新建类别窗口。
        // app: 应用程序框架实例引用，由框架传入。
        public CategoriesForm(IExtensibleApplication app)
            : base(app)
        {

        }
    }
}
