using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    // 关联对象窗口父类。
    [DetailForm()]
    [MasterForm(typeof(Main.LinkedObjectGridForm))]
    [Caption("Fenvolin_Main_LinkedObjectForm_LinkedObject")]

    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LincedObject")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LincedObject32")]
    [DetailFormParameter("ID", PropertyType.Integer)]
    public class LinkedObjectForm : Main.LinkedObjectsForm
    {

        // 新建关联对象窗口。
        // app: 应用程序框架实例引用，由框架传入。
        public LinkedObjectForm(IExtensibleApplication app)
            : base(app)
        {

        }
    }

    // 关联对象窗口。

    [Caption("Fenvolin_Main_LinkedObjectsForm_LinkedObjects")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class LinkedObjectGridForm : Main.LinkedObjectsTreeForm
    {

        // 新建关联对象窗口。
        public LinkedObjectGridForm()
        {
        }

        // 新建关联对象窗口。
        // app: 应用程序框架实例引用，由框架传入。
        public LinkedObjectGridForm(IExtensibleApplication app)
            : base(app)
        {

        }
    }
}
