using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// 链接文件表单。
    /// </summary>
    [Caption("Fenvolin_Main_LinkedFilesForm")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkedFile")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkedFile32")]
    [DetailForm]
    [DetailFormParameter("OwnerID", PropertyType.Integer)]
    [MasterForm(typeof(ComponentLinkedFilesGridForm))]
    public class ComponentLinkedFilesForm : LinkedFilesForm
    {
        /// <summary>
        /// 初始化 ComponentLinkedFilesForm 类的新实例。
        /// </summary>
        /// <param name="app">应用程序。</param>
        public ComponentLinkedFilesForm(IExtensibleApplication app) : base(app)
        { }
    }
}
