using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// 文件对象。
    /// </summary>
    [Caption("Fenvolin_Main_FileForm_File")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "File32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "File")]
    [DetailForm]
    [DetailFormParameter("ID", PropertyType.Integer)]
    [MasterForm(typeof(FilesGridForm))]
    public class FileForm : BaseFilesForm
    {
        /// <summary>
        /// 初始化 FileForm 类的新实例。
        /// </summary>
        /// <param name="app">应用程序。</param>
        public FileForm(IExtensibleApplication app) :
            base(app)
        { }
    }
}
