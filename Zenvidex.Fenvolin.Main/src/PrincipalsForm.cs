using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using BaseForm = Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    // 部门和角色窗口基类。
    [ObjectType(SystemObjectTypes.Employees)]
    [Caption("Fenvolin_Main_PrincipalsForm_Principals")]
    [MasterForm(typeof(Main.PrincipalsGridForm))]
    public class PrincipalsForm : BaseForm.PlugInForm
    {

        // 新建部门和角色窗口。
        // app: 应用程序框架实例引用，由框架传入。
        public PrincipalsForm(IExtensibleApplication app)
            : base(app)
        {

        }
    }
}
