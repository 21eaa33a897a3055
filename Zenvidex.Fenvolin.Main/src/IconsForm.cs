/*
 * Main icon window whose master is IconsCardForm. Besides the base detail forms, it attaches an
 * events form and a bar codes form as details.
 */
using System.Drawing;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using BaseForm = Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    // 图标窗口。
    [MainForm()]
    [MasterForm(typeof(Main.IconsCardForm))]
    [Caption("Fenvolin_Main_IconsForm_Icons")]
    [ObjectType(SystemObjectTypes.Icons)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Icon")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Icon32")]
    public class IconsForm : BaseForm.PlugInForm
    {

        // 新建图标窗口。
        // app: 应用程序框架实例引用，由框架传入。
        public IconsForm(IExtensibleApplication app)
            : base(app)
        {

        }

        // 初始化窗口关联的详细窗口(如果有)。
        // 本窗口增加“事件”和“条码”窗口。
        protected override void InitDetailForms()
        {
            base.InitDetailForms();

            IPlugInDetailForm form;

            form = this.AddDetailForm(CommonRepository.ObjectEventsForm.ToString());
            // Default mappings are dropped so that only the ID-to-ObjectID pairing is passed on.
            form.Mappings.Clear();
            form.Mappings.Add(Consts.ID, Consts.ObjectID);

            form = this.AddDetailForm(typeof(BarCodesForm).ToString());
            // Starts a new group for the bar codes detail form only.
            form.BeginGroup = true;
        }
    }
}
